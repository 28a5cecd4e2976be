/*
 * Checks a CTR2018 parent return against its attached IEE2018 schedule and collects an error
 * message for each cross-form rule that fails. The constructor stores both documents once, and
 * ValidateCrossFormRules then runs ten rule methods in a fixed order against that shared pair.
 * Each rule either appends one ProcessMessageDocument to the list it is given or leaves the list
 * alone, so the messages come out in the same order as the calls. Every message carries a
 * RuleIdentifier parameter, and some rules also attach the compared field values.
 */
namespace Pribeza.CD.Inbound.CTR201802
{
    using System.Collections.Generic;
    using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
    using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
    using DataContracts;
    using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
    using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
    using VaTS;

    /// <summary>
    /// Implements Shared.ICrossFormValidator for one parent and child pair; both documents are
    /// read-only after construction, so repeated validation calls see the same data.
    /// </summary>
    internal class CrossFormValidatorIEE : Shared.ICrossFormValidator
    {
        /// <summary>
        /// Gets the ParentDocument.
        /// </summary>
        private CTR2018 ParentDocument { get; }

        /// <summary>
        /// Gets the ChildDocument.
        /// </summary>
        private IEE2018 ChildDocument { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrossFormValidatorIEE"/> class.
        /// </summary>
        /// <param name="report">The report.</param>
        /// <param name="childDocument">The child document.</param>
        internal CrossFormValidatorIEE(CTR2018 report, BusinessDocument childDocument)
        {
            // The parent is stored as given; its members are read directly by every rule, so a
            // null report would fail on the first access.
            ParentDocument = report;
            // The explicit cast requires ConsumedReport to hold an IEE2018; any other type throws
            // InvalidCastException here, before any rule runs.
            ChildDocument = (IEE2018)childDocument.ConsumedReport;
        }

        /// <summary>
        /// Validates the cross form rules.
        /// </summary>
        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            // A fresh list on each call, so results never carry over between calls; if every rule
            // passes, the caller gets an empty sequence rather than null.
            List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();

            // The order of these calls fixes the order of messages in the result; each call adds
            // at most one message, so at most ten come back.
            VRATOCTR428234(response);
            VRATOCTR428240(response);
            VRATOGEN410115(response);
            VRATOGEN410119(response);
            VRATOGEN402010(response);
            VRATOIEE410051(response);
            VRATOIEE410070(response);
            VRATOIEE410226(response);
            VRATOIEE410223(response);
            VRATOIEE410225(response);

            return response;
        }

        /// <summary>
        /// VRATOCTR428234.
        /// </summary>
        /// <param name="response">The response.</param>
        protected void VRATOCTR428234(List<ProcessMessageDocument> response)
        {
            // The whitespace check on the parent value stops two missing or blank values from
            // counting as a match; string == is ordinal and case-sensitive, so "123" and "123 "
            // differ.
            if (!string.IsNullOrWhiteSpace(ParentDocument.RPIdentifierTFN) && ParentDocument.RPIdentifierTFN == ChildDocument.IEE50)
            {
                ProcessMessageDocument msg = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428234",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Main entity cannot interpose itself",
                    LongDescription = "An Entity cannot interpose itself, therefore the family trust tax file number quoted in Interposed Entity Election cannot be the same as the entity making the election"
                };

                // An occurrence index above 1 selects that context by position, for example 3
                // gives context[3]; 0 or 1 falls back to the unindexed path, which addresses the
                // first context.
                msg.Location = ParentDocument.RPOccurrenceIndex > 1 ? $"/xbrli:xbrl/xbrli:context[{ParentDocument.RPOccurrenceIndex}]/xbrli:entity/xbrli:identifier" : "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier";

                msg.Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.CTR.428234"
                            }
                    };

                // reportedMsg refers to the same object as msg, so the parameter added below lands on the
                // message that is reported.
                var reportedMsg = msg;

                // The child value is added after RuleIdentifier, so it is always the second
                // parameter.
                reportedMsg.Parameters.Add(new ProcessMessageParameter
                    {
                        Name = "IEE50",
                        Value = ChildDocument.IEE50
                    });

