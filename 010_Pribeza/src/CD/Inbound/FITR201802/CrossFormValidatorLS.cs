/*
 * Runs cross-form checks between a FITR2018 parent return and the LS2017 losses schedule lodged
 * with it, and turns each failed check into an error-severity ProcessMessageDocument. The
 * constructor stores the parent, casts the child's ConsumedReport to LS2017, and only then builds
 * Contexts from the child's period fields. ValidateCrossFormRules creates one list and passes it
 * to seven rule methods in a fixed sequence. Each method appends at most one message, so the
 * result holds zero to seven messages in call order. The rules compare TFN, ABN and organisation
 * name, flag losses fields that hold any value, and require two carried-forward amounts to agree.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.CD.Inbound.FITR201802
{
    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationFITR;

    /// <summary>
    /// The constructor sets all of an instance's state. Each ValidateCrossFormRules call builds a
    /// new list and only reads the two documents, so it can be called more than once and gives the
    /// same messages while the documents are unchanged.
    /// </summary>
    internal class CrossFormValidatorLS : ICrossFormValidator
    {
        /// <summary>
        /// This is the main return. The rules read its RPIdentifierTFN, FITR7 (compared with the
        /// schedule's ABN), FITR6 (compared with the organisation name), FITR76 and FITR207.
        /// </summary>
        private FITR2018 ParentDocument { get; }

        /// <summary>
        /// This is the losses schedule as its generated LS2017 type, taken from the child
        /// BusinessDocument's ConsumedReport. Every rule dereferences it, so it must not be null
        /// when ValidateCrossFormRules runs.
        /// </summary>
        private Pribeza.EN.IntegrationServices.CodeGenerationLS.LS2017 ChildDocument { get; }

        /// <summary>
        /// Holds the schedule's period contexts in the fixed order set out in GetContexts. It is
        /// computed once, at construction.
        /// </summary>
        private List<Context> Contexts { get; }

        /// <summary>
        /// The child's ConsumedReport must hold an LS2017 instance, because the explicit cast
        /// throws InvalidCastException for any other type. Pass this constructor only a losses
        /// schedule attached to this FITR2018 parent.
        /// </summary>
        internal CrossFormValidatorLS(FITR2018 report, VaTS.BusinessDocument childDocument)
        {
            this.ParentDocument = report;
            this.ChildDocument = (Pribeza.EN.IntegrationServices.CodeGenerationLS.LS2017)childDocument.ConsumedReport;
            // This must run after ChildDocument is assigned, because GetContexts reads the
            // schedule's period properties. Called any earlier, it would dereference a null
            // ChildDocument.
            this.Contexts = this.GetContexts();
        }

        /// <summary>
        /// Returns the list once all seven rule methods have appended to it, and an empty result
        /// means every check passed. Each call starts from a new list, so messages are not
        /// duplicated across calls.
        /// </summary>
        public IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules()
        {
            var response = new List<DataContracts.ProcessMessageDocument>();

            // The identifier checks run first, so any TFN or ABN mismatch message comes before the
            // others in the returned list.
            this.VRATOGEN402009(response);
            this.VRATOGEN402010(response);
            // The two losses-schedule presence rules and the organisation-name check come next.
            // None depends on another's result, so reordering them only changes message order.
            this.VRATOLS414017(response);
            this.VRATOLS414022(response);
            this.VRATOGEN428045(response);

            // The amount comparisons run last, and both treat a missing value on either form as 0.
            this.VRATOFITR434086(response);
            this.VRATOFITR434087(response);


            return response;
        }

        //VR.PRIBEZA.LS.414017 only applies to companies and trusts
        //Continuity of majority ownership test (COMOT):
        private void VRATOLS414017(List<DataContracts.ProcessMessageDocument> response)
        {
            // Fires whenever any of LS15 to LS19 or LS53 holds a value; this method does not check
            // the entity type. HasValue is true for a supplied 0, so a zero amount still raises
            // the error. Several populated fields still produce a single message.
            if (this.ChildDocument.LS15.HasValue || this.ChildDocument.LS16.HasValue || this.ChildDocument.LS17.HasValue
                || this.ChildDocument.LS18.HasValue || this.ChildDocument.LS19.HasValue || this.ChildDocument.LS53.HasValue)
                {
                    // The Location XPath points at the COMOT indicator element whichever field
                    // triggered the rule, so the message does not say which of the six fields was
                    // populated.
                    var ruleResult = new DataContracts.ProcessMessageDocument()
                                        {
                                            Code = "CMN.PRIBEZA.LS.414017",
                                            Severity =
                                                DataContracts.ProcessMessageSeverity.Error,
                                            Description = @"Continuity of majority ownership test only required for companies or widely held trusts",
                                            Location =
                                                "/xbrli:xbrl/ls:Tax.Losses.CarriedForward.ContinuityOfMajorityOwnershipTestPassed.Indicator",
                                            Parameters = new DataContracts.ProcessMessageParameters()
                                                        {
                                                            new DataContracts.ProcessMessageParameter()
                                                                {
                                                                    Name = "RuleIdentifier",
                                                                    Value = "VR.PRIBEZA.LS.414017"
                                                                }
                                                        }
                                        };

                    response.Add(ruleResult);
                }
        }

        private void VRATOLS414022(List<DataContracts.ProcessMessageDocument> response)
        {
            // Uses the same presence test as the COMOT rule: if any of LS25 to LS28 is supplied,
            // including 0, a single error is added. If all four are absent, no message is added.
            if (this.ChildDocument.LS25.HasValue || this.ChildDocument.LS26.HasValue || this.ChildDocument.LS27.HasValue
                || this.ChildDocument.LS28.HasValue)
            {
                // The location names the change-of-ownership indicator element, whichever of the
                // four fields was supplied.
                var ruleResult = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.LS.414022",
                    Severity =
                        DataContracts.ProcessMessageSeverity.Error,
                    Description = @"Unrealised losses are not required",
                    Location =
                        "/xbrli:xbrl/ls:Tax.Losses.ChangeOfOwnershipOrControlAfterReferenceTime.Indicator",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.LS.414022"
                        }
                    }
                };

                response.Add(ruleResult);
            }
        }

        // VR.PRIBEZA.GEN.402009
        // Supplied TFN does not match the TFN supplied on the form it was submitted with
        private void VRATOGEN402009(List<DataContracts.ProcessMessageDocument> response)
        {
            // The static string.Equals compares ordinally and case-sensitively and treats two
            // nulls as equal. Both TFNs missing passes and one missing fails. Values that differ
            // only by a space or a leading zero are reported.
            if (!string.Equals(this.ParentDocument.RPIdentifierTFN, this.ChildDocument.RPIdentifierTFN))
            {
                // The ABN and name rules guard against blank values, but this one has no such
                // guard. An empty or absent schedule TFN is flagged whenever the parent supplies
                // one.
                var ruleResult = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.402009",
                    Severity =
                        DataContracts.ProcessMessageSeverity.Error,
                    Description = @"Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                    LongDescription = @"Your supplied TFN does not match the TFN supplied on the parent form it was submitted with",
                    Location =
                        @"/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.402009"
                        }
                    }
                };

                response.Add(ruleResult);
            }
        }

        // VR.PRIBEZA.FITR.434086
        // Tax losses present in the Losses schedule must equal the amount in the main form
        private void VRATOFITR434086(List<DataContracts.ProcessMessageDocument> response)
        {
            // GetValueOrDefault turns an absent amount into 0 before the exact comparison, so both
            // absent passes. For example, FITR76 = 1500 with LS50 absent compares 1500 with 0 and
            // adds the error, while 1500 against 1500 passes. There is no tolerance.
            if (this.ParentDocument.FITR76.GetValueOrDefault() != this.ChildDocument.LS50.GetValueOrDefault())
            {
                // At most one message is added. It carries no per-row detail, only the location of
                // the main form's carried-forward total element.
                var ruleResult = new DataContracts.ProcessMessageDocument()
                                 {
                                     Code =
                                         "CMN.PRIBEZA.GEN.434086",
                                     Severity =
                                         DataContracts.ProcessMessageSeverity.Error,
                                     Description =
                                         @"Tax losses carried forward to later income years in schedule must equal amount in main form",
                                     LongDescription =
                                         @"The total of the 'Tax losses carried forward to later income years'  for unconsolidated entities in the Losses schedule must equal 'Tax losses carried forward to later income years' on the main form",
                                     Location =
                                         "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",
                                     Parameters = new DataContracts.ProcessMessageParameters()
                                                  {
                                                      new DataContracts.ProcessMessageParameter()
                                                      {
                                                          // The rule id parameter links the message back to
                                                          // VR.PRIBEZA.FITR.434086.
                                                          Name = "RuleIdentifier",
                                                          Value = "VR.PRIBEZA.FITR.434086"
                                                      }
                                                  }
                                 };

                response.Add(ruleResult);
            }
        }

        // VR.PRIBEZA.FITR.434087
        // Net capital losses present in the Losses schedule must equal the amount in the main form
        private void VRATOFITR434087(List<DataContracts.ProcessMessageDocument> response)
        {
            // Missing values on either side count as 0, so the rule passes when both amounts are
            // absent, and a null FITR207 against LS52 = 0 also passes.
            if (this.ParentDocument.FITR207.GetValueOrDefault() != this.ChildDocument.LS52.GetValueOrDefault())
            {
                // Reached on any difference, with no rounding allowance: FITR207 = 800 against
                // LS52 = 799 adds this error.
                var ruleResult = new DataContracts.ProcessMessageDocument()
                                 {
                                     Code = "CMN.PRIBEZA.GEN.434087",
                                     Severity = DataContracts.ProcessMessageSeverity.Error,
                                     Description = @"Net capital losses carried forward to later income years must equal amount in Losses schedule",
                                     LongDescription = @"The total of the 'Net capital losses carried forward to later income years'  for unconsolidated entities in the Losses schedule must equal 'Net capital losses carried forward to later income years' on the main form",
                                     Location =
                                        @"/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount",
                                     Parameters = new DataContracts.ProcessMessageParameters()
                                                  {
                                                      new DataContracts.ProcessMessageParameter()
                                                      {
                                                          // Rule id parameter for VR.PRIBEZA.FITR.434087.
                                                          Name = "RuleIdentifier",
                                                          Value = "VR.PRIBEZA.FITR.434087"
                                                      }
                                                  }
                                 };

                response.Add(ruleResult);
            }
        }

        /// <summary>
        /// The check runs only when both ABNs are non-blank. A missing, empty or whitespace-only
        /// ABN on either side skips the check rather than failing it.
        /// </summary>
        private void VRATOGEN402010(List<DataContracts.ProcessMessageDocument> response)
        {
            // FITR7 cannot be null by the time Equals is called, because the && chain stops at the
            // first false guard. The instance Equals is ordinal and case-sensitive, so an ABN with
            // embedded spaces on one form and none on the other is reported.
            if (!string.IsNullOrWhiteSpace(this.ParentDocument.FITR7) 
                && !string.IsNullOrWhiteSpace(this.ChildDocument.LS3)
                && !this.ParentDocument.FITR7.Equals(this.ChildDocument.LS3))
            {
                var ruleResult = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.402010",
                    Severity =
                        DataContracts.ProcessMessageSeverity.Error,
                    Description = @"Your supplied ABN does not match the ABN supplied on the form it was submitted with",
                    LongDescription = @"Your supplied ABN does not match the ABN supplied on the parent form it was submitted with",
                    Location =
                        @"/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter()
                        {
                            // Rule id parameter for VR.PRIBEZA.GEN.402010.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.402010"
                        }
                    }
                };

                response.Add(ruleResult);
            }
        }

        

        // VR.PRIBEZA.GEN.428045
        //This rule is to make sure the company/trust name matches if ParentDocument.FITR6 present on both forms
        private void VRATOGEN428045(List<DataContracts.ProcessMessageDocument> response)
        {
            // Has the same shape as the ABN rule: it is skipped when either name is blank, and
            // otherwise the names are compared ordinally. Names that differ only in letter case or
            // surrounding spaces are reported as mismatches.
            if (!string.IsNullOrWhiteSpace(this.ParentDocument.FITR6) 
                && !string.IsNullOrWhiteSpace(this.ChildDocument.LS2)
                && !this.ParentDocument.FITR6.Equals(this.ChildDocument.LS2))
            {
                // Unlike the identifier rules, this message has no LongDescription.
                var ruleResult = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.428045",
                    Severity =
                        DataContracts.ProcessMessageSeverity.Error,
                    Description = @"Organisation Name in schedule should match Organisation Name in parent return",
                    Location =
                        @"/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter()
                        {
                            // Rule id parameter for VR.PRIBEZA.GEN.428045.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.428045"
                        }
                    }
                };

                response.Add(ruleResult);
            }
        }
    


        
        // Returns a list of all the contexts in the xml
        private List<Context> GetContexts()
        {
            // Passes eight period sets in fixed order: RP, RPY0, RPY0Minus1 through RPY0Minus4,
            // RPY0Minus5P and RPALL. Each AddContext call gets the start date, end date,
            // occurrence index and Id of one set, and its result is chained into the next call.
            return new List<Context>()
                .AddContext(this.ChildDocument.RPStartDate, this.ChildDocument.RPEndDate, this.ChildDocument.RPOccurrenceIndex, this.ChildDocument.RPId)
                .AddContext(this.ChildDocument.RPY0StartDate, this.ChildDocument.RPY0EndDate, this.ChildDocument.RPY0OccurrenceIndex, this.ChildDocument.RPY0Id)
                .AddContext(this.ChildDocument.RPY0Minus1StartDate, this.ChildDocument.RPY0Minus1EndDate, this.ChildDocument.RPY0Minus1OccurrenceIndex, this.ChildDocument.RPY0Minus1Id)
                .AddContext(this.ChildDocument.RPY0Minus2StartDate, this.ChildDocument.RPY0Minus2EndDate, this.ChildDocument.RPY0Minus2OccurrenceIndex, this.ChildDocument.RPY0Minus2Id)
                .AddContext(this.ChildDocument.RPY0Minus3StartDate, this.ChildDocument.RPY0Minus3EndDate, this.ChildDocument.RPY0Minus3OccurrenceIndex, this.ChildDocument.RPY0Minus3Id)
                .AddContext(this.ChildDocument.RPY0Minus4StartDate, this.ChildDocument.RPY0Minus4EndDate, this.ChildDocument.RPY0Minus4OccurrenceIndex, this.ChildDocument.RPY0Minus4Id)
                .AddContext(this.ChildDocument.RPY0Minus5PStartDate, this.ChildDocument.RPY0Minus5PEndDate, this.ChildDocument.RPY0Minus5POccurrenceIndex, this.ChildDocument.RPY0Minus5PId)
                .AddContext(this.ChildDocument.RPALLStartDate, this.ChildDocument.RPALLEndDate, this.ChildDocument.RPALLOccurrenceIndex, this.ChildDocument.RPALLId);
        }
    }
}
