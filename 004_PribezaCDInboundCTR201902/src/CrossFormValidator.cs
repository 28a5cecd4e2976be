/*
 * Checks a company return against the schedules lodged with it and collects an error message for
 * each cross-form rule that fails. The constructor sorts the attached child documents into typed
 * views by document name. ValidateCrossFormRules then runs every rule in a fixed order, and each
 * rule appends to one shared response list. Most rules compare fields of the parent return with
 * the count or the values of a schedule type. Some rules look up child documents by literal names
 * ("CGTS", "LS", "CGLS", "PSS") rather than through the typed views. Two small helpers build XPath
 * occurrence suffixes and the text of nullable values for message parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using DataContracts;
using VaTS;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using Pribeza.EN.IntegrationServices.CodeGenerationDIS;
using Pribeza.EN.IntegrationServices.CodeGenerationCGNFT;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;
using Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;

namespace Pribeza.CD.Inbound.CTR201902
{
    /// <summary>
    /// Holds one parent return and its child documents for a single validation pass. The only
    /// output is the list returned by ValidateCrossFormRules, and the class changes nothing on the
    /// documents it reads.
    /// </summary>
    internal class CrossFormValidator
    {
        /// <summary>
        /// The return being validated. Every rule reads its fields, so it must be non-null before
        /// ValidateCrossFormRules is called; the constructor does not check it.
        /// </summary>
        private CTR2019 ParentDocument {get; set;}

        /// <summary>
        /// All attached documents, whatever their type. The constructor replaces null with an empty
        /// collection, so the rules can query it freely and simply see no schedules.
        /// </summary>
        private BusinessDocumentCollection ChildDocuments {get; set; }

        /// <summary>
        /// Each typed view is a deferred LINQ query over ChildDocuments, not a stored list. Every
        /// Count() or First() call in a rule filters and casts the collection again, so it reflects
        /// the collection's contents at the time of the call.
        /// </summary>
        private IEnumerable<Pribeza.EN.IntegrationServices.CodeGenerationIEE.IEE2018> IEEChildDocuments {get; set;}

        private IEnumerable<Pribeza.EN.IntegrationServices.CodeGenerationDIS.DIS2018> DISChildDocuments {get; set;}

        /// <summary>
        /// Read by the two rules that limit how many of this schedule may be attached and require a
        /// matching consolidation code on the parent.
        /// </summary>
        private IEnumerable<Pribeza.EN.IntegrationServices.CodeGenerationCGNFT.CGNFT2018> CGNFTChildDocuments {get; set;}

        /// <summary>
        /// Read by the rules that require this schedule when certain parent amounts or flags are
        /// present, the rule that forbids it when none are present, and the rule that compares its
        /// IDS425 flag with the parent.
        /// </summary>
        private IEnumerable<Pribeza.EN.IntegrationServices.CodeGenerationIDS.IDS2019> IDSChildDocuments {get; set;}

        /// <summary>
        /// Read by the rules that compare parent amounts with this schedule, require it when parent
        /// amounts are present, and check its amendment flag and identifier text. Most of these
        /// rules act only when exactly one is attached.
        /// </summary>
        private IEnumerable<Pribeza.EN.IntegrationServices.CodeGenerationRDTIS.RDTIS2018> RDTISChildDocuments {get; set;}

        /// <summary>
        /// Read by the rules that require this schedule on a parent flag, compare the tax file
        /// number, and check the year prefix of category numbers.
        /// </summary>
        private IEnumerable<Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS.RPTTAXPOS2019> RPTTAXPOSChildDocuments {get; set;}

        /// <summary>
        /// Takes the parent return and its child documents. Filtering here only defines the
        /// queries; a child whose ConsumedReport is not of the expected type is found only when a
        /// rule enumerates that view.
        /// </summary>
        public CrossFormValidator(CTR2019 report, BusinessDocumentCollection childDocuments)
        {
            ParentDocument = report;
            // With no children supplied, each view is empty. Rules that demand a schedule can then
            // fire, and rules that inspect a schedule stay silent.
            this.ChildDocuments = childDocuments ?? new BusinessDocumentCollection();

            // Matches the document name exactly against the enum member's name, so Schedule.IEE
            // selects documents named "IEE". The select casts the consumed report to the concrete
            // schedule class used by the rules.
            this.IEEChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.IEE.ToString()))
                    .Select(p => (Pribeza.EN.IntegrationServices.CodeGenerationIEE.IEE2018)p.ConsumedReport);

            this.DISChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.DIS.ToString()))
                    .Select(p => (Pribeza.EN.IntegrationServices.CodeGenerationDIS.DIS2018)p.ConsumedReport);

            this.CGNFTChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.CGNFT.ToString()))
                    .Select(p => (Pribeza.EN.IntegrationServices.CodeGenerationCGNFT.CGNFT2018)p.ConsumedReport);

            this.IDSChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.IDS.ToString()))
                    .Select(p => (Pribeza.EN.IntegrationServices.CodeGenerationIDS.IDS2019)p.ConsumedReport);

            this.RDTISChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.RDTIS.ToString()))
                    .Select(p => (Pribeza.EN.IntegrationServices.CodeGenerationRDTIS.RDTIS2018)p.ConsumedReport);

            // Follows the same pattern as the other views; adding a schedule type means adding a
            // view here and reading it in a rule.
            this.RPTTAXPOSChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.RPTTAXPOS.ToString()))
                    .Select(p => (Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS.RPTTAXPOS2019)p.ConsumedReport);

        }

        #region Validation Methods
         /// <summary>
        /// Implements all cross form validations that have been defined for this form.
        /// </summary>
        /// <returns>Returns a list of validation errors that have been raised</returns>
        public List<ProcessMessageDocument> ValidateCrossFormRules()
        {
            // One list is shared by every rule method, which only appends to it. Messages
            // therefore appear in the order the rules run, and a rule can add zero, one or several
            // entries.
            var response = new List<ProcessMessageDocument>();

            // Call each validation method from here
            VRATOCTR428096(response);
            // The rules are independent: none reads the response or another rule's result. Moving
            // a call changes only where its messages appear, while removing one silently drops
            // that check.
            VRATOCTR428099(response);
            VRATOCTR428034(response);
            VRATOCTR428135(response);
            VRATOCTR428100(response);
            VRATOCTR428278(response);
            VRATOCTR428040(response);
            VRATOCTR428109(response);
            VRATOCTR428101(response);
            VRATOCTR428037(response);
            VRATOCTR428039(response);
            // The two consolidated-group schedule rules can both fire on one lodgement. With two
            // such schedules and CTR53 not "1", the list gets one message from each rule.
            VRATOCGNFT000100(response);
            VRATOCGNFT000019(response);
            VRATOCTR430014(response);
            VRATOCTR430020(response);
            VRATOCTR428352(response);
            VRATOCTR428353(response);
            VRATOCTR430015(response);
            // The rules from here to the end of the list mostly check only when the matching
            // schedule count is exactly one or zero. Several schedules of one type make them skip
            // their comparisons.
            VRATOCTR500003(response);
            VRATOCTR428404(response);
            VRATOCTR428354(response);
            VRATOCTR428355(response);
            VRATOCTR428398(response);
            VRATOCTR428399(response);
            VRATOCTR428400(response);
            VRATOCTR500006(response);
            VRATOCTR500007(response);
            VRATOCTR500002(response);
            VRATOCTR500004(response);
            VRATOCTR500005(response);
 
            // Returns an empty list when no rule fires; callers receive a new list on each call.
            return response;
        }


            /// <summary>
            /// Compares CTR328 with RDTIS48 when exactly one R&amp;D schedule is attached. Both
            /// sides fall back to their default value when absent: parent 0 against schedule 0
            /// passes, while parent absent against schedule 500 fails, because 0 != 500.
            /// </summary>
            protected void VRATOCTR428398(List<ProcessMessageDocument> response)
            {
                // With no R&D schedule, or two or more, nothing is compared. VRATOCTR428354 covers
                // the case where parent values exist but the schedule is missing.
                if (RDTISChildDocuments.Count() == 1 && ParentDocument.CTR328.GetValueOrDefault() != RDTISChildDocuments.First().RDTIS48.GetValueOrDefault())
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.428355",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "R&D label mismatch",
                        LongDescription = @"R&D labels do not equal their matching labels in the Research and Development Tax Incentive schedule.",
                        Location = @"/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount[@contextRef='" + ParentDocument.RPId + "']",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            // This Code is shared by the four R&D comparison rules, so the
                            // RuleIdentifier parameter is what tells the messages apart; keep it
                            // in step with the method name.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428398"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR328",
                            Value = ParentDocument.CTR328.GetValueOrDefault().ToString(),
                        }
                }
                });
                }
            }

            /// <summary>
            /// Pairs CTR210 with RDTIS46 in the same way as the other R&amp;D label checks: exactly
            /// one schedule, values taken with defaults, and an error on any difference, including
            /// a difference of one cent.
            /// </summary>
            protected void VRATOCTR428399(List<ProcessMessageDocument> response)
            {
                // Only the parent value goes into the message parameters; the schedule value is
                // not reported.
                if (RDTISChildDocuments.Count() == 1 && ParentDocument.CTR210.GetValueOrDefault() != RDTISChildDocuments.First().RDTIS46.GetValueOrDefault())
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.428355",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "R&D label mismatch",
                        LongDescription = @"R&D labels do not equal their matching labels in the Research and Development Tax Incentive schedule.",
                        Location = @"/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetRefundable.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428399"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR210",
                            Value = ParentDocument.CTR210.GetValueOrDefault().ToString(),
                        }
                }
                });
                }
            }

            /// <summary>
            /// Pairs CTR321 with RDTIS31. Unlike CTR97, CTR328 and CTR210, CTR321 is not among the
            /// fields that make VRATOCTR428354 demand a schedule. A parent CTR321 with no schedule
            /// attached therefore raises nothing here or there.
            /// </summary>
            protected void VRATOCTR428400(List<ProcessMessageDocument> response)
            {
                if (RDTISChildDocuments.Count() == 1 && ParentDocument.CTR321.GetValueOrDefault() != RDTISChildDocuments.First().RDTIS31.GetValueOrDefault())
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.428355",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "R&D label mismatch",
                        LongDescription = @"R&D labels do not equal their matching labels in the Research and Development Tax Incentive schedule.",
                        Location = @"/xbrli:xbrl/tns:IncomeTax.ResearchAndDevelopmentRecoupment.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428400"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR321",
                            Value = ParentDocument.CTR321.GetValueOrDefault().ToString(),
                        }
                }
                });
                }
            }

            /// <summary>
            /// Pairs CTR97 with RDTIS3 under the same exact-equality rule. For example, a parent
            /// value of 1200 and a schedule value of 1200.00 are equal as numbers, so no message is
            /// added.
            /// </summary>
            protected void VRATOCTR428355(List<ProcessMessageDocument> response)
            {
                if (RDTISChildDocuments.Count() == 1 && ParentDocument.CTR97.GetValueOrDefault() != RDTISChildDocuments.First().RDTIS3.GetValueOrDefault())
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.428355",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "R&D label mismatch",
                        LongDescription = @"R&D labels do not equal their matching labels in the Research and Development Tax Incentive schedule.",
                        Location = @"/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.WriteBackOfAccountingExpenditure.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428355"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR97",
                            Value = ParentDocument.CTR97.GetValueOrDefault().ToString(),
                        }
                }
                });
                }
            }

            /// <summary>
            /// Demands an R&amp;D schedule when any of CTR97, CTR328 or CTR210 holds a value, even
            /// zero, because the test is for presence and not for a positive amount. It fires only
            /// when none is attached; two schedules satisfy it.
            /// </summary>
            protected void VRATOCTR428354(List<ProcessMessageDocument> response)
            {
                // Each parameter below uses the default for an absent field, so a field that was
                // never entered reports the same text as one entered as zero.
                if ((ParentDocument.CTR97 != null || ParentDocument.CTR328 != null || ParentDocument.CTR210 != null) && RDTISChildDocuments.Count() == 0)
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.428354",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Research and Development Tax Incentive schedule must be attached",
                        LongDescription = @"Where R&D labels have been completed a Research and Development Tax Incentive schedule must be attached.",
                        Location = @"/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.WriteBackOfAccountingExpenditure.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428354"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR97",
                            Value = ParentDocument.CTR97.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR328",
                            Value = ParentDocument.CTR328.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR210",
                            Value = ParentDocument.CTR210.GetValueOrDefault().ToString(),
                        }
                }
                });
                }
            }

            /// <summary>
            /// Allows an R&amp;D schedule whose RDTIS1 flag is true only alongside a parent with
            /// CTR298 true. A parent CTR298 that is false or absent both fail when RDTIS1 is true.
            /// </summary>
            protected void VRATOCTR428404(List<ProcessMessageDocument> response)
            {
                // The schedule side requires RDTIS1 to be exactly true; a false or absent RDTIS1
                // never fires, whatever CTR298 holds.
                if (RDTISChildDocuments.Count() == 1 && RDTISChildDocuments.First().RDTIS1 != null && RDTISChildDocuments.First().RDTIS1 == true && (ParentDocument.CTR298 == null || ParentDocument.CTR298 != true))
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.428404",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "An amended R&D tax incentive schedule may only be attached to an amended main form",
                        Location = @"/xbrli:xbrl/tns:Report.Amendment.Indicator",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            // The CTR298 parameter is built with GetValueOrEmpty, so an absent
                            // flag is reported as an empty string and not as "False".
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428404"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR298",
                            Value = GetValueOrEmpty(ParentDocument.CTR298),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "RDTIS1",
                            Value = RDTISChildDocuments.First().RDTIS1.ToString(),
                        }
                }
                });
                }
            }

            /// <summary>
            /// Requires RDTIS2 text when exactly one R&amp;D schedule is attached. Null, empty and
            /// all-whitespace values all count as missing, so "   " fails here.
            /// </summary>
            protected void VRATOCTR500006(List<ProcessMessageDocument> response)
            {
                // The parameter then carries the raw RDTIS2 value, which may be null or
                // whitespace.
                if (RDTISChildDocuments.Count() == 1 && String.IsNullOrWhiteSpace(RDTISChildDocuments.First().RDTIS2) == true)
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.GEN.001001",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Mandatory field not supplied",
                        Location = @"/xbrli:xbrl/tns:Identifiers.InnovationRegistrationNumber.Identifier",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.500006"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "RDTIS2",
                            Value = RDTISChildDocuments.First().RDTIS2,
                        }
                }
                });
                }
            }

            /// <summary>
            /// Limits RDTIS2 to eight characters, counted as the string's length including any
            /// spaces. "ABCDEFGH" passes and "ABCDEFGHI" fails. Blank values are left to
            /// VRATOCTR500006, so one schedule never gets both messages.
            /// </summary>
            protected void VRATOCTR500007(List<ProcessMessageDocument> response)
            {
                // The whitespace test comes first so that Length is never read on a null string.
                if (RDTISChildDocuments.Count() == 1 && String.IsNullOrWhiteSpace(RDTISChildDocuments.First().RDTIS2) == false && RDTISChildDocuments.First().RDTIS2.Length > 8)
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.500007",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "The AusIndustry registration number must not exceed 8 characters.",
                        Location = @"/xbrli:xbrl/tns:Identifiers.InnovationRegistrationNumber.Identifier",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.500007"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "RDTIS2",
                            Value = RDTISChildDocuments.First().RDTIS2,
                        }
                }
                });
                }
            }

            /// <summary>
            /// Fires once when two or more consolidated-group schedules are attached, whatever
            /// their content; it adds no location or value parameters.
            /// </summary>
            protected void VRATOCGNFT000100(List<ProcessMessageDocument> response)
            {
                if (CGNFTChildDocuments.Count() > 1)
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CGNFT.000100",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "The number of Consolidated Group Notification schedules must not exceed 1",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CGNFT.000100"  
                }
                }
                });
                }
            }

            /// <summary>
            /// Fires when at least one consolidated-group schedule is attached and CTR53 is blank
            /// or anything other than exactly "1". Equals is an ordinal comparison, so " 1" with a
            /// space fails.
            /// </summary>
            protected void VRATOCGNFT000019(List<ProcessMessageDocument> response)
            {
                // IsNullOrWhiteSpace is checked first so that Equals is never called on a null
                // CTR53.
                if ((String.IsNullOrWhiteSpace(ParentDocument.CTR53) || !ParentDocument.CTR53.Equals("1"))
	                && CGNFTChildDocuments.Count() > 0)
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CGNFT.000019",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Consolidated group status absent or incorrect on Parent form",
                        LongDescription = @"The Consolidated group status indicator on the Parent company return form must be present and equal to '1' for the Head company if the Notification of formation of a consolidated group schedule is present",
                    Location = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationStatus.Code",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CGNFT.000019"  
                }
                }
                });
                }
            }

            /// <summary>
            /// Requires a child named "CGTS" when CTR91 is above 10000 and CTR53 is not "2". CTR91
            /// of 10001 fires and 10000 does not. A null or blank CTR53 also counts as "not 2".
            /// </summary>
            protected void VRATOCTR428096(List<ProcessMessageDocument> response)
            {
                // The name is matched against the raw DocumentName, not through a typed view, so
                // the spelling here must match what the lodgement layer stores.
                if (!ChildDocuments.Any(c => c.DocumentName.Equals("CGTS")) && ParentDocument.CTR91 > 10000 && ParentDocument.CTR53 != "2")
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.428379",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Capital Gains Tax schedule required, where net capital gains exceeds $10,000",
                        LongDescription = "When Net capital gains is in excess of $10,000, a Capital Gains Tax schedule must be attached",
                        Location = "/xbrli:xbrl/tns:Income.CapitalGainsNet.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428096"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR91",
                            Value = ParentDocument.CTR91.ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR53",
                            Value = ParentDocument.CTR53,
                        }
                }
                });
                }
            }

            /// <summary>
            /// Forbids a child named "LS" when CTR53 is exactly "1". Any other CTR53, including
            /// blank, lets an "LS" document through this rule.
            /// </summary>
            protected void VRATOCTR428034(List<ProcessMessageDocument> response)
            {
                if (ChildDocuments.Any(c => c.DocumentName.Equals("LS")) && ParentDocument.CTR53 == "1")
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.428034",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Losses schedule BP cannot be lodged with a consolidated Head company return",
                        LongDescription = "A consolidated head company is not required to lodge a Losses schedule for unconsolidated entities",
                        Location = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationStatus.Code",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428034"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR53",
                            Value = ParentDocument.CTR53,
                        }
                }
                });
                }
            }

            /// <summary>
            /// Requires an "LS" child when CTR53 is blank and CTR175 plus CTR176 exceeds 100000,
            /// each taken as 0 when absent. For example, 60000 plus 50000 is 110000 and fires,
            /// while 60000 plus 40000 is exactly 100000 and does not.
            /// </summary>
            protected void VRATOCTR428099(List<ProcessMessageDocument> response)
            {
                // The blank-CTR53 condition keeps this rule apart from VRATOCTR428100, which asks
                // for "CGLS" instead when CTR53 is "1". A parent with any other CTR53 value is
                // held to neither rule.
                if (!ChildDocuments.Any(c => c.DocumentName.Equals("LS")) 
	                && String.IsNullOrWhiteSpace(ParentDocument.CTR53) 
	                && (ParentDocument.CTR175.GetValueOrDefault() + ParentDocument.CTR176.GetValueOrDefault()) > 100000)
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.428099",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Losses schedule must be attached where total of tax losses and net capital losses exceeds $100000",
                        LongDescription = "Where the total of tax losses and net capital losses exceeds $100000 and the company is not part of a consolidated group, a Losses schedule must be attached",
                        Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428099"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR175",
                            Value = ParentDocument.CTR175.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR176",
                            Value = ParentDocument.CTR176.GetValueOrDefault().ToString(),
                        }
                }
                });
                }
            }

            /// <summary>
            /// Requires a "CGLS" child when CTR53 is "1" and CTR117 is above 100000. If CTR117 is
            /// nullable, an absent value makes the comparison false, so the rule stays silent.
            /// </summary>
            protected void VRATOCTR428135(List<ProcessMessageDocument> response)
            {
                if (!ChildDocuments.Any(c => c.DocumentName.Equals("CGLS")) 
	                && ParentDocument.CTR117 > 100000 
	                && ParentDocument.CTR53 == "1")
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.428135",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Consolidated losses schedule may be required",
                        LongDescription = @"If the amount of Tax losses deducted is greater than $100000 and the Consolidated group status indicator is equal to ""1"" for head company then a Consolidated losses schedule must be completed",
                        Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TaxLossesDeducted.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428135"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR117",
                            Value = ParentDocument.CTR117.ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR53",
                            Value = ParentDocument.CTR53,
                        }
                }
                });
                }
            }

            /// <summary>
            /// Uses the same CTR175 plus CTR176 total as VRATOCTR428099 but demands "CGLS" when
            /// CTR53 is "1". A parent with CTR117 of 150000 and losses totalling 200000 can receive
            /// both this message and the VRATOCTR428135 message.
            /// </summary>
            protected void VRATOCTR428100(List<ProcessMessageDocument> response)
            {
                if (!ChildDocuments.Any(c => c.DocumentName.Equals("CGLS")) 
	                && (ParentDocument.CTR175.GetValueOrDefault() + ParentDocument.CTR176.GetValueOrDefault()) > 100000 
	                && ParentDocument.CTR53 == "1")
                {
                response.Add(new ProcessMessageDocument
                {
                        Code = "CMN.PRIBEZA.CTR.428100",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Consolidated losses schedule must be attached where Tax Losses and Net Capital Losses greater than $100000",
                        LongDescription = @"Consolidated losses schedule must be attached where total of tax losses and net capital losses exceeds $100000 and the Head company indicator is complete at Consolidated group status field",
                        Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428100"
                                    },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR175",
                            Value = ParentDocument.CTR175.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR176",
                            Value = ParentDocument.CTR176.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR53",
                            Value = ParentDocument.CTR53,
                        }
                }
                });
                }
            }

        /// <summary>
        /// Compares CTR57 with the PSS18 amounts of the payment summary schedule. Exactly one "PSS"
        /// child is required for the comparison; with none, or with two or more, pssDoc stays null
        /// and the schedule is treated as absent.
        /// </summary>
        protected void VRATOCTR428278(List<ProcessMessageDocument> response)
        {
            Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018 pssDoc = null;

		    // The Where filter runs twice, once to count and once to fetch, so the cast below
		    // reads the same single match.
		    if (ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).Count() == 1)
		    {
                pssDoc = (Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018)ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).First().ConsumedReport;
            }

            // Without a schedule, only a positive CTR57 fires. A null CTR57 compares as false
            // under lifted comparison, so an absent value raises nothing.
            if (pssDoc == null && ParentDocument.CTR57 > 0)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.438075",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Gross payments are required on Payment Summary Schedule, where amount entered at Gross payments subject to foreign resident withholding (excluding capital gains).",
                    LongDescription = @"An amount has been entered at gross payment where Gross payments are subject to foreign resident withholding (excluding capital gains) and there is no corresponding amounts on the Payment Summary Schedule.",
                    Location = "/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428278"  
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR57",
                            Value = ParentDocument.CTR57.GetValueOrDefault().ToString()
                        }
                }
                });
            }
            else if (pssDoc != null && ( ParentDocument.CTR57.GetValueOrDefault() != pssDoc.RPPayerPSSeqNumContextCollection.Sum(Item => Item.PSS18)))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.438075",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Gross payments are required on Payment Summary Schedule, where amount entered at Gross payments subject to foreign resident withholding (excluding capital gains).",
                    LongDescription = @"An amount has been entered at gross payment where Gross payments are subject to foreign resident withholding (excluding capital gains) and there is no corresponding amounts on the Payment Summary Schedule.",
                    Location = "/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428278"
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR57",
                            Value = ParentDocument.CTR57.GetValueOrDefault().ToString()
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Applies the same pattern as VRATOCTR428278 to CTR58 and the PSS19 amounts: exactly one
        /// "PSS" child enables the comparison, and more than one counts as none.
        /// </summary>
        protected void VRATOCTR428040(List<ProcessMessageDocument> response)
        {
            Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018 pssDoc = null;

		    if (ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).Count() == 1)
		    {
                pssDoc = (Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018)ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).First().ConsumedReport;
            }

            // With no usable schedule, only a CTR58 above 0 is reported; zero or absent passes.
            if (pssDoc == null && ParentDocument.CTR58 > 0)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428040",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Gross payments are required on Payment Summary Schedule, where amount entered at Gross Payments where ABN not quoted",
                    LongDescription = @"An amount has been entered at gross payment where ABN is not quoted and there are no corresponding amounts on the Payment Summary Schedule",
                    Location = "/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428040"  
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR58",
                            Value = ParentDocument.CTR58.GetValueOrDefault().ToString()
                        }
                }
                });
            }
            else if (pssDoc != null && (ParentDocument.CTR58.GetValueOrDefault() != pssDoc.RPPayerPSSeqNumContextCollection.Sum(Item => Item.PSS19)))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428040",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Gross payments are required on Payment Summary Schedule, where amount entered at Gross Payments where ABN not quoted",
                    LongDescription = @"An amount has been entered at gross payment where ABN is not quoted and there are no corresponding amounts on the Payment Summary Schedule",
                    Location = "/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428040"
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR58",
                            Value = ParentDocument.CTR58.GetValueOrDefault().ToString()
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Checks CTR207 against the PSS22 amounts. The first branch is taken when no usable
        /// schedule exists and CTR57 is positive, and its message reports both CTR57 and CTR207.
        /// </summary>
        protected void VRATOCTR428109(List<ProcessMessageDocument> response)
        {
            Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018 pssDoc = null;

		    if (ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).Count() == 1)
		    {
                pssDoc = (Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018)ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).First().ConsumedReport;
            }


		    // CTR207 does not enter this branch's condition; only CTR57 and the absence of a
		    // schedule decide it.
		    if (pssDoc == null && ParentDocument.CTR57 > 0)
		    {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.438074",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Credit for tax withheld-foreign resident withholding (excluding capital gains) must not be less than the amount present in the schedule.",
                    LongDescription = @"There is an amount present at Gross payments subject to foreign resident withholding (excluding capital gains) and Credit for tax withheld - foreign resident withholding (excluding capital gains) (Calculation Statement) on the return form does not equal the sum of the amounts on the Payment Summary schedule.",
                    Location = "/xbrli:xbrl/tns:ITPAYGWithholdingDetails" + OccurrenceIndex(ParentDocument.ItpaygWithholdingDetailsCollection_DFRW_RPOccurrenceIndex) + "/tns:IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428109"  
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR57",
                            Value = ParentDocument.CTR57.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR207",
                            Value = ParentDocument.CTR207.GetValueOrDefault().ToString()
                        }
                    }
                });
            }
            else if (pssDoc != null && (ParentDocument.CTR207.GetValueOrDefault() < pssDoc.RPPayerPSSeqNumContextCollection.Sum(Item => Item.PSS22)))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.438074",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Credit for tax withheld-foreign resident withholding (excluding capital gains) must not be less than the amount present in the schedule.",
                    LongDescription = @"There is an amount present at Gross payments subject to foreign resident withholding (excluding capital gains) and Credit for tax withheld - foreign resident withholding (excluding capital gains) (Calculation Statement) on the return form does not equal the sum of the amounts on the Payment Summary schedule.",
                    Location = "/xbrli:xbrl/tns:ITPAYGWithholdingDetails" + OccurrenceIndex(ParentDocument.ItpaygWithholdingDetailsCollection_DFRW_RPOccurrenceIndex) + "/tns:IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428109"
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR57",
                            Value = ParentDocument.CTR57.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR207",
                            Value = ParentDocument.CTR207.GetValueOrDefault().ToString()
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Acts only when CTR208 is above 0. A zero or absent CTR208 raises nothing even if the
        /// PSS23 amounts sum to a positive total.
        /// </summary>
        protected void VRATOCTR428101(List<ProcessMessageDocument> response)
        {
            Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018 pssDoc = null;

		    if (ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).Count() == 1)
		    {
                pssDoc = (Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018)ChildDocuments.Where(c => c.DocumentName.Equals("PSS")).First().ConsumedReport;
            }


		    // Inside this branch, a missing schedule and a mismatched total produce the same
		    // message.
		    if (ParentDocument.CTR208 > 0)
		    {
                // The || short-circuits, so the Sum over the schedule's entries is evaluated only
                // when pssDoc is not null. For example, a CTR208 of 250 against PSS23 amounts of
                // 100 and 100 (sum 200) fires.
                if (pssDoc == null || ParentDocument.CTR208 != pssDoc.RPPayerPSSeqNumContextCollection.Sum(Item => Item.PSS23))
                {
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.CTR.428101",
                        Severity = ProcessMessageSeverity.Error,
                        Description = @"Amount withheld required on Payment Summary schedule",
                        LongDescription = @"An amount has been entered at tax withheld from payments where ABN no quoted in the calculation statement and on the Payment Summary schedule there are no corresponding amounts and the payment type is ""N""",
                        Location = "/xbrli:xbrl/tns:ITPAYGWithholdingDetails" + OccurrenceIndex(ParentDocument.ItpaygWithholdingDetailsCollection_DNOABN_RPOccurrenceIndex) + "/tns:IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount",
                        Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter()
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.CTR.428101"
                            },
                            new ProcessMessageParameter()
                            {
                                Name = "CTR208",
                                Value = ParentDocument.CTR208.ToString()
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Requires CTR55 to be present when at least one interposed-entity schedule is attached.
        /// Any non-null CTR55 satisfies it; its value is not checked.
        /// </summary>
        protected void VRATOCTR428037(List<ProcessMessageDocument> response)
        {
            // The null test is on the raw field, so a present but empty-looking value still counts
            // as completed.
            if (ParentDocument.CTR55 == null && IEEChildDocuments.Count() > 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428037",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"IEE specified income year to be completed when IEE schedule is attached",
                    LongDescription = @"An IEE schedule is attached: however the IEE specified income year has not been completed on the Company Income Tax Return",
                    Location = "/xbrli:xbrl/tns:Elections.InterposedEntityElectionStatus.Year",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428037"
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Requires an interposed-entity schedule when CTR56 is "R" in either case, because the
        /// value is upper-cased before comparison; "r" fires as well.
        /// </summary>
        protected void VRATOCTR428039(List<ProcessMessageDocument> response)
        {
            // The whitespace test guards ToUpper against a null CTR56. Any other code, such as
            // "E", is left alone here.
            if (!String.IsNullOrWhiteSpace(ParentDocument.CTR56) && ParentDocument.CTR56.ToUpper() == "R" && IEEChildDocuments.Count() == 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428039",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Interposed Entity Election or Revocation schedule required where a revocation is being made",
                    LongDescription = @"The Interposed Entity Election code indicates a revocation is being made, however no schedule is attached",
                    Location = "/xbrli:xbrl/tns:Elections.InterposedEntityElectionOrRevocation.Code",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428039"
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Requires an International Dealings schedule when CTR81 is above 0. A negative or absent
        /// CTR81 does not fire.
        /// </summary>
        protected void VRATOCTR430014(List<ProcessMessageDocument> response)
        {
            if (ParentDocument.CTR81 > 0 && IDSChildDocuments.Count() == 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.430014",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"International dealings schedule required",
                    LongDescription = @"International dealings schedule must be attached if interest expenses overseas amount is greater than zero",
                    Location = @"/xbrli:xbrl/tns:Expense.Operating.Interest.Amount[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.430014"
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR81",
                            Value = ParentDocument.CTR81.ToString(),
                        }
                }
                });
            }
        }

        /// <summary>
        /// Same pattern for CTR98: a positive value with no International Dealings schedule
        /// attached raises one message.
        /// </summary>
        protected void VRATOCTR430020(List<ProcessMessageDocument> response)
        {
            if (ParentDocument.CTR98 > 0 && IDSChildDocuments.Count() == 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.430020",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"International dealings schedule required",
                    LongDescription = @"International dealings schedule must be attached if section 46FA deduction for flow-on dividends amount is greater than zero",
                    Location = @"/xbrli:xbrl/tns:Expense.FlowOnDividendDeduction.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.430020"
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR98",
                            Value = ParentDocument.CTR98.ToString(),
                        }
                }
                });
            }
        }

        /// <summary>
        /// Demands an International Dealings schedule when CTR113 holds any value, including zero,
        /// or when any of CTR194, CTR195 or CTR196 is true. A false or absent flag does not count.
        /// </summary>
        protected void VRATOCTR428352(List<ProcessMessageDocument> response)
        {
            // Two or more schedules satisfy this rule, since it checks only for zero.
            if (IDSChildDocuments.Count() == 0 && 
	                (ParentDocument.CTR113 != null || ParentDocument.CTR194 == true || ParentDocument.CTR195 == true || ParentDocument.CTR196 == true))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.428352",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"International Dealings schedule required",
                    LongDescription = @"There is an amount present at Offshore banking unit adjustment or there is a 'yes' response to any of the questions concerning whether the value of dealings with international related parties is greater than $2 million or whether the entity had either a direct or indirect interest in a foreign trust, foreign company, controlled foreign entity or transferor trust or there is a 'yes' response to the question ""Did the thin capitalisation provisions apply"" and an International Dealings schedule is not attached.",
                    Location = "/xbrli:xbrl/tns:TaxConcession.OffshoreBankingUnitAdjustment.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428352"
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR113",
                            Value = ParentDocument.CTR113.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR194",
                            Value = ParentDocument.CTR194.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR195",
                            Value = ParentDocument.CTR195.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR196",
                            Value = ParentDocument.CTR196.GetValueOrDefault().ToString(),
                        }
                }
                });
            }
        }

        /// <summary>
        /// The reverse rule: exactly one International Dealings schedule is attached while nothing
        /// that calls for it is present. In C#, &amp;&amp; binds tighter than ||, so each amount
        /// pair reads "present and non-zero".
        /// </summary>
        protected void VRATOCTR428353(List<ProcessMessageDocument> response)
        {
            // For example, CTR81 of 0, CTR366 and CTR98 absent, CTR113 absent and all three flags
            // false or absent, with one schedule attached, fires. A CTR81 of -5 counts as present,
            // so no message is raised, even though VRATOCTR430014 does not demand the schedule for
            // a negative amount.
            if (!(ParentDocument.CTR81 != null && ParentDocument.CTR81 != 0 || 
                        ParentDocument.CTR366 != null && ParentDocument.CTR366 != 0 || 
                        ParentDocument.CTR98 != null && ParentDocument.CTR98 != 0 || 
                        (ParentDocument.CTR113 != null || ParentDocument.CTR194 == true || ParentDocument.CTR195 == true || ParentDocument.CTR196 == true)) 
                        && IDSChildDocuments.Count() == 1)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.430232",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"International Dealings schedule not required",
                    LongDescription = @"If 'Interest expenses overseas', 'Royalty expenses overseas', 'Section 46fa deduction for flowon dividends' and 'Offshore banking unit adjustment' are not present and there is a ""no"" response to the questions concerning whether the value of dealings with international related parties is greater than $2 million and whether the entity had either a direct or indirect interest in a foreign trust, foreign company, controlled foreign entity or transferor trust and there is a ""no"" response to the question 'Did the thin capitalisation provisions affect you' and an International Dealings schedule is attached.",
                    Location = "/xbrli:xbrl/tns:TaxConcession.OffshoreBankingUnitAdjustment.Amount",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.428353"
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR81",
                            Value = ParentDocument.CTR81.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR366",
                            Value = ParentDocument.CTR366.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR98",
                            Value = ParentDocument.CTR98.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR113",
                            Value = ParentDocument.CTR113.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR194",
                            Value = ParentDocument.CTR194.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR195",
                            Value = ParentDocument.CTR195.GetValueOrDefault().ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR196",
                            Value = ParentDocument.CTR196.GetValueOrDefault().ToString(),
                        }
                }
                });
            }
        }

        /// <summary>
        /// Same pattern as VRATOCTR430014 for CTR366, also located in the RPJFOREIGNId context.
        /// </summary>
        protected void VRATOCTR430015(List<ProcessMessageDocument> response)
        {
            if (ParentDocument.CTR366 > 0 && IDSChildDocuments.Count() == 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.430015",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"International dealings schedule required",
                    LongDescription = @"International dealings schedule must be attached if royalty expenses overseas amount is greater than zero",
                    Location = @"/xbrli:xbrl/tns:Expense.Royalties.Amount[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.430015"
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR366",
                            Value = ParentDocument.CTR366.ToString(),
                        }
                }
                });
            }
        }

        /// <summary>
        /// Fires when the parent's CTR370 is true and the single attached International Dealings
        /// schedule has IDS425 true. A false or absent value on either side passes, and so does a
        /// lodgement with several schedules.
        /// </summary>
        protected void VRATOCTR500003(List<ProcessMessageDocument> response)
        {
            if (ParentDocument.CTR370 == true && 
	                IDSChildDocuments.Count() == 1 && 
	                IDSChildDocuments.First().IDS425 == true)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.500003",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Significant Global Entity question on the International Dealings Schedule (IDS) form must not be 'TRUE'.",
                    LongDescription = @"If the entity has self-assessed as a Significant Global Entity (SGE), then 'Are you a small business entity, not a significant global entity and your international related party dealings do not exceed 50% of your current year aggregated turnover?' must not be 'TRUE' on the International Dealings Schedule (IDS) form.",
                    Location = @"/xbrli:xbrl/tns:OrganisationDetails.SignificantGlobalEntityStatus.Indicator",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.500003"
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "CTR370",
                            Value = ParentDocument.CTR370.ToString(),
                        },
                        new ProcessMessageParameter()
                        {
                            Name = "IDS425",
                            Value = IDSChildDocuments.First().IDS425.ToString(),
                        }
                }
                });
            }
        }

        /// <summary>
        /// Requires at least one reportable tax position schedule when CTR319 is true; false or
        /// absent never fires.
        /// </summary>
        protected void VRATOCTR500002(List<ProcessMessageDocument> response)
        {
            if (ParentDocument.CTR319 == true && 
	                RPTTAXPOSChildDocuments.Count() == 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.CTR.500002",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Reportable Tax Position Schedule must be attached",
                    LongDescription = @"Reportable Tax Position Schedule must be attached if there is a 'Yes' response to 'Are you required to lodge a reportable tax position schedule?'",
                    Location = "/xbrli:xbrl/tns:RegulatoryDisclosures.ReportableTaxPosition.Indicator",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.500002"
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Compares the parent's RPIdentifierTFN with the first attached reportable tax position
        /// schedule only. Any further schedules of that type are not checked. The string != is an
        /// exact, case-sensitive comparison, so a difference in spacing also fires.
        /// </summary>
        protected void VRATOCTR500004(List<ProcessMessageDocument> response)
        {
            if (RPTTAXPOSChildDocuments.Count() > 0 &&
	                ParentDocument.RPIdentifierTFN != RPTTAXPOSChildDocuments.First().RPIdentifierTFN)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.402009",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                    LongDescription = @"Your supplied TFN does not match the TFN supplied on the parent form it was submitted with",
                    Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.CTR.500004"
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Checks every category number on the single attached reportable tax position schedule. It
        /// adds one message for each offending entry, so three bad entries add three messages.
        /// </summary>
        protected void VRATOCTR500005(List<ProcessMessageDocument> response)
        {
            if (RPTTAXPOSChildDocuments.Count() == 1)
            {
                // Each collection is tested for null separately, so a schedule may carry either
                // collection, both, or neither.
                if (RPTTAXPOSChildDocuments.First().ReportableTaxPositionCategoryAAndBCollection != null)
                {
                    // An entry fails when its RPTTAXPOS4 is shorter than four characters or its
                    // first four characters differ from CTR2's text. With CTR2 of 2019, "2019-01"
                    // passes, "2018-01" fails, and "201" fails. A null RPTTAXPOS4 is skipped
                    // entirely.
                    response.AddRange(RPTTAXPOSChildDocuments
                    .First()
                    .ReportableTaxPositionCategoryAAndBCollection
                    .Where(rptCategoryAAndB => (rptCategoryAAndB.RPTTAXPOS4 != null &&
                                        (rptCategoryAAndB.RPTTAXPOS4.Length < 4 ||
                                        rptCategoryAAndB.RPTTAXPOS4.Substring(0, 4) != ParentDocument.CTR2.GetValueOrDefault().ToString())))
                        .Select(rptCategoryAAndB =>
                        { return new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.CTR.500005",
                                Severity = ProcessMessageSeverity.Error,
                                Description = @"The first four digits of RTP Category Number must refer to your current financial year.",
                                LongDescription = @"The first four digits of RTP Category Number must refer to your current financial year.",
                                Location = "/xbrli:xbrl/tns:Report.TargetFinancial.Year",
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter()
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.CTR.500005"
                                    }
                                }
                            }; })
                    );
                }

                // Applies the same prefix test to RPTTAXPOS11 on the category C entries, giving
                // the same message and location as the first collection.
                if (RPTTAXPOSChildDocuments.First().ReportableTaxPositionCategoryCCollection != null)
                {
                    response.AddRange(RPTTAXPOSChildDocuments
                    .First()
                    .ReportableTaxPositionCategoryCCollection
                    .Where(rptCategoryC => (rptCategoryC.RPTTAXPOS11 != null &&
                                        (rptCategoryC.RPTTAXPOS11.Length < 4 ||
                                        rptCategoryC.RPTTAXPOS11.Substring(0, 4) != ParentDocument.CTR2.GetValueOrDefault().ToString())))
                        .Select(rptCategoryC =>
                        {
                            return new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.CTR.500005",
                                Severity = ProcessMessageSeverity.Error,
                                Description = @"The first four digits of RTP Category Number must refer to your current financial year.",
                                LongDescription = @"The first four digits of RTP Category Number must refer to your current financial year.",
                                Location = "/xbrli:xbrl/tns:Report.TargetFinancial.Year",
                                Parameters = new ProcessMessageParameters()
                                {
                                    new ProcessMessageParameter()
                                    {
                                        Name = "RuleIdentifier",
                                        Value = "VR.PRIBEZA.CTR.500005"
                                    }
                                }
                            };
                        })
                        );
                }

            }
        }


        #endregion

        /// <summary>
        /// Builds the XPath position suffix used in message locations. For example, 3 gives "[3]"
        /// and 1 gives "[1]", while 0 or a negative number gives an empty string, so the path then
        /// matches the element without a position.
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            // The caller passes the occurrence index recorded on the parent return; a value of 0
            // or less yields no suffix.
            if (occurrenceIndex <= 0)
                return "";

            return "[" + occurrenceIndex + "]";
        }

        /// <summary>
        /// Turns an absent flag into an empty string instead of the text of false. For example,
        /// null gives "" and true gives "True".
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            if (!val.HasValue)
                return string.Empty;

            return val.ToString();
        }

        /// <summary>
        /// The DateTime variant works the same way. A present value is formatted by the default
        /// DateTime ToString, so the text follows the current culture's date format.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            if (val == null)
                return string.Empty;

            return val.ToString();
        }
    }
}