                response.Add(reportedMsg);
            }
        }

        /// <summary>
        /// VRATOCTR428240.
        /// </summary>
        /// <param name="response">The response.</param>
        protected void VRATOCTR428240(List<ProcessMessageDocument> response)
        {
            // Fires only when CTR2 and IEE82 both have values, IEE116 is "R" in any case, since
            // ToUpper turns "r" into "R", and the two values differ; a padded value such as " R"
            // does not match.
            if (ParentDocument.CTR2.HasValue && !string.IsNullOrWhiteSpace(ChildDocument.IEE116) && ChildDocument.IEE116.ToUpper() == "R" && ChildDocument.IEE82.HasValue && ChildDocument.IEE82 != ParentDocument.CTR2)
            {
                ProcessMessageDocument msg = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428240",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Revocation date of the Interposed Entity Election is invalid",
                    LongDescription = "The income year for which the details of the Interposed Entity Election are being revoked must equal the income year of the main return being lodged",
                    Location = "/xbrli:xbrl/tns:Report.TargetFinancial.Year",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.CTR.428240"
                            }
                    }
                };

                var reportedMsg = msg;

                // The three parameters record the values behind the failed comparison, in the
                // order CTR2, IEE116, IEE82; ToString on the nullable gives the underlying value's
                // text, since HasValue was checked.
                reportedMsg.Parameters.Add(new ProcessMessageParameter
                    {
                        Name = "CTR2",
                        Value = ParentDocument.CTR2.ToString()
                    });

                reportedMsg.Parameters.Add(new ProcessMessageParameter
                    {
                        Name = "IEE116",
                        Value = ChildDocument.IEE116
                    });

                reportedMsg.Parameters.Add(new ProcessMessageParameter
                    {
                        Name = "IEE82",
                        Value = ChildDocument.IEE82.ToString()
                    });

                response.Add(reportedMsg);
            }
        }

        /// <summary>
        /// VRATOGEN410115.
        /// </summary>
        /// <param name="response">The response.</param>
        protected void VRATOGEN410115(List<ProcessMessageDocument> response)
        {
            // Only a non-blank child value is checked, so an empty schedule field passes; if the
            // parent value is null while the child has one, the != test is true and the error is
            // raised.
            if (!string.IsNullOrWhiteSpace(ChildDocument.RPIdentifierTFN) && ChildDocument.RPIdentifierTFN != ParentDocument.RPIdentifierTFN)
            {
                ProcessMessageDocument msg = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.410115",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "TFN on Schedule must match TFN on main form"
                };

                // The path is built from the child's occurrence index, not the parent's, because
                // the message points into the schedule.
                msg.Location = ChildDocument.RPOccurrenceIndex > 1 ? $"/xbrli:xbrl/xbrli:context[{ChildDocument.RPOccurrenceIndex}]/xbrli:entity/xbrli:identifier" : "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier";

                msg.Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.GEN.410115"
                            }
                    };

                response.Add(msg);
            }
        }

        /// <summary>
        /// VRATOGEN410119.
        /// </summary>
        /// <param name="response">The response.</param>
        protected void VRATOGEN410119(List<ProcessMessageDocument> response)
        {
            // Equals with a null argument returns false, so a non-blank child value against a
            // missing parent value is reported as a mismatch; the comparison is ordinal and
            // case-sensitive.
            if (!string.IsNullOrWhiteSpace(ChildDocument.INTIdentifierABN) && !ChildDocument.INTIdentifierABN.Equals(ParentDocument.INTIdentifierABN))
            {
                ProcessMessageDocument msg = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.410119",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "ABN of the Intermediary on the schedule must match the ABN on the main form"
                };

                // Uses INTOccurrenceIndex, so the location points at the context that holds
                // INTIdentifierABN rather than the RP context.
                msg.Location = ChildDocument.INTOccurrenceIndex > 1 ? $"/xbrli:xbrl/xbrli:context[{ChildDocument.INTOccurrenceIndex}]/xbrli:entity/xbrli:identifier" : "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier";

                msg.Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.GEN.410119"
                            }
                    };

                response.Add(msg);
            }
        }

        /// <summary>
        /// VRATOGEN402010.
        /// </summary>
        /// <param name="response">The response.</param>
        protected void VRATOGEN402010(List<ProcessMessageDocument> response)
        {
            // Compares IEE162 with CTR11 by ordinal string equality; a blank IEE162 skips the
            // rule, and no value parameters are attached, only the RuleIdentifier.
            if (!string.IsNullOrWhiteSpace(ChildDocument.IEE162) && !ChildDocument.IEE162.Equals(ParentDocument.CTR11))
            {
                ProcessMessageDocument msg = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.402010",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Your supplied ABN does not match the ABN supplied on the form it was submitted with",
                    LongDescription = "Your supplied ABN does not match the ABN supplied on the parent form it was submitted with",
                    Location = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.GEN.402010"
                            }
                    }
                };

                response.Add(msg);
            }
        }

        /// <summary>
        /// VRATOIEE410051.
        /// </summary>
        /// <param name="response">The response.</param>
        protected void VRATOIEE410051(List<ProcessMessageDocument> response)
        {
            // Presence is tested on IEE49, but the comparison is between IEE45 and CTR2 with
            // lifted nullable inequality: two nulls count as equal, while one null against a value
            // counts as different, for example IEE45 null and CTR2 holding a value raises the
            // message.
            if (ChildDocument.IEE49.HasValue && ChildDocument.IEE45 != ParentDocument.CTR2)
            {
                // Unlike the revocation rules, this message attaches no field values, so the
                // caller sees only the fixed location and the RuleIdentifier.
                ProcessMessageDocument msg = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IEE.410235",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Election Commencement Time must not be present if Income Year Specified is different to the parent return target financial year",
                    Location = "/xbrli:xbrl/tns:Elections.Commencement.Date",
                    Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.IEE.410051"
                                    }
                            }
                };

                response.Add(msg);
            }
        }

        /// <summary>
        /// VRATOIEE410070.
        /// </summary>
        /// <param name="response">The response.</param>
        protected void VRATOIEE410070(List<ProcessMessageDocument> response)
        {
            // The null-conditional makes a null IEE116 produce a null that does not equal "R", so
            // the rule is skipped; a missing CTR2 against a present IEE82 counts as different, a
            // case that VRATOCTR428240 excludes through its CTR2.HasValue test.
            if (string.Equals(ChildDocument.IEE116?.ToUpper(), "R") && ChildDocument.IEE82.HasValue && ChildDocument.IEE82 != ParentDocument.CTR2)
            {
                // When IEE116 is "R" and both years are present and differ, this message is
                // produced alongside the one from VRATOCTR428240, so the same input yields two
                // entries.
                ProcessMessageDocument msg = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IEE.410070",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The income year of the Interposed Entity Revocation must equal the income year of the main return",
                    Location = "/xbrli:xbrl/tns:Elections.Revocation.Year",
                    Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.IEE.410070"
                                    }
                            }
                };

                response.Add(msg);
            }
        }

        /// <summary>
        /// VRATOIEE410226.
        /// </summary>
        /// <param name="response">The response.</param>
        protected void VRATOIEE410226(List<ProcessMessageDocument> response)
        {
            // A blank IEE4 skips the rule; otherwise IEE4 must equal CTR9 exactly, ordinal and
            // case-sensitive, so "Acme" against "ACME" is reported.
            if (!string.IsNullOrWhiteSpace(ChildDocument.IEE4) && !ChildDocument.IEE4.Equals(ParentDocument.CTR9))
            {
                // The same Code and text are used by VRATOIEE410225, so only the RuleIdentifier
                // parameter tells the two name messages apart.
                ProcessMessageDocument msg = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.402063",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Name on schedule does not match parent form",
                    LongDescription = "Name on schedule does not match name on parent form."
                };

                // The index of the MN_C name collection picks the OrganisationNameDetails element,
                // for example 2 gives OrganisationNameDetails[2]; 0 or 1 uses the unindexed path.
                msg.Location = ChildDocument.OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex > 1 ? $"/xbrli:xbrl/tns:OrganisationNameDetails[{ChildDocument.OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex}]/tns:OrganisationNameDetails.OrganisationalName.Text" : "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text";

                msg.Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.IEE.410226"
                            }
                    };

                response.Add(msg);
            }
        }

        /// <summary>
        /// VRATOIEE410223.
        /// </summary>
        /// <param name="response">The response.</param>
        protected void VRATOIEE410223(List<ProcessMessageDocument> response)
        {
            // Skipping a blank IEE5 lets an empty address pass; any other value must equal CTR15
            // exactly, so differences in case or spacing are reported.
            if (!string.IsNullOrWhiteSpace(ChildDocument.IEE5) && !ChildDocument.IEE5.Equals(ParentDocument.CTR15))
            {
                ProcessMessageDocument msg = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IEE.410223",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Interposed Entity Address must be blank or be the same as on main form",
                    LongDescription = "When the IEE is lodged as a schedule, the Address of the interposed entity must be either blank or must equal the address on the main form"
                };

                // The location targets the Line1 text inside the AddressDetails element chosen by
                // the POS_C occurrence index, for example 2 gives AddressDetails[2]; 0 or 1 uses
                // the unindexed path.
                msg.Location = ChildDocument.AddressDetailsCollection_POS_C_RPOccurrenceIndex > 1 ? $"/xbrli:xbrl/tns:AddressDetails[{ChildDocument.AddressDetailsCollection_POS_C_RPOccurrenceIndex}]/tns:AddressDetails.Line1.Text" : "/xbrli:xbrl/tns:AddressDetails/tns:AddressDetails.Line1.Text";

                msg.Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.IEE.410223"
                            }
                    };

                response.Add(msg);
            }
        }

        /// <summary>
        /// VRATOIEE410225.
        /// </summary>
        /// <param name="response">The response.</param>
        protected void VRATOIEE410225(List<ProcessMessageDocument> response)
        {
            // Same pattern as VRATOIEE410226, but it compares IEE10 with CTR12, so each name field
            // is checked against its own parent field.
            if (!string.IsNullOrWhiteSpace(ChildDocument.IEE10) && !ChildDocument.IEE10.Equals(ParentDocument.CTR12))
            {
                ProcessMessageDocument msg = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.402063",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Name on schedule does not match parent form",
                    LongDescription = "Name on schedule does not match name on parent form."
                };

                // The index of the MN_P name collection chooses the element, so this message can
                // point at a different OrganisationNameDetails entry than VRATOIEE410226 does,
                // even though both share the same Code.
                msg.Location = ChildDocument.OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex > 1 ? $"/xbrli:xbrl/tns:OrganisationNameDetails[{ChildDocument.OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex}]/tns:OrganisationNameDetails.OrganisationalName.Text" : "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text";

                msg.Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.IEE.410225"
                            }
                    };

                response.Add(msg);
            }
        }
    }
}
