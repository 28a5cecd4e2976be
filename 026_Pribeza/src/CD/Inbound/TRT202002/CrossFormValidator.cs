namespace Pribeza.CD.Inbound.TRT202002
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using DataContracts;
    using DocumentInterfaces;

    using Pribeza.CD.Inbound.IEE201802;
    using Pribeza.EN.IntegrationServices.CodeGenerationTRT;

    using CodeGenerationIDS = Pribeza.EN.IntegrationServices.CodeGenerationIDS;
    using CodeGenerationLS = Pribeza.EN.IntegrationServices.CodeGenerationLS;
    using CodeGenerationCGTS = Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
    using CodeGenerationPSS = Pribeza.EN.IntegrationServices.CodeGenerationPSS;
    using CodeGenerationRS = Pribeza.EN.IntegrationServices.CodeGenerationRS;
    using CodeGenerationFTER = Pribeza.EN.IntegrationServices.CodeGenerationFTER;
    using CodeGenerationIEE = Pribeza.EN.IntegrationServices.CodeGenerationIEE;

    
    using VaTS;

    #endregion

    internal class CrossFormValidator
    {
        #region Forms and Schedules
        /// <summary>
        /// Parent Report of Document Set
        /// </summary>
        private TRT2020 ParentDocument { get; set; }

        /// <summary> 
        /// Collection of Child Documentss linked to Parent Document
        /// </summary>
        private BusinessDocumentCollection ChildDocuments { get; set; }

        /// <summary>
        /// The sequence holds IDS child documents cast from ConsumedReport; it is empty when none
        /// was lodged.
        /// </summary>
        private IEnumerable<CodeGenerationIDS.IDS2020> IDSChildDocuments { get; set; }

        private IEnumerable<CodeGenerationLS.LS2017> LSChildDocuments { get; set; }

        private IEnumerable<CodeGenerationCGTS.CGTS2018> CGTSChildDocuments { get; set; }

        private IEnumerable<CodeGenerationPSS.PSS2018> PSSChildDocuments { get; set; }

        private IEnumerable<CodeGenerationRS.RS2018> RSChildDocuments { get; set; }

        private IEnumerable<CodeGenerationFTER.FTER2018> FTERChildDocuments { get; set; }

        private IEnumerable<CodeGenerationIEE.IEE2018> IEEChildDocuments { get; set; }
        #endregion

        #region ctor
        /// <summary>
        /// Default constructor for initializing rules engine with lodged forms
        /// </summary>
        /// <param name="report">The parent report</param>
        /// <param name="childDocuments">The schedules lodged with the parent report</param>
        public CrossFormValidator(TRT2020 report, BusinessDocumentCollection childDocuments)
        {
            this.ParentDocument = report;
            // A null collection is swapped for an empty one, so every rule below can enumerate the
            // schedules without a null check, and an absent schedule reads as Count() == 0.
            this.ChildDocuments = childDocuments != null ? childDocuments : new BusinessDocumentCollection();
            
            // Assign forms from form collection to form object
            // IDS
            IDSChildDocuments = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.IDS.ToString()))
                                            .Select(p => (CodeGenerationIDS.IDS2020) p.ConsumedReport);
            // LS
            LSChildDocuments = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.LS.ToString()))
                                            .Select(p => (CodeGenerationLS.LS2017) p.ConsumedReport);

            // CGTS
            CGTSChildDocuments = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.CGTS.ToString()))
                                            .Select(p => (CodeGenerationCGTS.CGTS2018) p.ConsumedReport);

            // PSS
            PSSChildDocuments = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.PSS.ToString()))
                                            .Select(p => (CodeGenerationPSS.PSS2018) p.ConsumedReport);

            // RS
            RSChildDocuments = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.RS.ToString()))
                                            .Select(p => (CodeGenerationRS.RS2018) p.ConsumedReport);

            // FTER
            FTERChildDocuments = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.FTER.ToString()))
                                            .Select(p => (CodeGenerationFTER.FTER2018) p.ConsumedReport);

            // IEE
            IEEChildDocuments = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.IEE.ToString()))
                                            .Select(p => (CodeGenerationIEE.IEE2018) p.ConsumedReport);  
        }
        #endregion

        #region Pub, Methods
        /// <summary>
        /// This method will return the merged response for all document level 
        /// cross-form validations.
        /// </summary>
        /// <returns>List of ProcessMessageDocuments</returns>
        public List<ProcessMessageDocument> ValidateCrossFormRules()
        {
            // Each rule appends to this one list. Rules never stop early, so one lodgment can
            // return several messages, in the order of the calls below.
            var response = new List<ProcessMessageDocument>();

            // The calls are independent; none reads another's output, so reordering them changes
            // only the order of the messages.
            VRATOTRT432429(response);

            VRATOTRT432210(response);

            VRATOTRT432042(response);

            VRATOTRT432043(response);

            VRATOTRT432044(response);

            VRATOTRT432051(response);

            VRATOTRT432088(response);

            VRATOTRT432115(response);

            VRATOTRT432116(response);

            VRATOTRT432117(response);

            VRATOTRT432120(response);

            VRATOTRT432122(response);

            VRATOTRT432124(response);

            VRATOTRT432126(response);

            VRATOTRT432017(response);

            VRATOTRT432020(response);

            VRATOTRT432011(response);

            VRATOTRT432019(response);

            VRATOGEN430008(response);

            VRATOGEN438002(response);

            VRATOTRT432646(response);

            VRATOTRT432647(response);

            VRATOTRT432650(response);

            VRATOTRT432651(response);

            VRATOTRT432652(response);

            VRATOTRT432653(response);

            VRATOTRT432655(response);

            VRATOTRT432648(response);

            VRATOTRT432656(response);

            VRATOTRT432720(response);

            VRATOGEN438017(response);

            VRATOTRT432675(response);

            VRATOTRT432676(response);

            VRATOTRT432707(response);

            VRATOTRT432797(response);
            
            // An empty list means every cross-form rule passed.
            return response;

        }
        #endregion

        #region Pri, Methods

        /// <summary>
        /// VR.PRIBEZA.TRT.432429
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432429
        /// Error Message: If Tax Losses deducted exceeds $100,000, then a Losses schedule Part B1 must be present.
        /// Rule intent: Validates where TaxLossesDeducted is greater than $100,000 and Code equals Public trust (other than public trust that is a fixed trust), then there must be a Losses schedule attached
        /// </summary>
        private void VRATOTRT432429(List<ProcessMessageDocument> response)
        {
            //If LS IS NULL And TRT32 NOT NULL And TRT32 = '179' And TRT144> 100000
            if (!(LSChildDocuments.Count() != 0) && (!string.IsNullOrWhiteSpace(ParentDocument.TRT32) && ParentDocument.TRT32 == "179") && ParentDocument.TRT144 > 100000)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432429",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Losses schedule must be attached",
                    LongDescription = "Public unit trust (listed other than cash management unit trust) that have Tax losses deducted of greater than $100,000 must complete Part B1 of the Losses schedule for unconsolidated entities",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TaxLossesDeducted.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432429"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT32",
                            Value = ParentDocument.TRT32
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT144",
                            Value = ParentDocument.TRT144.GetValueOrDefault().ToString()
                        }
                    }
                });
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432042
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432042
        /// Error Message: If Net capital gains for the income year is greater than $10,000, then a Capital Gains Tax (CGT) schedule must be present.
        /// Rule intent: Validates where NetCapitalGain is greater than $10,000, then there must be a CGT tax schedule attached
        /// </summary>
        protected void VRATOTRT432042(List<ProcessMessageDocument> response)
        {
            ////If CGTS IS NULL
            //    If TRT133 > 10000
            //        AND TRT44 = FALSE

            if ((CGTSChildDocuments.Count() == 0
                && ParentDocument.TRT133 > 10000)
                && !ParentDocument.TRT44.GetValueOrDefault())
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432042",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Capital Gains Tax schedule must be present",
                    LongDescription = "If Net capital gain is greater than $10,000, a Capital Gains Tax schedule must be present",
                    Location = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationStatus.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432042"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT133",
                            Value = ParentDocument.TRT133.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT44",
                            Value = ParentDocument.TRT44.GetValueOrDefault().ToString()
                        }
                    }
                });
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432210
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432210
        /// Error Message: If total tax losses and net capital losses carried forward exceed $100,000, then a Losses schedule must be present.
        /// Rule intent: Validates where total of TaxLoss and TaxLossCapital is greater than 100,000, then there must be a Losses schedule attached
        /// </summary>
        protected void VRATOTRT432210(List<ProcessMessageDocument> response)
        {
            ////If LS IS NULL
            //    And (TRT145 + TRT475) > 100000
            //    And TRT44 is False
            if ((LSChildDocuments.Count() == 0 &&
                ParentDocument.TRT145.GetValueOrDefault() + ParentDocument.TRT475.GetValueOrDefault() > 100000)
                && !ParentDocument.TRT44.GetValueOrDefault())
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432210",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Losses schedule must be attached where total of tax losses and net capital losses exceeds $100000",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432210"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT145",
                            Value = ParentDocument.TRT145.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT475",
                            Value = ParentDocument.TRT475.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT44",
                            Value = ParentDocument.TRT44.GetValueOrDefault().ToString()
                        }
                    }
                });
            }

        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432043
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432043
        /// Error Message: If total PAYG withholding schedule totals from the return are entered, then a PAYG withholding schedule for each payer must be present.
        ///VRATOTRT432043
        /// Rule intent: Validates - if Schedule PSS is null and the sum of TRT46 and TRT47 is greater than zero
        /// </summary>
        protected void VRATOTRT432043(List<ProcessMessageDocument> response)
        {
            //IF PSS IS NULL
            //AND (TRT46+TRT47)>0
            if (PSSChildDocuments.Count() == 0 &&
                (ParentDocument.TRT46.GetValueOrDefault() + ParentDocument.TRT47.GetValueOrDefault()) > decimal.Zero)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430019",  //Same as GEN
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Payment Summary schedule must be present if Gross payments where ABN not quoted is present",
                    Location = "/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount" + "[@contextRef='" + ParentDocument.RPJAUSPrimId +"']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432043"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT46",
                            Value = ParentDocument.TRT46.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT47",
                            Value = ParentDocument.TRT47.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432044
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432044
        /// Error Message: Gross payment where ABN not quoted must equal sum of payments on schedule
        /// Rule intent: Validates number of Schedule PSS is greater than 0 and the sum of TRT46 (Gross payment where ABN not quoted - primary production) and TRT47 (Gross payment where ABN not quoted - nonprimary production) does not equal the sum of PSS19 multiple entries for schedule PSS
        /// </summary>
        protected void VRATOTRT432044(List<ProcessMessageDocument> response)
        {
            //IF PSS IS NOT NULL
            //AND (TRT46+TRT47) <> SUM OF
            //PSS19(MULTIPLE)
            decimal pssAmount = decimal.Zero;
            foreach (CodeGenerationPSS.PSS2018 PSSChild in PSSChildDocuments)
            {
                pssAmount = pssAmount + PSSChild.RPPayerPSSeqNumContextCollection.Sum(c => c.PSS19.GetValueOrDefault());
            }
            if (
                PSSChildDocuments.Count() > 0 &&
                (ParentDocument.TRT46.GetValueOrDefault() + ParentDocument.TRT47.GetValueOrDefault()) != pssAmount)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430020",  //Same as GEN
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross payment where ABN not quoted must equal sum of payments on schedule",
                    LongDescription = "The sum of gross payment with indicator 'N' in the Payment Summary schedule must equal the sum of Primary production and Non-primary production Gross payments where ABN not quoted on main return form",
                    Location = "/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount" + "[@contextRef='" + ParentDocument.RPJAUSPrimId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432044"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT46",
                            Value = ParentDocument.TRT46.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT47",
                            Value = ParentDocument.TRT47.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432051
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432051
        /// Error Message: Gross Payments subject to FRW (excluding capital gains) on the Financial Institution Schedule must match the amounts in the appropriate PAYG Withholding Schedules
        ///VRATOTRX4432051
        /// Rule intent: Validates - the sum of all PSS18 for schedule PSS is not Equal to TRT49 
        /// </summary>
        protected void VRATOTRT432051(List<ProcessMessageDocument> response)
        {
            //IF PSS18 IS NOT NULL
            decimal pssAmount = decimal.Zero;
            foreach (CodeGenerationPSS.PSS2018 PSSChild in PSSChildDocuments)
            {
                pssAmount = pssAmount + PSSChild.RPPayerPSSeqNumContextCollection.Sum(c => c.PSS18.GetValueOrDefault());
            }
            //IF PSS.PSS18 NOT NULL
            if (PSSChildDocuments.Count() > 0 &&
                (!ParentDocument.TRT49.GetValueOrDefault().Equals(pssAmount)))
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432749",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross payment - Foreign Resident Withholding (excluding capital gains) is incorrect",
                    LongDescription = "The sum of gross payments with indicator 'F' in the Payment Summary schedule must be equal to total gross payment subject to foreign resident withholding (excluding capital gains) non-primary production on the main return form.",
                    Location = "/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432051"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT49",
                            Value = ParentDocument.TRT49.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432088
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432088
        /// Error Message: Tax withheld where Australian Business Number not quoted must equal sum of tax withheld where Australian Business Number not quoted amounts on Payment Summary schedule, where Payment Summary schedule is present.
        /// Rule intent: Validates - if TRT73 > 0 AND (Schedule PSS is null
        ///								OR TRT73 is not equal the sum of PSS23 multiple entries for schedule PSS)
        /// </summary>
        protected void VRATOTRT432088(List<ProcessMessageDocument> response)
        {
            //IF PSS23 IS NOT NULL
            decimal pssAmount = decimal.Zero;
            foreach (CodeGenerationPSS.PSS2018 PSSChild in PSSChildDocuments)
            {
                pssAmount = pssAmount + PSSChild.RPPayerPSSeqNumContextCollection.Sum(c => c.PSS23.GetValueOrDefault());
            }
            if (ParentDocument.TRT73.GetValueOrDefault() > decimal.Zero &&
                //If SchedulePSS = null or
                (PSSChildDocuments.Count() == 0 ||
                //	if SchedulePSS.ABNNotQuotedAmount multiple !=TRT73
                (!ParentDocument.TRT73.GetValueOrDefault().Equals(pssAmount))))
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430183",  //Same as GEN
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Payment Summary schedule must include Tax withheld where ABN not quoted amount",
                    LongDescription = "If an amount greater than zero has been entered at Tax withheld from payments where ABN no quoted, then a Payment Summary schedule must be present and it must include the same total amount of Tax withheld from payments where ABN no quoted",
                    Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldWhereABNNotQuoted.Amount" + "[@contextRef='" + ParentDocument.RPJAUSId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432088"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT73",
                            Value = ParentDocument.TRT73.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432115
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432115
        /// Error Message: If Rental property (Schedule RS) is present and gross rent and rental deduction amounts are not present, all of the following fields -Gross rent, Rental deductions â€“ Interest expenses, Rental deductions â€“ Capital works, and Rental deductions â€“ Other expenses - must be present with at least one entry greater than zero.
        ///VRATOTRT432115
        /// Rule intent: Validates - If RS IS NOT NULL and TRT89 = Null and TRT90 = null or zero and TRT91 = null or zero and TRT92= null or zero then Value of TRT89 >0 or TRT90 > 0 or TRT91 > 0 or TRT92 > 0 or value of TRT89 , TRT90, TRT91and TRT92 are not Null
        /// </summary>
        protected void VRATOTRT432115(List<ProcessMessageDocument> response)
        {
            //IF RS IS NOT NULL
            //AND TRT89 IS NULL
            //AND TRT90 IS NULL
            //AND TRT91 IS NULL
            //AND TRT92 IS NULL
            if (RSChildDocuments.Count() > 0 && !ParentDocument.TRT89.HasValue &&
                (!ParentDocument.TRT90.HasValue || ParentDocument.TRT90.GetValueOrDefault().Equals(decimal.Zero)) &&
                (!ParentDocument.TRT91.HasValue || ParentDocument.TRT91.GetValueOrDefault().Equals(decimal.Zero)) &&
                (!ParentDocument.TRT92.HasValue || ParentDocument.TRT92.GetValueOrDefault().Equals(decimal.Zero)))
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430082",  //Same as GEN
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross rent and Rental deduction amounts must be present",
                    LongDescription = "If a Rental property schedule is present, Gross rent or rental deductions must be present",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432115"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT89",
                            Value = ParentDocument.TRT89.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT90",
                            Value = ParentDocument.TRT90.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT91",
                            Value = ParentDocument.TRT91.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT92",
                            Value = ParentDocument.TRT92.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432116
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432116
        /// Error Message: If Rental property (Schedule RS) is present then the â€“Gross rent on the main return form must equal the sum of all of the Gross rent (Schedule RS Item 5a) amounts entered on the Rental property schedule(s), where Rental property (Schedule RS) is present.
        /// Rule intent: Validates If Schedule RS is present then Gross rent on the main return must equal the total of all the Gross rent (RS38 + RS39) entered on the Rental property schedule(s).
        /// </summary>
        protected void VRATOTRT432116(List<ProcessMessageDocument> response)
        {
            // Gross rent is RS38 plus RS39 for each RS, added up across schedules. For example,
            // (1000 + 200) + (500 + 0) gives 1700, which must equal TRT89.
            decimal pssTotalAmount = decimal.Zero;
            foreach (CodeGenerationRS.RS2018 RSChild in RSChildDocuments)
            {
                pssTotalAmount = pssTotalAmount +
                    (RSChild.RS38.GetValueOrDefault() + RSChild.RS39.GetValueOrDefault());
            }

            //if RS is not null
            if (RSChildDocuments.Count() > 0 && !ParentDocument.TRT89.GetValueOrDefault().Equals(pssTotalAmount))
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430083",  //Same as GEN
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross rent must equal the total Gross rent in the Rental Schedules",
                    LongDescription = "The Gross rent amount in the main form must equal the total Gross rent present in all Rental property schedules",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432116"
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432117
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432117
        /// Error Message: If Rental property (Schedule RS) is present then the â€“ Net rent (Gross rent minus deductions) on the main form must equal the sum of all the Net rent (Schedule RS Item 11a) amounts entered on the Rental property schedule(s) present.
        ///VRATOTRT432117
        /// Rule intent: Validates if Schedule RS is present then the
        ///Net rent (TRT89 - TRT90 - TRT91 - TRT92) on the main form must equal the sum of RS59 on the Rental property schedule(s)
        /// </summary>
        protected void VRATOTRT432117(List<ProcessMessageDocument> response)
        {
            // The net rent on the return is TRT89 - TRT90 - TRT91 - TRT92, with nulls as zero. For
            // example, 1700 - 300 - 100 - 400 gives 900, which must equal the summed RS59.
            decimal pssTotalAmount = decimal.Zero;
            foreach (CodeGenerationRS.RS2018 RSChild in RSChildDocuments)
            {
                pssTotalAmount = pssTotalAmount +
                    (RSChild.RS59.GetValueOrDefault());
            }

            //if RS is not null
            if (RSChildDocuments.Count() > 0
                && (ParentDocument.TRT89.GetValueOrDefault() - ParentDocument.TRT90.GetValueOrDefault() - ParentDocument.TRT91.GetValueOrDefault() - ParentDocument.TRT92.GetValueOrDefault()) != pssTotalAmount)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430084",  //Same as GEN
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Net rent must equal the total net rent in the Rental Schedules",
                    LongDescription = "The net rent amount in the main form (Gross rent minus rental deduction amounts) must equal the total Net rent present in all Rental property schedules",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432117"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT89",
                            Value = ParentDocument.TRT89.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT90",
                            Value = ParentDocument.TRT90.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT91",
                            Value = ParentDocument.TRT91.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT92",
                            Value = ParentDocument.TRT92.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432120
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432120
        /// Error Message: If Rental deductions - Interest expenses, or Capital works deductions, or Other expenses are present, then a Rental property (Schedule RS) must be present.
        /// Rule intent: Validates - if Schedule RS is null and TRT89 IS NOT NULL OR TRT90> 0 OR TRT91> 0 OR TRT92> 0
        /// </summary>
        protected void VRATOTRT432120(List<ProcessMessageDocument> response)
        {
            // A TRT89 of 0 still demands an RS, because HasValue is tested. The deductions need a
            // value above zero, and a null one compares false.
            if ((RSChildDocuments.Count() == 0) &&
                (ParentDocument.TRT89.HasValue ||
                ParentDocument.TRT90 > decimal.Zero || ParentDocument.TRT91 > decimal.Zero || ParentDocument.TRT92 > decimal.Zero))
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430081",  //Same as GEN
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Rental schedule must be present",
                    LongDescription = "If there is a positive amount at Gross rent or at any Rental deductions item, then a Rental property schedule must be submitted for each rental property",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432120"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT89",
                            Value = ParentDocument.TRT89.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT90",
                            Value = ParentDocument.TRT90.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT91",
                            Value = ParentDocument.TRT91.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT92",
                            Value = ParentDocument.TRT92.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432122
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432122
        /// Error Message: If Rental property (Schedule RS) is present; then the sum of all of the Interest deductions (Schedule RS â€“ Item 8a) must equal â€“ Interest deductions on the main return form must equal the total of all of the Interest deductions (Schedule RS Item 8a) amounts entered on the Rental property schedule(s), where Rental property (Schedule RS) is present.
        /// Rule intent: Validates - if RS is not null then Interest deductions on the main return form must equal the total Interest deductions present in all the rental schedules
        /// </summary>
        protected void VRATOTRT432122(List<ProcessMessageDocument> response)
        {
            // This sums RS48 across all RS; a null TRT90 counts as zero when compared.
            decimal pssTotalAmount = decimal.Zero;
            foreach (CodeGenerationRS.RS2018 RSChild in RSChildDocuments)
            {
                pssTotalAmount = pssTotalAmount + (RSChild.RS48.GetValueOrDefault());
            }

            //if RS IS NOT NULL                
            if (RSChildDocuments.Count() > 0
                && (!ParentDocument.TRT90.GetValueOrDefault().Equals(pssTotalAmount)))
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430086",  //Same as GEN
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Rental Interest deductions must equal the total Interest deductions in the Rental Schedules",
                    LongDescription = "The Interest deductions amount in the main form must equal the total of all Interest deductions in the Rental property schedules",
                    Location = "/xbrli:xbrl/tns:Expense.Interest.Amount" + "[@contextRef='" + ParentDocument.RPJAUSId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432122"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT90",
                            Value = ParentDocument.TRT90.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432124
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432124
        /// Error Message: If Rental property (Schedule RS) is present; then the sum of all of the Capital works deductions (Schedule RS â€“ Item 14a) must equal â€“ Capital works deductions on the main return form must equal the total of all of the Capital works deductions (Schedule RS Item 14a) amounts entered on the Rental property schedule(s), where Rental property (Schedule RS) is present.
        /// Rule intent: Valdiates - if RS is not null then Capital works deductions on the main return form must equal the total Capital works deductions present in all the rental schedules
        /// </summary>
        protected void VRATOTRT432124(List<ProcessMessageDocument> response)
        {
            // This sums RS54 across all RS; a null TRT91 counts as zero when compared.
            decimal pssTotalAmount = decimal.Zero;
            foreach (CodeGenerationRS.RS2018 RSChild in RSChildDocuments)
            {
                pssTotalAmount = pssTotalAmount + (RSChild.RS54.GetValueOrDefault());
            }

            //if RS IS NOT NULL
            if (RSChildDocuments.Count() > 0 &&
                (!ParentDocument.TRT91.GetValueOrDefault().Equals(pssTotalAmount)))
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430088",  //Same as GEN
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Capital works deductions must equal the total Capital works deductions in the Rental Schedules",
                    LongDescription = "The Capital works deductions amount in the main form must equal the total of all Capital works deductions in the Rental property schedules",
                    Location = "/xbrli:xbrl/tns:Expense.CapitalWorksDeduction.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432124"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT91",
                            Value = ParentDocument.TRT91.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432126
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432126
        /// Error Message: If Rental property (Schedule RS) is present; then the sum of the Other deductions (Schedule RS â€“Items 6a, 7a, 9First Year Depreciationa, 9Other Depreciationa, 10a, 11cPropertyManagement, 12a, 13a, 17a, 18a, 19a, 20a, 21a, 22a, 24Inlcome1, 25a, 26a, 27a)  must equal â€“ Rental deductions â€“Other expenses on the main return form must equal the total of all of the Other deductions (Schedule RS â€“Items 6a, 7a, 9First Year Depreciationa, 9Other Depreciationa, 10a, 11cPropertyManagement, 12a, 13a, 17a, 18a, 19a, 20a, 21a, 22a, 24Inlcome1, 25a, 26a, 27a) amounts entered on the Rental property schedule(s), where Rental property (Schedule RS) is present.
        ///Rule intent: Validates is RS is not NULL then  Other expenses on the main return form must equal the total of all RS06a +RS07a+RS09a+RS10a+RS11c1+RS12a+RS13a
        ///+RS17a+RS18a+RS19a+RS20a+RS21a+RS22a+RS24c+RS25a+RS26a+RS27a
        /// </summary>
        protected void VRATOTRT432126(List<ProcessMessageDocument> response)
        {
            // Other deductions are every RS40 to RS58 except RS48 (interest) and RS54 (capital
            // works), which 432122 and 432124 check against TRT90 and TRT91.
            decimal pssTotalAmount = decimal.Zero;
            foreach (CodeGenerationRS.RS2018 RSChild in RSChildDocuments)
            {
                pssTotalAmount = pssTotalAmount +
                    (RSChild.RS40.GetValueOrDefault() + RSChild.RS41.GetValueOrDefault()
                     + RSChild.RS42.GetValueOrDefault() + RSChild.RS43.GetValueOrDefault()
                     + RSChild.RS44.GetValueOrDefault() + RSChild.RS45.GetValueOrDefault()
                     + RSChild.RS46.GetValueOrDefault() + RSChild.RS47.GetValueOrDefault()
                     + RSChild.RS49.GetValueOrDefault() + RSChild.RS50.GetValueOrDefault()
                     + RSChild.RS51.GetValueOrDefault() + RSChild.RS52.GetValueOrDefault()
                     + RSChild.RS53.GetValueOrDefault() + RSChild.RS55.GetValueOrDefault()
                     + RSChild.RS56.GetValueOrDefault() + RSChild.RS57.GetValueOrDefault()
                     + RSChild.RS58.GetValueOrDefault());
            }

            if (RSChildDocuments.Count() > 0
                && (!ParentDocument.TRT92.GetValueOrDefault().Equals(pssTotalAmount)))
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430090",  //Same as GEN
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Other rental deductions must equal the total other deductions in the Rental Schedules",
                    LongDescription = "The Other rental deductions amount in the main form must equal the total of all rental expenses in the Rental property, excluding Interest deductions and Capital works deductions",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.RentalIncomeDeductionsOtherThanInterestAndCapitalWorks.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432126"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT92",
                            Value = ParentDocument.TRT92.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.438002
        /// Proposed Error Code: CMN.PRIBEZA.GEN.438002
        /// Error Message: The answer to the question 'Did the entity have either a direct or indirect interest in a foreign trust, controlled foreign company or transferor trust?' is 'Yes', and no International Dealings Schedule is attached.
        ///VRATOTRT438002
        /// Rule intent: Validates - If TRT138 = TRUE then TRT:IDS IS NOT NULL
        /// </summary>
        protected void VRATOGEN438002(List<ProcessMessageDocument> response)
        {
            // A null TRT138 counts as No.
            if (ParentDocument.TRT138.GetValueOrDefault() && IDSChildDocuments.Count() == 0)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438002",  //Same as GEN
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule is not attached",
                    LongDescription = "The answer to the question 'Did the entity have either a direct or indirect interest in a foreign trust, controlled foreign company or transferor trust?' is 'Yes', and no International Dealings Schedule is attached.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.438002"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT138",
                            Value = ParentDocument.TRT138.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432646
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432646
        /// Error Message: Attributed foreign income incorrect
        /// Rule intent: Validates - total of IDS191 (ListedCountryAttributedIncome), IDS192 (UnlistedCountryControlledForeignCompanyAttributedIncome) and IDS193 (TransferorTrustAttributedIncome) for schedule IDS is not less than or equal to 'TRT134 (Listed country) + TRT136 (Unlisted country)'
        /// </summary>
        protected void VRATOTRT432646(List<ProcessMessageDocument> response)
        {
            // IDS191 + IDS192 + IDS193 are added across all IDS. With no IDS the sum is 0 and can
            // never exceed the return's amounts, so the rule needs no presence check.
            decimal idsAmount = decimal.Zero;
            foreach (CodeGenerationIDS.IDS2020 IDSChild in IDSChildDocuments)
            {
                idsAmount = idsAmount +
                    (IDSChild.IDS191.GetValueOrDefault() +
                        IDSChild.IDS192.GetValueOrDefault() +
                        IDSChild.IDS193.GetValueOrDefault());
            }
            if (idsAmount > ParentDocument.TRT134.GetValueOrDefault() + ParentDocument.TRT136.GetValueOrDefault())
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432714",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Attributed foreign income incorrect",
                    LongDescription = "The sum of amounts at attributable income of controlled foreign companies and controlled foreign trusts on the IDS should be equal to or less than the sum of amounts at Listed country and Unlisted country on the trust return form.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.Attributed.Amount" + "[@contextRef='" + ParentDocument.RPJFOREIGNCFCUCId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432646"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT134",
                            Value = ParentDocument.TRT134.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT136",
                            Value = ParentDocument.TRT136.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432017
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432017
        /// Error Message: If Family trust election/revocation (Item 13) is marked as 'Revocation' - then a Family trust election / revocation (Schedule FTER) schedule must be present.
        /// Rule intent: Validates - if TRT29 is either R or V then FTER is not NULL
        /// </summary>
        protected void VRATOTRT432017(List<ProcessMessageDocument> response)
        {
            // The code must be exactly "R" or "V", with case kept, so a lowercase "r" does not
            // require an FTER.
            if (!string.IsNullOrWhiteSpace(ParentDocument.TRT29)
                && Regex.IsMatch(ParentDocument.TRT29, @"^(R|V)$")
                && FTERChildDocuments.Count() == 0)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.432017",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Family trust election or revocation schedule must be present",
                    Location = "/xbrli:xbrl/tns:Elections.FamilyTrustElectionRevocation.Code",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432017"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT29",
                            Value = ParentDocument.TRT29
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432020
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432020
        /// Error Message: If Interposed entity election - Election/revocation code in Item 14, is marked as 'Revocation' then an 'Interposed entity election' (Schedule IEE) must be present (attached).
        /// Rule intent: Validates - if TRT31 equals R then IEE is not null
        /// </summary>
        protected void VRATOTRT432020(List<ProcessMessageDocument> response)
        {
            // TRT31 is upper-cased first, so "r" and "R" both require an IEE, unlike the exact
            // match used for TRT29 above.
            if (!string.IsNullOrWhiteSpace(ParentDocument.TRT31)
                && ParentDocument.TRT31.ToUpper().Equals("R")
                && IEEChildDocuments.Count() == 0)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430180",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "If the Interposed Entity Election revocation code is present, an IEE schedule must be present",
                    Location = "/xbrli:xbrl/tns:Elections.InterposedEntityElectionRevocation.Code",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432020"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT31",
                            Value = ParentDocument.TRT31
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432011
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432011
        /// Error Message: Year of revocation must be the same as the year of the return
        /// Rule intent: Validates - if TRT1 is not NULL and any IEE116 is equal to R then TRT1 is equal to IEE82
        /// </summary>
        protected void VRATOTRT432011(List<ProcessMessageDocument> response)
        {
            bool hasRSerial = false;
            int iee82 = 0;
            foreach (CodeGenerationIEE.IEE2018 IEEChild in IEEChildDocuments)
            {
                // The match is case-sensitive, so only an exact "R" counts.
                if (!string.IsNullOrWhiteSpace(IEEChild.IEE116) && IEEChild.IEE116.Equals("R"))
                {
                    hasRSerial = true;
                }
                // iee82 is overwritten on every pass, so the year compared below comes from the
                // last IEE schedule. The R flag, by contrast, is set if any schedule has it.
                iee82 = IEEChild.IEE82.GetValueOrDefault();
            }

            // TRT1 is compared through object Equals against an int. This works only when the
            // boxed types match, so a TRT1 of another numeric type never equals iee82.
            if (ParentDocument.TRT1 != null && IEEChildDocuments.Count() > 0 && hasRSerial 
                && (!ParentDocument.TRT1.Equals(iee82)))
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430176",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Year of revocation must be the same as the year of the return",
                    LongDescription = "The income year for which the details of the Interposed Entity Election are being revoked must equal the income year of the main return being lodged.",
                    Location = "/xbrli:xbrl/tns:Report.TargetFinancial.Year",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432011"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT1",
                            Value = ParentDocument.TRT1.ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432019
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432019
        /// Error Message: IEE specified income year must be present
        /// Rule intent: Validates - if TRT30 is NULL and IEE is not NULL then error
        /// </summary>
        protected void VRATOTRT432019(List<ProcessMessageDocument> response)
        {
            // The rule tests only presence; any TRT30 value, zero included, passes.
            if (ParentDocument.TRT30 == null	// mandatory in form level
                    && IEEChildDocuments.Count() > 0)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430178",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "IEE specified income year must be present",
                    LongDescription = "If an IEE schedule is present, the Interposed entity election status - Specified income year must be present",
                    Location = "/xbrli:xbrl/tns:Elections.InterposedEntityElectionStatus.Year",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432019"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT30",
                            Value = ParentDocument.TRT30.GetValueOrDefault().ToString()
                        }
                    }
                });
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.430008
        /// Proposed Error Code: CMN.PRIBEZA.GEN.430008
        /// Error Message: The Family Trust TFN on the IEE must not be the same as the main entity TFN.
        ///VRATOGEN430008
        /// Rule intent: Validates - if IEE is not null and any IEE50 = TFN of the reporting party
        /// </summary>
        protected void VRATOGEN430008(List<ProcessMessageDocument> response)
        {
            bool isEEISelf = false;
            foreach (CodeGenerationIEE.IEE2018 IEEChild in IEEChildDocuments)
            {
                // The comparison is ordinal and exact, so a TFN that differs only in spacing is
                // not treated as the same.
                if (!string.IsNullOrWhiteSpace(IEEChild.IEE50) && IEEChild.IEE50.Equals(ParentDocument.RPIdentifierTFN))
                {
                    isEEISelf = true;
                }
            }
            if (IEEChildDocuments.Count() > 0 && isEEISelf)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430008",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The Family Trust TFN on the IEE must not be the same as the main entity TFN",
                    LongDescription = "An Entity cannot interpose itself; therefore the family trust tax file number quoted in Interposed Entity Election cannot be the same as the tax file number of the entity making the election",
                    Location = "/xbrli:xbrl/xbrli:context",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.430008"
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432647
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432647
        /// Error Message: Attributed foreign income incorrect
        /// Rule intent: Validates - schedule IDS IDS188 (AssessableIncomeUnderS456ITAA1997) multiple is not less than or equal to TRT134 (Listed country)
        /// </summary>
        protected void VRATOTRT432647(List<ProcessMessageDocument> response)
        {
            bool amtExists = false;
            foreach (CodeGenerationIDS.IDS2020 IDSChild in IDSChildDocuments)
            {
                //if IDS188 (AssessableIncomeUnderS456ITAA1997) multiple != null
                //    If IDS188 (AssessableIncomeUnderS456ITAA1997) multiple > TRT134 (listed country)
                if (ParentDocument.TRT134.GetValueOrDefault() > decimal.Zero && 
                    IDSChild.IDS188.GetValueOrDefault() > ParentDocument.TRT134.GetValueOrDefault())
                {
                    amtExists = true;
                }
            }

            if (IDSChildDocuments.Count() > 0 && amtExists)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432647",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Attributed foreign income incorrect",
                    LongDescription = "Assessable income of controlled foreign companies and controlled foreign trusts under section 456 for Listed countries (Question 22 Label A) on the IDS should be equal to or less than Attributed foreign income - Listed country on the trust return.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.Attributed.Amount" + "[@contextRef='" + ParentDocument.RPJFOREIGNCFCLCId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432647"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT134",
                            Value = ParentDocument.TRT134.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432650
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432650
        /// Error Message: Interest expenses required
        /// Rule intent: Validates - IDS207 (NonassessableIncomeDebtDeductionsBefore1July2010Amount) for schedule IDS greater than zero and (TRT470 (Total interest expenses) is equal 0 and TRT182 (Interest Expenses overseas) is equal 0 and TRT129 (Other deductions) is equal 0)
        /// </summary>
        protected void VRATOTRT432650(List<ProcessMessageDocument> response)
        {
            decimal idsTotalAmount = decimal.Zero;
            foreach (CodeGenerationIDS.IDS2020 IDSChild in IDSChildDocuments)
            {
                // This assignment replaces rather than adds, so only the last IDS schedule's
                // IDS207 is tested. With two schedules holding 500 and 0, the total is 0 and no
                // message is raised.
                idsTotalAmount = IDSChild.IDS207.GetValueOrDefault();
            }
            // A null OtherDeductionsCollection counts as no other deductions. Otherwise one TRT129
            // entry of zero, or a missing one, is enough to satisfy this part, even when other
            // entries are positive.
            if (
                     //IF TRT470= 0 And TRT182= 0 
                     (ParentDocument.TRT470.GetValueOrDefault().Equals(decimal.Zero) 
                     && ParentDocument.TRT182.GetValueOrDefault().Equals(decimal.Zero) 
                     && (ParentDocument.OtherDeductionsCollection == null 
                        || (ParentDocument.OtherDeductionsCollection != null 
                        && ParentDocument.OtherDeductionsCollection.Any(c => c.TRT129.GetValueOrDefault().Equals(decimal.Zero))))) 
                    &&
                    //IDS207 > 0 
                    (idsTotalAmount > decimal.Zero)
                    )
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432650",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Interest expenses required",
                    LongDescription = "If Debt deductions in earning non-assessable foreign income claimed under s25-90 has been completed on the IDS then Total interest expenses or Other deductions or Interest expenses overseas must be greater than zero on trust return form.",
                    Location = "/xbrli:xbrl/tns:Expense.Operating.Interest.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432650"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT470",
                            Value = ParentDocument.TRT470.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT182",
                            Value = ParentDocument.TRT182.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT129",
                            Value = ParentDocument.OtherDeductionsCollection != null ? ParentDocument.OtherDeductionsCollection.Select(c => c.TRT129.GetValueOrDefault()).ToString() : "null"
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432651
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432651
        /// Error Message: Gross other assessable foreign source income required
        /// Rule intent: Validates - IDS219 (AmountShareNetIncomeDistributionProfit) for schedule IDS greater than 0 and TRT140 (Gross other assessable foreign source income) is Null
        /// </summary>
        protected void VRATOTRT432651(List<ProcessMessageDocument> response)
        {
            decimal idsTotalAmount = decimal.Zero;
            foreach (CodeGenerationIDS.IDS2020 IDSChild in IDSChildDocuments)
            {
                // Each pass overwrites the amount, so only the last IDS schedule's IDS219 decides
                // the rule.
                idsTotalAmount = IDSChild.IDS219.GetValueOrDefault();
            }
            if (IDSChildDocuments.Count() > 0 
                && !ParentDocument.TRT140.HasValue && idsTotalAmount > decimal.Zero)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432651",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross other assessable foreign source income required",
                    LongDescription = "If Total amount of your share of net income/distribution of profit (Question 29 Label C) has been completed on the IDS then the Gross Other assessable foreign source income (Item 23 Label B) must be completed on the trust return form.",
                    Location = "/xbrli:xbrl/tns:Income.Other.Amount" + "[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432651"
                        },
                        new ProcessMessageParameter{
                            Name = "TRT140",
                            Value = ParentDocument.TRT140.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432652
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432652
        /// Error Message: Check response to CGT event question
        /// Rule intent: Validates - IDS208 (DidYouHaveACGTEventConcerningMyInterestInControlledForeignCompany) for schedule IDS equal to 'TRUE' and TRT131 (Did you have a capital gains tax (CGT) event during the year) is not 'TRUE'
        /// </summary>
        protected void VRATOTRT432652(List<ProcessMessageDocument> response)
        {
            bool didYouHaveACGTEventConcerningMyInterestInControlledForeignCompany = false;
            foreach (CodeGenerationIDS.IDS2020 IDSChild in IDSChildDocuments)
            {
                // Each pass overwrites the flag, so only the last IDS schedule's IDS208 answer
                // counts.
                didYouHaveACGTEventConcerningMyInterestInControlledForeignCompany = IDSChild.IDS208.GetValueOrDefault();
            }
            if (IDSChildDocuments.Count() > 0 
                && !ParentDocument.TRT131.GetValueOrDefault() 
                && didYouHaveACGTEventConcerningMyInterestInControlledForeignCompany)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432652",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Check response to CGT event question",
                    LongDescription = "If there is a 'True' response to 'Did you have any capital gains tax (CGT) events in relation to your interest in a foreign company?' On the IDS then a 'True' response is required at 'Did you have a CGT event during the year?' on the trust return.",
                    Location = "/xbrli:xbrl/tns:CapitalGainsTax.Event.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432652"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT131",
                            Value = ParentDocument.TRT131.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432653
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432653
        /// Error Message: Net capital gain required
        /// Rule intent: Validates - IDS209 (Capital gain amounts) from schedule IDS greater than 0 and TRT133 (Net capital gain) is Null
        /// </summary>
        protected void VRATOTRT432653(List<ProcessMessageDocument> response)
        {
            decimal IDSTotalAmount = decimal.Zero;
            foreach (CodeGenerationIDS.IDS2020 IDSChild in IDSChildDocuments)
            {
                // Each pass overwrites the amount, so only the last IDS schedule's IDS209 is
                // compared.
                IDSTotalAmount = IDSChild.IDS209.GetValueOrDefault();
            }
            if (IDSChildDocuments.Count() > 0 
                && !ParentDocument.TRT133.HasValue
                && IDSTotalAmount > decimal.Zero)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432653",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Net capital gain required",
                    LongDescription = "If Capital gain amounts has been completed on the IDS then Net capital gain must be completed on the trust return.",
                    Location = "/xbrli:xbrl/tns:Income.CapitalGainsNet.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432653"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT133",
                            Value = ParentDocument.TRT133.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432655
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432655
        /// Error Message: Royalty expenses overseas required
        /// Rule intent: Validates - IDS22 (RoyaltyDeductions) for schedule IDS greater than 0 and (TRT183 (Royalty Expenses Overseas) is equal to 0 or equal to null)
        /// </summary>
        protected void VRATOTRT432655(List<ProcessMessageDocument> response)
        {
            decimal IDSTotalAmount = decimal.Zero;
            foreach (CodeGenerationIDS.IDS2020 IDSChild in IDSChildDocuments)
            {
                // Each pass overwrites the amount, so only the last IDS schedule's IDS22 is tested
                // against zero.
                IDSTotalAmount = IDSChild.IDS22.GetValueOrDefault();
            }
            // Here null and zero are treated alike, so either one with a positive IDS22 fires.
            if (IDSChildDocuments.Count() > 0 
                    && (ParentDocument.TRT183.GetValueOrDefault().Equals(decimal.Zero)
                        || ParentDocument.TRT183.HasValue == false)
                    && IDSTotalAmount > decimal.Zero)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432655",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Royalty expenses overseas required",
                    LongDescription = "If a Royalties deduction amount (Question 6a Label C) has been completed on the IDS then Royalty expenses overseas (BPI Label R) must be greater than zero on the partnership or trust return form.",
                    Location = "/xbrli:xbrl/tns:Expense.Royalties.Amount[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432655"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT183",
                            Value = ParentDocument.TRT183.GetValueOrDefault().ToString()
                        }
                    }
                });

            }

        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432648
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432648
        /// Error Message: Number of controlled foreign companies or trusts required
        /// Rule intent: Validates - TRT134 (Listed country) or TRT136 (Unlisted country) is greater than 0 and IDS185 (ListedCountryNumber) Null and IDS186 (UnlistedCountryNumber) Null and IDS187 (TransferorTrustNumber) Null
        /// </summary>
        protected void VRATOTRT432648(List<ProcessMessageDocument> response)
        {
            bool number = false;
            foreach (CodeGenerationIDS.IDS2020 IDSChild in IDSChildDocuments)
            {
                // Only the last IDS schedule's answer survives the loop, so the flag is true when
                // that schedule has IDS185, IDS186 and IDS187 all null, whatever earlier schedules
                // held.
                number = (IDSChild.IDS185 == null && IDSChild.IDS186 == null && IDSChild.IDS187 == null);
            }
            if (IDSChildDocuments.Count() > 0
                    && (ParentDocument.TRT134 > decimal.Zero || ParentDocument.TRT136 > decimal.Zero) &&
                    number )
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432756",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Number of controlled foreign companies or trusts required",
                    LongDescription = "Listed country, Unlisted country or Transferor trust (Item 8 Labels B, U or V) has been completed on the trust return form and the number of controlled foreign companies or trusts (Question 21) on the IDS has not been shown. Show zero at Question 21 Labels B, C or D on the IDS if at the end of your income year you no longer held an interest in CFCs or CFTs.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.Attributed.Amount" + "[@contextRef='" + ParentDocument.RPJFOREIGNCFCLCId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432648"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT134",
                            Value = ParentDocument.TRT134.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT136",
                            Value = ParentDocument.TRT136.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432656
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432656
        /// Error Message: Royalties deductions incorrect
        /// Rule intent: Validates - If IDS is present and TRT183 (Royalty Expenses Overseas) is greater than 0 and TRT183 is less than IDS22 (RoyaltyDeductions)
        /// </summary>
        protected void VRATOTRT432656(List<ProcessMessageDocument> response)
        {
            decimal totalIDS22 = decimal.Zero;
            foreach (CodeGenerationIDS.IDS2020 IDSChild in IDSChildDocuments)
            {
                // Despite its name, totalIDS22 holds only the last IDS schedule's IDS22, because
                // each pass overwrites it.
                totalIDS22 = IDSChild.IDS22.GetValueOrDefault();
            }
            if (IDSChildDocuments.Count() > 0 
                    && ParentDocument.TRT183.GetValueOrDefault() > decimal.Zero 
                    && ParentDocument.TRT183.GetValueOrDefault() < totalIDS22)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432656",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Royalties deductions incorrect",
                    LongDescription = "If Royalties deductions has been completed on the IDS then it must be less than or equal to Royalty expenses overseas on the trust return form",
                    Location = "/xbrli:xbrl/tns:Expense.Royalties.Amount[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432656"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT183",
                            Value = ParentDocument.TRT183.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        //<summary>
        //VR.PRIBEZA.TRT.432720
        //Proposed Error Code: CMN.PRIBEZA.TRT.432720
        //Error Message: If you have shown TOFA gain or loss amounts on your trust return, you must select True at the question concerning TOFA on your IDS.
        //VRATOTRT432720
        //Rule intent: Validates if TRT356 is greater than 0 OR TRT357 is greater than 0 and there is an IDS Form and 'IDS177' (TOFA RULES) is not equal to TRUE.
        //</summary>
        protected void VRATOTRT432720(List<ProcessMessageDocument> response)
        {
            bool tofa = false;
            foreach (CodeGenerationIDS.IDS2020 IDSChild in IDSChildDocuments)
            {
                // Each pass overwrites the flag, so only the last IDS schedule's IDS177 decides.
                // With no IDS at all the flag stays false, but the Count check below stops the
                // rule from firing.
                tofa = IDSChild.IDS177.GetValueOrDefault();
            }
            if ((ParentDocument.TRT356.GetValueOrDefault() > decimal.Zero || ParentDocument.TRT357.GetValueOrDefault() > decimal.Zero) && 
                    IDSChildDocuments.Count() > 0 && tofa == false)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432762",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Response to TOFA gains or losses is required",
                    LongDescription = "If there is an amount at either 'Total TOFA gains' or 'Total TOFA Losses' that indicates you made a gain or loss from a financial arrangement subject to the TOFA rules, then there must be a 'True' response to 'Are you subject to the Taxation of Financial Arrangements rules contained in Division 230 of the ITAA 1997?' on the IDS.",
                    Location = "/xbrli:xbrl/tns:Income.GainsTotal.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432720"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT356",
                            Value = ParentDocument.TRT356.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT357",
                            Value = ParentDocument.TRT357.GetValueOrDefault().ToString()
                        }

                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.438017
        /// Proposed Error Code: CMN.PRIBEZA.GEN.438017
        /// Error Message: International Dealings Schedule not attached
        /// VRATOGEN.438017
        /// Rule intent: Validates - If TRT449 is equal to True, then an IDS Form is required
        /// </summary>
        protected void VRATOGEN438017(List<ProcessMessageDocument> response)
        {
            // A null TRT449 compares false here.
            if (ParentDocument.TRT449 == true 
                && IDSChildDocuments.Count() == 0)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438017",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "If the thin capitalisation rules apply  then International Dealings Schedule must be attached",
                    Location = "/xbrli:xbrl/tns:Liabilities.ThinCapitalisation.ProvisionsApplied.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.438017"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT449",
                            Value = ParentDocument.TRT449.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }
        
        /// <summary>
        /// VR.PRIBEZA.TRT.432675
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432675
        /// Error Message: International Dealings Schedule not attached
        /// VRATOTRT432675
        /// Rule intent: Validates if TRT182 IS > 0 and IDS IS NULL
        /// </summary>
        protected void VRATOTRT432675(List<ProcessMessageDocument> response)
        {
            // A null TRT182 compares false in the lifted comparison.
            if (ParentDocument.TRT182 > decimal.Zero 
                && IDSChildDocuments.Count() == 0)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432675",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "An 'International dealings schedule' (IDS) is not attached when a value greater than zero is present at label Interest expenses overseas",
                    Location = "/xbrli:xbrl/tns:Expense.Interest.Amount" + "[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432675"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT182",
                            Value = ParentDocument.TRT182.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432676
        /// Proposed Error Code: CMN.PRIBEZA.TRT.432676
        /// Error Message: International Dealings Schedule not attached
        /// VRATOTRT432676
        /// Rule intent: Validates if TRT183 is > 0 and IDS is null
        /// </summary>
        protected void VRATOTRT432676(List<ProcessMessageDocument> response)
        {
            // A null TRT183 compares false in the lifted comparison.
            if (ParentDocument.TRT183 > decimal.Zero 
                && IDSChildDocuments.Count() == 0)
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432676",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "An 'International dealings schedule' (IDS) is not attached when a value greater than zero is present at label Royalty expenses overseas",
                    Location = "/xbrli:xbrl/tns:Expense.Royalties.Amount" + "[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432676"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT183",
                            Value = ParentDocument.TRT183.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432707
        /// Proposed Error Code: CMN.PRIBEZA.GEN.432707
        /// Error Message: International Dealings Schedule is not required
        /// VRATOTRT432707
        /// Rule intent: Validates - If TRT138 = No, and TRT148 = No, and TRT449 = No, and TRT182 = 0, and TRT183 = 0 and IDS is not null then the message is flagged 
        /// </summary>
        protected void VRATOTRT432707(List<ProcessMessageDocument> response)
        {
            if (!ParentDocument.TRT138.GetValueOrDefault()
                && !ParentDocument.TRT148.GetValueOrDefault()
                && !ParentDocument.TRT449.GetValueOrDefault()
                && (ParentDocument.TRT182.GetValueOrDefault().Equals(decimal.Zero))
                && (ParentDocument.TRT183.GetValueOrDefault().Equals(decimal.Zero)) 
                && IDSChildDocuments.Count() == 1)	//No IDS vs IDS in TRT
            {

                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438031",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule is not required",
                    LongDescription = "If there is a 'NO' response to the questions concerning whether the entity had either a direct or indirect interest in a foreign trust, controlled foreign company or transferor trust and whether the value of dealings with international related parties is greater than $2 million and whether the thin capitalisation provisions apply, and no amounts have been completed at Interest expenses overseas and Royalty expenses overseas, an International Dealings schedule must not be attached.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432707"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT138",
                            Value = ParentDocument.TRT138.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT148",
                            Value = ParentDocument.TRT148.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT449",
                            Value = ParentDocument.TRT449.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT182",
                            Value = ParentDocument.TRT182.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT183",
                            Value = ParentDocument.TRT183.GetValueOrDefault().ToString()
                        }
                    }
                });

            }
        }

        //<summary>
        //VR.PRIBEZA.TRT.432797
        //Proposed Error Code: CMN.PRIBEZA.TRT.432797
        //Error Message: Significant Global Entity question on the International Dealings Schedule (IDS) form must not be 'TRUE'.
        //Validates if TRT487 (Small Business Question) is 'TRUE' and 1 IDS Schedule and IDS425 (Significant Global Entity Question) is 'TRUE' then error.
        //Only applicable to TRT21.
        //</summary>
        private void VRATOTRT432797(List<ProcessMessageDocument> response)
        {
            // With exactly one IDS, First() is safe here. The parameter below calls FirstOrDefault
            // on the same sequence, so it relies on this Count check already having passed.
            if (ParentDocument.TRT487.GetValueOrDefault() && IDSChildDocuments.Count() == 1  &&
                IDSChildDocuments.First().IDS425.GetValueOrDefault() == true)           
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432797",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Significant Global Entity question on the International Dealings Schedule (IDS) form must not be 'TRUE'.",
                    LongDescription = "If the entity has self-assessed as a Significant Global Entity (SGE), then 'Are you a small business entity, not a significant global entity and your international related party dealings do not exceed 50% of your current year aggregated turnover?' must not be 'TRUE' on the International Dealings Schedule (IDS) form.",
                    Location = "/xbrli:xbrl/tns:OrganisationDetails.SignificantGlobalEntityStatus.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432797"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT487",
                            Value = ParentDocument.TRT487.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "IDS425",
                            Value = IDSChildDocuments.FirstOrDefault().IDS425.GetValueOrDefault().ToString()
                        }

                    }
                });
            }
        }
        #endregion
    }

}
