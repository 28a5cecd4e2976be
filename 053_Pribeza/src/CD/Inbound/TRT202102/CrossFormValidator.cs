/*
 * Cross-checks a trust tax return against the schedules lodged with it and returns one error
 * message for each check that fails. The constructor splits the child documents into typed
 * sequences by document name, and ValidateCrossFormRules calls each rule method once in a fixed
 * order, handing all of them the same list to append to. Each rule reads the return's TRT fields
 * and, where needed, totals or picks values from one kind of schedule, then adds at most one
 * ProcessMessageDocument with a code, location and the values it tested. Rules never modify their
 * inputs, and absent amounts or flags count as zero or false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataContracts;
using VaTS;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
using Pribeza.EN.IntegrationServices.CodeGenerationFTER;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using Pribeza.EN.IntegrationServices.CodeGenerationLS;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
using Pribeza.EN.IntegrationServices.CodeGenerationRS;

namespace Pribeza.CD.Inbound.TRT202102
{
    /// <summary>
    /// Cross-checks one trust return against its schedules. All state is set once in the
    /// constructor through get-only properties, so an instance always works on the same inputs.
    /// Calling ValidateCrossFormRules again re-evaluates every rule from those inputs and returns a
    /// new list each time.
    /// </summary>
    class CrossFormValidator
    {

        /// <summary>
        /// The trust return whose TRT fields every rule reads. It is stored exactly as passed in,
        /// and every rule reads its fields directly. A null report therefore ends
        /// ValidateCrossFormRules with a NullReferenceException from the first rule instead of a
        /// validation message.
        /// </summary>
        private TRT2021 ParentDocument
        {
            get;
        }

        /// <summary>
        /// All attached schedules, of whatever type. This is never null after construction because
        /// a null argument is replaced with an empty collection. The typed sequences below are all
        /// views over this one collection.
        /// </summary>
        private VaTS.BusinessDocumentCollection ChildDocuments
        {
            get;
        }

        /// <summary>
        /// International dealings schedules. Like each typed sequence below, this is a deferred
        /// LINQ query, not a stored list: every Count(), foreach, First() or FirstOrDefault()
        /// re-runs the filter and the cast over ChildDocuments. Several rules read only the last
        /// IDS in enumeration order, so the order of the collection matters when more than one IDS
        /// is attached.
        /// </summary>
        private IEnumerable<IDS2021> IDSChildDocuments
        {
            get;
        }

        /// <summary>
        /// Losses schedules. Only their count is used, by the rules that require a losses schedule
        /// when large losses are reported.
        /// </summary>
        private IEnumerable<LS2017> LSChildDocuments
        {
            get;
        }

        /// <summary>
        /// Capital gains tax schedules. Only their count is read, by the net capital gain rule.
        /// </summary>
        private IEnumerable<CGTS2018> CGTSChildDocuments
        {
            get;
        }

        /// <summary>
        /// Payment summary schedules. The rules read their count and the per-context PSS18, PSS19
        /// and PSS23 amounts, summed across every schedule and every context entry.
        /// </summary>
        private IEnumerable<PSS2018> PSSChildDocuments
        {
            get;
        }

        /// <summary>
        /// Rental property schedules. The rental rules compare the return's rent and deduction
        /// figures with sums taken over every schedule in this sequence.
        /// </summary>
        private IEnumerable<RS2018> RSChildDocuments
        {
            get;
        }

        /// <summary>
        /// Family trust election or revocation schedules. Only whether any are present matters.
        /// </summary>
        private IEnumerable<FTER2021> FTERChildDocuments
        {
            get;
        }

        /// <summary>
        /// Interposed entity election schedules. The rules read their presence, the IEE116 and
        /// IEE50 text values, and the IEE82 year.
        /// </summary>
        private IEnumerable<IEE2021> IEEChildDocuments
        {
            get;
        }

        /// <summary>
        /// Stores the report and partitions the child collection by document name. Nothing is
        /// evaluated here: the filters and casts run later, each time a rule enumerates one of the
        /// typed sequences.
        /// </summary>
        public CrossFormValidator(TRT2021 report, BusinessDocumentCollection childDocuments)
        {
            ParentDocument = report;
            // A null collection becomes an empty one. Every typed sequence then yields nothing,
            // and the presence rules treat the return as having no schedules attached.
            ChildDocuments = childDocuments ?? new BusinessDocumentCollection();
            // Keeps entries whose DocumentName equals the enum member's name, compared as an
            // ordinal, case-sensitive string. The cast of ConsumedReport happens during
            // enumeration, not here. An entry named IDS whose report is some other type throws
            // InvalidCastException inside whichever rule first enumerates this sequence. A name
            // that matches no member, or differs only in case, leaves the entry out of every
            // sequence.
            IDSChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.IDS.ToString()))
                    .Select(p => (IDS2021)p.ConsumedReport);
            // Same filter-and-cast pattern for losses schedules. Each typed sequence depends on a
            // different Schedule name, so one entry can fall into at most one of them.
            LSChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.LS.ToString()))
                    .Select(p => (LS2017)p.ConsumedReport);
            // Capital gains tax schedules are cast to CGTS2018. An entry named CGTS whose report
            // is another type fails on first enumeration.
            CGTSChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.CGTS.ToString()))
                    .Select(p => (CGTS2018)p.ConsumedReport);
            // Payment summary schedules, cast to PSS2018 when enumerated.
            PSSChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.PSS.ToString()))
                    .Select(p => (PSS2018)p.ConsumedReport);
            // Rental schedules, cast to RS2018. An empty result is what makes the rental presence
            // rule fire when rent amounts are reported.
            RSChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.RS.ToString()))
                    .Select(p => (RS2018)p.ConsumedReport);
            // Family trust election schedules, cast to FTER2021. Only their count is read.
            FTERChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.FTER.ToString()))
                    .Select(p => (FTER2021)p.ConsumedReport);
            // Interposed entity election schedules, cast to IEE2021 each time a rule enumerates
            // them.
            IEEChildDocuments = ChildDocuments
                    .Where(s => s.DocumentName.Equals(Schedule.IEE.ToString()))
                    .Select(p => (IEE2021)p.ConsumedReport);

        }

        /// <summary>
        /// Runs every rule once against the stored return and schedules and collects the failures.
        /// Each rule method appends zero or one message to the list it is given and never removes
        /// anything. The result therefore holds one entry per failed rule, in the order of the
        /// calls below, and an empty list means every cross-form check passed.
        /// </summary>
        public List<ProcessMessageDocument> ValidateCrossFormRules()
        {
            // The single list passed to every rule. Rules share it only by appending.
            var response = new List<ProcessMessageDocument>();

            //VR.PRIBEZA.TRT.432429
            VRATOTRT432429(response);
            //VR.PRIBEZA.TRT.432210
            VRATOTRT432210(response);
            //VR.PRIBEZA.TRT.432042
            VRATOTRT432042(response);
            //VR.PRIBEZA.TRT.432043
            VRATOTRT432043(response);
            //VR.PRIBEZA.TRT.432044
            VRATOTRT432044(response);
            //VR.PRIBEZA.TRT.432051
            VRATOTRT432051(response);
            //VR.PRIBEZA.TRT.432088
            VRATOTRT432088(response);
            //VR.PRIBEZA.TRT.432115
            VRATOTRT432115(response);
            //VR.PRIBEZA.TRT.432116
            VRATOTRT432116(response);
            //VR.PRIBEZA.TRT.432117
            VRATOTRT432117(response);
            //VR.PRIBEZA.TRT.432120
            VRATOTRT432120(response);
            //VR.PRIBEZA.TRT.432122
            VRATOTRT432122(response);
            //VR.PRIBEZA.TRT.432124
            VRATOTRT432124(response);
            //VR.PRIBEZA.TRT.432126
            VRATOTRT432126(response);
            //VR.PRIBEZA.TRT.432017
            VRATOTRT432017(response);
            //VR.PRIBEZA.TRT.432021
            VRATOTRT432021(response);
            //VR.PRIBEZA.TRT.432011
            VRATOTRT432011(response);
            //VR.PRIBEZA.TRT.432019
            VRATOTRT432019(response);
            // The remaining rules run without marker comments; the RuleIdentifier parameter of
            // each message names its rule. Reordering these calls changes only the order of
            // messages in the result, because no rule reads another rule's output.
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
            // Returned even when empty. Each call builds and returns a new list.
            return response;
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432429 : Losses schedule must be attached
        /// Equi-valent rule to XBRL validation rule
        /// "CMN.PRIBEZA.TRT.432429 : 
        /// Public unit trust (listed other than cash management unit trust)  
        /// that have Tax losses deducted of greater than $100,000 must 
        /// complete Part B1 of the Losses schedule for unconsolidated entities 
        /// "
        /// </summary>
        /// <param name="response"></param>
        private void VRATOTRT432429(List<ProcessMessageDocument> response)
        {
            // Fires only when there is no losses schedule, TRT32 equals the literal text 179, and
            // TRT144 is strictly above 100000. TRT144 of exactly 100000 passes; 100000.01 fails. A
            // null TRT144 reads as zero and never fires, and a null or blank TRT32 stops the check
            // before the comparison.
            if (LSChildDocuments.Count() == default(int) &&
                !string.IsNullOrWhiteSpace(ParentDocument.TRT32) &&
                ParentDocument.TRT32 == "179" &&
                ParentDocument.TRT144.GetValueOrDefault() > 100000M)
            {
                // 432,429.cmn.pribeza.trt.xbrl
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432429",

                    Severity = ProcessMessageSeverity.Error,
                    Description = "Losses schedule must be attached",
                    LongDescription = "Public unit trust (listed other than cash management unit trust) that have Tax " +
                                      "losses deducted of greater than $100,000 must complete Part B1 of the " +
                                      "Losses schedule for unconsolidated entities",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TaxLossesDeducted.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            // Every message starts with a RuleIdentifier parameter naming the
                            // rule, which in several rules below differs from the Code. The field
                            // values that drove the decision are added after it.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432429"
                        }
                    }
                };

                // TRT32 is added as its raw string. TRT144 is written from GetValueOrDefault, so
                // null would show as 0, though the condition above already requires a value above
                // 100000.
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT32", Value = ParentDocument.TRT32 });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT144", Value = ParentDocument.TRT144.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432042 : Capital Gains Tax schedule must be present
        /// Equi-valent rule to XBRL validation rule
        /// " 
        /// If Net capital gain is greater than $10,000, "
        /// "a Capital Gains Tax schedule must be present"
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432042(List<ProcessMessageDocument> response)
        {
            // The threshold is strict: TRT133 of 10000 with no capital gains schedule raises
            // nothing, while 10000.01 raises the error. A null TRT133 counts as zero. Any attached
            // CGTS schedule, whatever its content, satisfies the rule.
            if (
                CGTSChildDocuments.Count() == 0 &&
                (ParentDocument.TRT133.GetValueOrDefault() > 10000))
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432042",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Capital Gains Tax schedule must be present",
                    LongDescription = "If Net capital gain is greater than $10,000, a Capital Gains Tax schedule " +
                                      "must be present",
                    Location = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationStatus.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432042"
                        }
                    }
                };

                // Records the net capital gain that triggered the message, formatted from its
                // decimal value.
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT133", Value = ParentDocument.TRT133.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432210
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432210(List<ProcessMessageDocument> response)
        {
            // TRT145 and TRT475 are added before the comparison, so two amounts each under the
            // limit can still trigger it: 60000 plus 50000 gives 110000, above 100000, and with no
            // losses schedule the error is raised. TRT44 true suppresses the rule. A null TRT44
            // reads as false, so the rule still applies.
            if (LSChildDocuments.Count() == default(int) &&
                ParentDocument.TRT145.GetValueOrDefault() + ParentDocument.TRT475.GetValueOrDefault() > 100000 &&
                !ParentDocument.TRT44.GetValueOrDefault() //Part G of the Losses schedule is not applicable to this partnership or trust
               )
            {
                // 432,210.cmn.pribeza.trt.xbrl
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432210",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Losses schedule must be attached where total of tax losses and net capital losses exceeds $100000",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432210"
                        }
                    }

                };

                // All three inputs are reported, with null values shown as 0 or False.
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT145", Value = ParentDocument.TRT145.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT475", Value = ParentDocument.TRT475.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT44", Value = ParentDocument.TRT44.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432043
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432043(List<ProcessMessageDocument> response)
        {
            // The two gross payment amounts are summed, so a positive amount and an equal negative
            // one cancel: TRT46 of 50 and TRT47 of -50 sum to 0 and raise nothing. Any attached
            // payment summary schedule satisfies this rule; VRATOTRT432044 then checks its
            // amounts.
            if (
                PSSChildDocuments.Count() == 0 &&
                (ParentDocument.TRT46.GetValueOrDefault() + ParentDocument.TRT47.GetValueOrDefault() > 0)
               )
            {
                // The Code is GEN.430019 while the RuleIdentifier parameter names TRT.432043. The
                // Location fills its contextRef with the return's RPJAUSPrimId.
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430019",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Payment Summary schedule must be present if Gross payments where ABN not quoted is present",
                    Location = $"/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount[@contextRef='{ParentDocument.RPJAUSPrimId}']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432043"
                        }
                    }

                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT46", Value = ParentDocument.TRT46.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT47", Value = ParentDocument.TRT47.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432044
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432044(List<ProcessMessageDocument> response)
        {
            // Totals PSS19 over every context entry of every payment summary schedule. A null
            // PSS19 adds zero.
            decimal sumOfPayments = 0;
            foreach (var child in PSSChildDocuments)
            {
                sumOfPayments += ((PSS2018)child).RPPayerPSSeqNumContextCollection.Sum(c => c.PSS19.GetValueOrDefault());
            }
            // Applies only when at least one schedule is attached, which leaves the no-schedule
            // case to VRATOTRT432043. The comparison is exact decimal equality. Example: TRT46 of
            // 100 plus TRT47 of 50 gives 150, which passes against schedule payments of 60 and 90
            // and fails against 60 and 89.99.
            if (PSSChildDocuments.Count() > 0 &&
                (ParentDocument.TRT46.GetValueOrDefault() + ParentDocument.TRT47.GetValueOrDefault()) != sumOfPayments)
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430020",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross payment where ABN not quoted must equal sum of payments on schedule",
                    LongDescription = "The sum of gross payment with indicator 'N' in the Payment Summary schedule must " +
                                      "equal the sum of Primary production and Non-primary production Gross payments " +
                                      "where ABN not quoted on main return form",
                    Location = $"/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount[@contextRef='{ParentDocument.RPJAUSPrimId}']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432044"
                        }
                    }

                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT46", Value = ParentDocument.TRT46.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT47", Value = ParentDocument.TRT47.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }
        /// <summary>
        /// VR.PRIBEZA.TRT.432051
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432051(List<ProcessMessageDocument> response)
        {
            // Same accumulation as VRATOTRT432044, but over PSS18, the amounts compared with
            // TRT49.
            decimal sumOfPayments = 0;
            foreach (var child in PSSChildDocuments)
            {
                sumOfPayments += ((PSS2018)child).RPPayerPSSeqNumContextCollection.Sum(c => c.PSS18.GetValueOrDefault());
            }

            // Requires exact equality between TRT49 and the summed PSS18. A null TRT49 counts as
            // zero, so any nonzero schedule total fails.
            if (PSSChildDocuments.Count() > 0 &&
                !ParentDocument.TRT49.GetValueOrDefault().Equals(sumOfPayments))
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432749", //Error 432051 cannot be repeated
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross payment - Foreign Resident Withholding (excluding capital gains) is incorrect",
                    LongDescription = "The sum of gross payments with indicator 'F' in the Payment Summary schedule " +
                                      "must be equal to total gross payment subject to foreign resident withholding " +
                                      "(excluding capital gains) non-primary production on the main " +
                                      "return form.",
                    Location = "/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432051"
                        }
                    }

                };
                // Only TRT49 is reported; the message does not include the schedule total it was
                // compared with.
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT49", Value = ParentDocument.TRT49.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432088
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432088(List<ProcessMessageDocument> response)
        {
            // Sum of PSS23 over all payment summary context entries. It is zero when no schedule
            // is attached.
            decimal sumOfPayments = 0;
            foreach (var child in PSSChildDocuments)
            {
                sumOfPayments += ((PSS2018)child).RPPayerPSSeqNumContextCollection.Sum(c => c.PSS23.GetValueOrDefault());
            }

            // Fires only when TRT73 is positive. With no schedule the sum is zero, so the
            // inequality test would also fail and both branches give the same outcome. Example:
            // TRT73 of 20 passes against schedules totalling 20 and fails against 15 or against no
            // schedule. A zero or null TRT73 never fires, even when the schedules show tax
            // withheld.
            if (
                ParentDocument.TRT73.GetValueOrDefault() > 0 &&
                ((PSSChildDocuments.Count() == 0) ||
                 !ParentDocument.TRT73.GetValueOrDefault().Equals(sumOfPayments))
               )
            {
                // The contextRef here uses RPJAUSId, not the RPJAUSPrimId used by the payment
                // rules above.
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430183",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Payment Summary schedule must include Tax withheld where ABN not quoted amount",
                    LongDescription = "If an amount greater than zero has been entered at Tax withheld from " +
                                      "payments where ABN no quoted, then a Payment Summary schedule must be " +
                                      "present and it must include the same total amount of Tax withheld " +
                                      "from payments where ABN no quoted",
                    Location = $"/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldWhereABNNotQuoted.Amount" +
                                  $"[@contextRef='{ParentDocument.RPJAUSId}']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432088"
                        }
                    }

                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT73", Value = ParentDocument.TRT73.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432115
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432115(List<ProcessMessageDocument> response)
        {
            // Fires when rental schedules exist but the return carries no rent figures: TRT89 must
            // be absent, and each of TRT90, TRT91 and TRT92 must be absent or zero. A TRT89
            // present as zero counts as present and stops the message. The three deduction items
            // are treated the same whether null or zero.
            if (RSChildDocuments.Count() > 0 &&
                !ParentDocument.TRT89.HasValue &&
                (!ParentDocument.TRT90.HasValue || ParentDocument.TRT90.GetValueOrDefault().Equals(0)) &&
                (!ParentDocument.TRT91.HasValue || ParentDocument.TRT91.GetValueOrDefault().Equals(0)) &&
                (!ParentDocument.TRT92.HasValue || ParentDocument.TRT92.GetValueOrDefault().Equals(0))
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430082",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross rent and Rental deduction amounts must be present",
                    LongDescription = "If a Rental property schedule is present, Gross rent or rental " +
                                      "deductions must be present",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432115"
                        }
                    }
                };
                // Absent values are reported as 0, so these parameters cannot show whether an item
                // was null or zero.
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT89", Value = ParentDocument.TRT89.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT90", Value = ParentDocument.TRT90.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT91", Value = ParentDocument.TRT91.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT92", Value = ParentDocument.TRT92.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432116
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432116(List<ProcessMessageDocument> response)
        {
            // Gross rent per schedule is RS38 plus RS39. The loop totals this over every rental
            // schedule, reading nulls as zero.
            decimal sumOfGrossRents = 0;
            foreach (var child in RSChildDocuments)
            {
                sumOfGrossRents += (child.RS38.GetValueOrDefault() + child.RS39.GetValueOrDefault());
            }

            // Exact comparison with TRT89 whenever any schedule is present. Example: two schedules
            // with RS38 and RS39 of 10000 and 2000, then 8000 and 0, total 20000. TRT89 must then
            // be exactly 20000, and a null TRT89 counts as zero.
            if (RSChildDocuments.Count() > 0 &&
                !ParentDocument.TRT89.GetValueOrDefault().Equals(sumOfGrossRents)
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430083",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross rent must equal the total Gross rent in the Rental Schedules",
                    LongDescription = "The Gross rent amount in the main form must equal the total " +
                                      "Gross rent present in all Rental property schedules",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432116"
                        }
                    }

                };
                // This rule adds no field parameters; the message carries only its RuleIdentifier.
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432117
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432117(List<ProcessMessageDocument> response)
        {
            // Totals RS59 across all rental schedules to give the net rent to match.
            decimal sumOfNetRents = 0;
            foreach (var child in RSChildDocuments)
            {
                sumOfNetRents += child.RS59.GetValueOrDefault();
            }
            // Net rent on the return is TRT89 minus the three deduction items, each null read as
            // zero. Example: 30000 - 5000 - 2000 - 3000 = 20000, which must equal the summed RS59
            // exactly; a result of 19999.50 against 20000 fails.
            if (RSChildDocuments.Count() > 0 &&
                (ParentDocument.TRT89.GetValueOrDefault() -
                 ParentDocument.TRT90.GetValueOrDefault() -
                 ParentDocument.TRT91.GetValueOrDefault() -
                 ParentDocument.TRT92.GetValueOrDefault()) != sumOfNetRents
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430084",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Net rent must equal the total net rent in the Rental Schedules",
                    LongDescription = "The net rent amount in the main form (Gross rent minus rental deduction " +
                                      "amounts) must equal the total Net rent present in all Rental property schedules",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432117"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT89", Value = ParentDocument.TRT89.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT90", Value = ParentDocument.TRT90.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT91", Value = ParentDocument.TRT91.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT92", Value = ParentDocument.TRT92.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432120
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432120(List<ProcessMessageDocument> response)
        {
            // Fires with no rental schedule when TRT89 is present at all, even as zero, or when
            // any deduction item is above zero. A TRT89 of 0 triggers it, but a negative deduction
            // on its own does not.
            if (RSChildDocuments.Count() == 0 &&
                (ParentDocument.TRT89.HasValue
                || ParentDocument.TRT90.GetValueOrDefault() > 0
                || ParentDocument.TRT91.GetValueOrDefault() > 0
                || ParentDocument.TRT92.GetValueOrDefault() > 0)
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430081",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Rental schedule must be present",
                    LongDescription = "If there is a positive amount at Gross rent or at any Rental " +
                                      "deductions item, then a Rental property schedule must be submitted " +
                                      "for each rental property",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432120"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT89", Value = ParentDocument.TRT89.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT90", Value = ParentDocument.TRT90.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT91", Value = ParentDocument.TRT91.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT92", Value = ParentDocument.TRT92.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432122
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432122(List<ProcessMessageDocument> response)
        {
            // Total RS48 across all schedules, matched against the interest deductions in TRT90.
            decimal sumOfRentInterest = 0;
            foreach (var child in RSChildDocuments)
            {
                sumOfRentInterest += child.RS48.GetValueOrDefault();
            }

            // Exact equality. With no interest on the return and none in the schedules, both sides
            // are zero and nothing is raised.
            if (RSChildDocuments.Count() > 0 &&
                !ParentDocument.TRT90.GetValueOrDefault().Equals(sumOfRentInterest)
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430086",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Rental Interest deductions must equal the total Interest deductions in the Rental Schedules",
                    LongDescription = "The Interest deductions amount in the main form must equal " +
                                      "the total of all Interest deductions in the Rental property schedules",
                    Location = $"/xbrli:xbrl/tns:Expense.Interest.Amount[@contextRef='{ParentDocument.RPJAUSId}']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432122"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT90", Value = ParentDocument.TRT90.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432124
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432124(List<ProcessMessageDocument> response)
        {
            // Total RS54 across all schedules, matched against TRT91.
            decimal sumOfCapitalWorks = default(decimal);
            foreach (var child in RSChildDocuments)
            {
                sumOfCapitalWorks += child.RS54.GetValueOrDefault();
            }
            // Exact equality between TRT91 (null read as zero) and the RS54 total whenever a
            // rental schedule is attached.
            if (RSChildDocuments.Count() > 0 &&
                !ParentDocument.TRT91.GetValueOrDefault().Equals(sumOfCapitalWorks)
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430088",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Capital works deductions must equal the total Capital works deductions " +
                                      "in the Rental Schedules",
                    LongDescription = "The Capital works deductions amount in the main form must equal the total of " +
                                      "all Capital works deductions in the Rental property schedules",
                    Location = "/xbrli:xbrl/tns:Expense.CapitalWorksDeduction.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432124"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT91", Value = ParentDocument.TRT91.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432126
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432126(List<ProcessMessageDocument> response)
        {
            // Totals every remaining deduction item from each rental schedule.
            decimal sumOfRentalDeductions = default(decimal);
            foreach (var child in RSChildDocuments)
            {
                // RS40 to RS58 are added except RS48 and RS54, the two items summed separately by
                // VRATOTRT432122 and VRATOTRT432124. Each schedule deduction item is therefore
                // counted by exactly one of the three deduction rules.
                sumOfRentalDeductions += child.RS40.GetValueOrDefault() +
                                         child.RS41.GetValueOrDefault() +
                                         child.RS42.GetValueOrDefault() +
                                         child.RS43.GetValueOrDefault() +
                                         child.RS44.GetValueOrDefault() +
                                         child.RS45.GetValueOrDefault() +
                                         child.RS46.GetValueOrDefault() +
                                         child.RS47.GetValueOrDefault() +

                                         child.RS49.GetValueOrDefault() +
                                         child.RS50.GetValueOrDefault() +
                                         child.RS51.GetValueOrDefault() +
                                         child.RS52.GetValueOrDefault() +
                                         child.RS53.GetValueOrDefault() +
                                         child.RS55.GetValueOrDefault() +
                                         child.RS56.GetValueOrDefault() +
                                         child.RS57.GetValueOrDefault() +
                                         child.RS58.GetValueOrDefault();
            }
            // TRT92 must equal this total exactly whenever any rental schedule is present.
            if (RSChildDocuments.Count() > 0 &&
                !ParentDocument.TRT92.GetValueOrDefault().Equals(sumOfRentalDeductions)
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430090",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Other rental deductions must equal the total other deductions in the Rental Schedules",
                    LongDescription = "The Other rental deductions amount in the main form must equal the total " +
                                      "of all rental expenses in the Rental property, excluding Interest deductions " +
                                      "and Capital works deductions",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.RentalIncomeDeductionsOtherThanInterestAndCapitalWorks.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432126"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT92", Value = ParentDocument.TRT92.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.438002
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOGEN438002(List<ProcessMessageDocument> response)
        {
            // Fires when TRT138 is true and no IDS is attached; a null TRT138 reads as false and
            // never fires. VRATOTRT432707 handles the opposite case: an IDS attached while TRT138
            // and the other triggers are all off.
            if (ParentDocument.TRT138.GetValueOrDefault() &&
                IDSChildDocuments.Count() == 0)
            {
                // GEN.438002.cmn.pribeza.trt.xbrl
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438002",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule is not attached",
                    LongDescription = "The answer to the question 'Did the entity have either a direct or indirect interest " +
                                      "in a foreign trust, controlled foreign company or transferor trust?' is 'Yes', and " +
                                      "no International Dealings Schedule is attached.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.438002"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT138", Value = ParentDocument.TRT138.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432646
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432646(List<ProcessMessageDocument> response)
        {
            // Adds IDS191, IDS192 and IDS193 from every attached IDS.
            decimal sumOfForeignIncomeCFC_CT = default(decimal);
            foreach (var child in IDSChildDocuments)
            {
                sumOfForeignIncomeCFC_CT += child.IDS191.GetValueOrDefault() + child.IDS192.GetValueOrDefault() + child.IDS193.GetValueOrDefault();
            }

            // Fires when that total is strictly greater than TRT134 plus TRT136. Example: IDS
            // amounts of 400, 300 and 200 give 900. Against TRT134 600 and TRT136 300 (900) it
            // passes; against 600 and 250 (850) it fails. With no IDS the total is zero, so only a
            // negative sum of TRT134 and TRT136 can raise it.
            if (sumOfForeignIncomeCFC_CT > ParentDocument.TRT134.GetValueOrDefault() + ParentDocument.TRT136.GetValueOrDefault()
               )
            {
                // Emits code TRT.432714 under RuleIdentifier TRT.432646. The Location uses the
                // RPJFOREIGNCFCUCId context.
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432714",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Attributed foreign income incorrect",
                    LongDescription = "The sum of amounts at attributable income of controlled foreign companies and controlled " +
                                      "foreign trusts on the IDS should be equal to or less than the sum of amounts at Listed country and " +
                                      "Unlisted country on the trust return form.",
                    Location = $"/xbrli:xbrl/tns:Income.InternationalDealings.Attributed.Amount[@contextRef='{ParentDocument.RPJFOREIGNCFCUCId}']",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432646"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT134", Value = ParentDocument.TRT134.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT136", Value = ParentDocument.TRT136.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432017
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432017(List<ProcessMessageDocument> response)
        {
            // TRT29 must be exactly R or V. The anchored pattern is case-sensitive and allows no
            // surrounding spaces, so neither r nor R with a trailing space counts. The blank check
            // runs first, which also keeps Regex.IsMatch from receiving null, on which it would
            // throw.
            if (!string.IsNullOrWhiteSpace(ParentDocument.TRT29) &&
                Regex.IsMatch(ParentDocument.TRT29, "^(R|V)$") &&
                FTERChildDocuments.Count() == 0
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.432017",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Family trust election or revocation schedule must be present",
                    Location = "/xbrli:xbrl/tns:Elections.FamilyTrustElectionRevocation.Code",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432017"
                        }
                    }
                };

                // TRT29 is reported as its raw text.
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT29", Value = ParentDocument.TRT29 });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432021
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432021(List<ProcessMessageDocument> response)
        {
            // ToUpper makes the comparison accept r as well as R, unlike VRATOTRT432017, but the
            // value must still be the single letter with no spaces. The whitespace check runs
            // first, so ToUpper is never called on null.
            if (!string.IsNullOrWhiteSpace(ParentDocument.TRT31) &&
                ParentDocument.TRT31.ToUpper().Equals("R") &&
                IEEChildDocuments.Count() == 0
                )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430180",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "If the Interposed Entity Election revocation code is present, an IEE schedule must be present",
                    Location = "/xbrli:xbrl/tns:Elections.InterposedEntityElectionRevocation.Code",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432021"
                        }
                    }
                };

                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT31", Value = ParentDocument.TRT31 });
                response.Add(rule);
            }
        }
        /// <summary>
        /// VR.PRIBEZA.TRT.432011
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432011(List<ProcessMessageDocument> response)
        {
            // Set when any IEE schedule carries IEE116 exactly equal to R. The comparison is
            // case-sensitive, so r does not count.
            bool revocationCodeExists = false;
            int iee82 = 0;

            foreach (var child in IEEChildDocuments)
            {
                if (!string.IsNullOrWhiteSpace(child.IEE116) && child.IEE116.Equals("R"))
                    revocationCodeExists = true;

                // Runs for every IEE in turn, not just the one whose IEE116 was R. After the loop
                // iee82 holds the last schedule's IEE82, or 0 when that value is null or no
                // schedule exists.
                iee82 = child.IEE82.GetValueOrDefault();
            }

            // All four conditions are needed: TRT1 present, at least one IEE, a revocation code
            // found, and TRT1 differing from iee82. Example: TRT1 of 2021 with a revoking IEE
            // whose IEE82 is 2020 fires; the same with IEE82 of 2021 passes.
            if (ParentDocument.TRT1.HasValue &&
                IEEChildDocuments.Count() > 0 &&
                revocationCodeExists &&
                !ParentDocument.TRT1.GetValueOrDefault().Equals(iee82)
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430176",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Year of revocation must be the same as the year of the return",
                    LongDescription = "The income year for which the details of the Interposed Entity Election are being revoked must " +
                                      "equal the income year of the main return being lodged.",
                    Location = "/xbrli:xbrl/tns:Report.TargetFinancial.Year",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            // Here TRT1 is placed in the initializer next to RuleIdentifier
                            // instead of being added afterwards. The resulting parameter list has
                            // the same shape as in the other rules.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432011"
                        },
                         new ProcessMessageParameter {
                            Name = "TRT1",
                            Value = ParentDocument.TRT1.GetValueOrDefault().ToString()
                        }
                    }

                };

                response.Add(rule);
            }
        }
        /// <summary>
        /// VR.PRIBEZA.TRT.432019
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432019(List<ProcessMessageDocument> response)
        {
            // Any IEE schedule requires TRT30 to be present. A TRT30 of any value, including zero,
            // passes.
            if (!ParentDocument.TRT30.HasValue && IEEChildDocuments.Count() > 0)
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430178",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "IEE specified income year must be present",
                    LongDescription = "If an IEE schedule is present, the Interposed entity election status - Specified income year must be present",
                    Location = "/xbrli:xbrl/tns:Elections.InterposedEntityElectionStatus.Year",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432019"
                        }
                    }
                };

                // The message arises only when TRT30 is null, so this parameter always holds the
                // text of the type's default value.
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT30", Value = ParentDocument.TRT30.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.430008
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOGEN430008(List<ProcessMessageDocument> response)
        {
            // revocationCodeExists here records whether any IEE lists in IEE50 exactly the
            // return's RPIdentifierTFN. The comparison is ordinal and exact, so differences in
            // spacing or formatting make two identifiers unequal.
            bool revocationCodeExists = false;
            foreach (var child in IEEChildDocuments)
            {
                if (!string.IsNullOrWhiteSpace(child.IEE50) && child.IEE50.Equals(ParentDocument.RPIdentifierTFN))
                    revocationCodeExists = true;
            }

            // Raised once no matter how many IEE schedules match. The message has no field
            // parameters, and its Location points at the context element rather than at a fact.
            if (IEEChildDocuments.Count() > 0 && revocationCodeExists)
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430008",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The Family Trust TFN on the IEE must not be the same as the main entity TFN",
                    LongDescription = "An Entity cannot interpose itself; therefore the family trust tax file number quoted " +
                                      "in Interposed Entity Election cannot be the same as the tax file number of the entity " +
                                      "making the election",
                    Location = "/xbrli:xbrl/xbrli:context",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.430008"
                        }
                    }
                };

                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432647
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432647(List<ProcessMessageDocument> response)
        {
            // Set when TRT134 is positive and any single IDS reports IDS188 above it.
            bool foreignIncomeLC_CT = false;

            foreach (var child in IDSChildDocuments)
            {
                // Each IDS is compared on its own, not as part of a total. Example: TRT134 of 1000
                // passes against IDS188 values of 600 and 700 but fails against a single 1200. A
                // zero or null TRT134 disables the check entirely.
                if (ParentDocument.TRT134.GetValueOrDefault() > 0 &&
                    child.IDS188.GetValueOrDefault() > ParentDocument.TRT134.GetValueOrDefault())
                    foreignIncomeLC_CT = true;
            }

            if (IDSChildDocuments.Count() > 0 && foreignIncomeLC_CT
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432647",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Attributed foreign income incorrect",
                    LongDescription = "Assessable income of controlled foreign companies and controlled foreign trusts under section 456 for " +
                                      "Listed countries (Question 22 Label A) on the IDS should be equal to or less than Attributed foreign income - " +
                                      "Listed country on the trust return.",
                    Location = $"/xbrli:xbrl/tns:Income.InternationalDealings.Attributed.Amount[@contextRef='{ParentDocument.RPJFOREIGNCFCLCId}']",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432647"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT134", Value = ParentDocument.TRT134.GetValueOrDefault().ToString() });

                response.Add(rule);
            }
        }


        /// <summary>
        /// VR.PRIBEZA.TRT.432650
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432650(List<ProcessMessageDocument> response)
        {
            // Holds IDS207 from the last IDS enumerated, or zero when none is attached or its
            // value is null.
            decimal deductionEarningOtherAssessableIncome = default(decimal);

            foreach (var child in IDSChildDocuments)
            {
                deductionEarningOtherAssessableIncome = child.IDS207.GetValueOrDefault();
            }
            // Fires when IDS207 is positive, TRT470 and TRT182 are zero or null, and other
            // deductions give no cover: either the collection is null or at least one entry has
            // TRT129 equal to zero. An empty but non-null collection makes Any false, so the rule
            // stays silent in that case.
            if (ParentDocument.TRT470.GetValueOrDefault().Equals(default(decimal)) &&
                ParentDocument.TRT182.GetValueOrDefault().Equals(default(decimal)) &&
                (ParentDocument.OtherDeductionsCollection == null || (ParentDocument.OtherDeductionsCollection != null &&
                    ParentDocument.OtherDeductionsCollection.Any(c => c.TRT129.GetValueOrDefault().Equals(0)))) &&
                deductionEarningOtherAssessableIncome > 0
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432650",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Interest expenses required",
                    LongDescription = "If Debt deductions in earning non-assessable foreign income claimed under s25-90 has been completed " +
                                      "on the IDS then Total interest expenses or Other deductions or Interest expenses overseas must be greater " +
                                      "than zero on trust return form.",
                    Location = "/xbrli:xbrl/tns:Expense.Operating.Interest.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432650"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT470", Value = ParentDocument.TRT470.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT182", Value = ParentDocument.TRT182.GetValueOrDefault().ToString() });
                // Lists every TRT129 in the collection, joined by commas with nulls shown as 0, or
                // the literal text null when there is no collection.
                rule.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "TRT129",
                    Value = ParentDocument.OtherDeductionsCollection != null ?
                            string.Join(",", ParentDocument.OtherDeductionsCollection.Select(c => c.TRT129.GetValueOrDefault())) : "null"
                });
                response.Add(rule);
            }
        }


        /// <summary>
        /// VR.PRIBEZA.TRT.432651
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432651(List<ProcessMessageDocument> response)
        {
            // Takes IDS219 from the last IDS enumerated.
            decimal deductionEarningOtherAssessableIncome = default(decimal);

            foreach (var child in IDSChildDocuments)
            {
                deductionEarningOtherAssessableIncome = child.IDS219.GetValueOrDefault();
            }
            // TRT140 only has to be present. A TRT140 of zero satisfies the rule even when IDS219
            // is positive.
            if (IDSChildDocuments.Count() > 0 && !ParentDocument.TRT140.HasValue &&
            deductionEarningOtherAssessableIncome > 0)
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432651",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross other assessable foreign source income required",
                    LongDescription = "If Total amount of your share of net income/distribution of profit (Question 29 Label C) has been completed on the IDS " +
                                      "then the Gross Other assessable foreign source income (Item 23 Label B) must be completed on the trust return form.",
                    Location = $"/xbrli:xbrl/tns:Income.Other.Amount[@contextRef='{ParentDocument.RPJFOREIGNId}']",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432651"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT140", Value = ParentDocument.TRT140.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }
        /// <summary>
        /// VR.PRIBEZA.TRT.432652
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432652(List<ProcessMessageDocument> response)
        {
            // Takes IDS208 from the last IDS; a null reads as false.
            bool hasCGTEventOfSection404 = false;

            foreach (var child in IDSChildDocuments)
            {
                hasCGTEventOfSection404 = child.IDS208.GetValueOrDefault();
            }
            // Fires when that IDS answers true and TRT131 is false or null.
            if (IDSChildDocuments.Count() > 0 &&
                !ParentDocument.TRT131.GetValueOrDefault()
                && hasCGTEventOfSection404)
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432652",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Check response to CGT event question",
                    LongDescription = "If there is a 'True' response to 'Did you have any capital gains tax (CGT) events " +
                                      "in relation to your interest in a foreign company?' On the IDS then a 'True' response is " +
                                      "required at 'Did you have a CGT event during the year?' on the trust return.",
                    Location = "/xbrli:xbrl/tns:CapitalGainsTax.Event.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432652"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT131", Value = ParentDocument.TRT131.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }
        /// <summary>
        /// VR.PRIBEZA.TRT.432653
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432653(List<ProcessMessageDocument> response)
        {
            // Takes IDS209 from the last IDS enumerated.
            decimal netCapitalGain = default(decimal);

            foreach (var child in IDSChildDocuments)
            {
                netCapitalGain = child.IDS209.GetValueOrDefault();
            }
            // Only an absent TRT133 triggers the rule; a present value of zero or less passes.
            // VRATOTRT432042 separately requires a CGT schedule when TRT133 exceeds 10000.
            if (IDSChildDocuments.Count() > 0 &&
                !ParentDocument.TRT133.HasValue && netCapitalGain > 0)
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432653",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Net capital gain required",
                    LongDescription = "If Capital gain amounts has been completed on the IDS then Net " +
                                      "capital gain must be completed on the trust return.",
                    Location = "/xbrli:xbrl/tns:Income.CapitalGainsNet.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432653"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT133", Value = ParentDocument.TRT133.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432655
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432655(List<ProcessMessageDocument> response)
        {
            // Takes IDS22 from the last IDS enumerated. VRATOTRT432656 reads the same value again.
            decimal royaltyDeductions = default(decimal);

            foreach (var child in IDSChildDocuments)
            {
                royaltyDeductions = child.IDS22.GetValueOrDefault();
            }
            // A null TRT183 already reads as zero, so the two branches together mean TRT183 is
            // null or exactly 0. The rule fires in that case whenever IDS22 is positive; a
            // negative TRT183 does not fire.
            if (IDSChildDocuments.Count() > 0 &&
                (ParentDocument.TRT183.GetValueOrDefault().Equals(default(decimal)) ||
                 !ParentDocument.TRT183.HasValue) && royaltyDeductions > 0
               )
            {
                // 432,655.cmn.pribeza.trt.xbrl
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432655",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Royalty expenses overseas required",
                    LongDescription = "If a Royalties deduction amount (Question 6a Label C) has been completed on the IDS then " +
                                      "Royalty expenses overseas (BPI Label R) must be greater than zero on the partnership " +
                                      "or trust return form.",
                    Location = $"/xbrli:xbrl/tns:Expense.Royalties.Amount[@contextRef='{ParentDocument.RPJFOREIGNId}']",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432655"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT183", Value = ParentDocument.TRT183.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432648
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432648(List<ProcessMessageDocument> response)
        {
            // Recomputed for each IDS, so it reflects only the last one. It is true when that
            // schedule has none of IDS185, IDS186 or IDS187, and a zero in any of them counts as
            // present.
            bool listedCountryAndUnlistCountryExist = false;

            foreach (var child in IDSChildDocuments)
            {
                listedCountryAndUnlistCountryExist = !child.IDS185.HasValue && !child.IDS186.HasValue && !child.IDS187.HasValue;
            }
            // Example: TRT134 of 500 fires when the last IDS leaves all three counts empty, and
            // passes when the same IDS has IDS185 set to 0. Emits code TRT.432756 under
            // RuleIdentifier TRT.432648.
            if (IDSChildDocuments.Count() > 0 &&
                (ParentDocument.TRT134.GetValueOrDefault() > 0 ||
                 ParentDocument.TRT136.GetValueOrDefault() > 0) && listedCountryAndUnlistCountryExist)
            {
                // 432,648.cmn.pribeza.trt.xbrl;432,713.cmn.pribeza.trt.xbrl
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432756",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Number of controlled foreign companies or trusts required",
                    LongDescription = "Listed country, Unlisted country or Transferor trust (Item 8 Labels B, U or V) has been completed " +
                                      "on the trust return form and the number of controlled foreign companies or trusts (Question 21) on " +
                                      "the IDS has not been shown. Show zero at Question 21 Labels B, C or D on the IDS if at the end of your " +
                                      "income year you no longer held an interest in CFCs or CFTs.",
                    Location = $"/xbrli:xbrl/tns:Income.InternationalDealings.Attributed.Amount[@contextRef='{ParentDocument.RPJFOREIGNCFCLCId}']",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432648"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT134", Value = ParentDocument.TRT134.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT136", Value = ParentDocument.TRT136.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432656
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432656(List<ProcessMessageDocument> response)
        {
            // Again takes IDS22 from the last IDS enumerated, as VRATOTRT432655 does.
            decimal royaltyDeductions = default(decimal);

            foreach (var child in IDSChildDocuments)
            {
                royaltyDeductions = child.IDS22.GetValueOrDefault();
            }
            // Checks only when TRT183 is positive, leaving zero and null to VRATOTRT432655.
            // Example: TRT183 of 500 fires against IDS22 of 800 and passes against 500 or 300.
            if (IDSChildDocuments.Count() > 0 &&
                ParentDocument.TRT183.GetValueOrDefault() > 0 &&
                ParentDocument.TRT183.GetValueOrDefault() < royaltyDeductions
               )
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432656",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Royalties deductions incorrect",
                    LongDescription = "If Royalties deductions has been completed on the IDS then it must be less than or equal to " +
                                      "Royalty expenses overseas on the trust return form",
                    Location = $"/xbrli:xbrl/tns:Expense.Royalties.Amount[@contextRef='{ParentDocument.RPJFOREIGNId}']",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432656"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT183", Value = ParentDocument.TRT183.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432720
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432720(List<ProcessMessageDocument> response)
        {
            // Takes IDS177 from the last IDS. A null reads as false, which counts as not subject
            // to the rules.
            bool subjectOfTOFArules = false;

            foreach (var child in IDSChildDocuments)
            {
                subjectOfTOFArules = child.IDS177.GetValueOrDefault();
            }
            // Fires when either TOFA total is positive, an IDS is attached, and that IDS does not
            // answer true. With no IDS nothing is raised here, even when TOFA amounts are present.
            // The Code is TRT.432762 and the RuleIdentifier is TRT.432720.
            if ((ParentDocument.TRT356.GetValueOrDefault() > 0 || ParentDocument.TRT357.GetValueOrDefault() > 0) &&
                (IDSChildDocuments.Count() > 0 && !subjectOfTOFArules)
               )
            {
                //CMN.PRIBEZA.TRT.432,720.cmn.pribeza.trt.xbrl;CMN.PRIBEZA.TRT.432,762.cmn.pribeza.trt.xbrl
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432762",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Response to TOFA gains or losses is required",
                    LongDescription = "If there is an amount at either 'Total TOFA gains' or 'Total TOFA Losses' that indicates you " +
                                      "made a gain or loss from a financial arrangement subject to the TOFA rules, then there must be " +
                                      "a 'True' response to 'Are you subject to the Taxation of Financial Arrangements rules contained in Division 230 of the ITAA 1997?' " +
                                      "on the IDS.",
                    Location = "/xbrli:xbrl/tns:Income.GainsTotal.Amount",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432720"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT356", Value = ParentDocument.TRT356.GetValueOrDefault().ToString() });
                rule.Parameters.Add(new ProcessMessageParameter { Name = "TRT357", Value = ParentDocument.TRT357.GetValueOrDefault().ToString() });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.438017
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOGEN438017(List<ProcessMessageDocument> response)
        {
            // TRT449 true with no IDS raises the message; a null TRT449 reads as false.
            if (ParentDocument.TRT449.GetValueOrDefault() && IDSChildDocuments.Count() == 0)
            {
                // GEN.438017.cmn.pribeza.trt.xbrl
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438017",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "If the thin capitalisation rules apply  then International Dealings Schedule must be attached",
                    Location = "/xbrli:xbrl/tns:Liabilities.ThinCapitalisation.ProvisionsApplied.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.GEN.438017"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "TRT449",
                    Value = ParentDocument.TRT449.GetValueOrDefault().ToString()
                });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432675
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432675(List<ProcessMessageDocument> response)
        {
            // A positive TRT182 requires an IDS; zero, null or negative values do not.
            if (ParentDocument.TRT182.GetValueOrDefault() > 0 && IDSChildDocuments.Count() == 0)
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432675",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "An 'International dealings schedule' (IDS) is not attached when a value greater than " +
                                      "zero is present at label Interest expenses overseas",
                    Location = $"/xbrli:xbrl/tns:Expense.Interest.Amount[@contextRef='{ParentDocument.RPJFOREIGNId}']",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432675"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "TRT182",
                    Value = ParentDocument.TRT182.GetValueOrDefault().ToString()
                });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432676
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432676(List<ProcessMessageDocument> response)
        {
            // Same test as VRATOTRT432675, applied to TRT183.
            if (ParentDocument.TRT183.GetValueOrDefault() > 0 && IDSChildDocuments.Count() == 0)
            {
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432676",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "An 'International dealings schedule' (IDS) is not attached when a value greater than " +
                                      "zero is present at label Royalty expenses overseas",
                    Location = $"/xbrli:xbrl/tns:Expense.Royalties.Amount[@contextRef='{ParentDocument.RPJFOREIGNId}']",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432676"
                        }
                    }
                };
                rule.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "TRT183",
                    Value = ParentDocument.TRT183.GetValueOrDefault().ToString()
                });
                response.Add(rule);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.TRT.432707
        /// </summary>
        /// <param name="response"></param>
        protected void VRATOTRT432707(List<ProcessMessageDocument> response)
        {
            // Fires only when an IDS is attached but none of the conditions that call for one
            // hold: TRT138, TRT148 and TRT449 are all false or null, and TRT182 and TRT183 are
            // null or zero. The count must equal one, so this message is not raised when two or
            // more IDS documents are attached. A negative TRT182 or TRT183 is not zero and stops
            // it.
            if (!ParentDocument.TRT138.GetValueOrDefault() &&
                !ParentDocument.TRT148.GetValueOrDefault() &&
                !ParentDocument.TRT449.GetValueOrDefault() &&
                (!ParentDocument.TRT182.HasValue || ParentDocument.TRT182.GetValueOrDefault().Equals(0)) &&
                (!ParentDocument.TRT183.HasValue || ParentDocument.TRT183.GetValueOrDefault().Equals(0)) &&
                IDSChildDocuments.Count() == 1
               )
            {
                // GEN.438031.cmn.pribeza.trt.xbrl
                var rule = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438031",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule is not required",
                    LongDescription = "If there is a 'NO' response to the questions concerning whether the entity had either a direct or indirect " +
                                      "interest in a foreign trust, controlled foreign company or transferor trust and whether the value of dealings " +
                                      "with international related parties is greater than $2 million and whether the thin capitalisation provisions apply, " +
                                      "and no amounts have been completed at Interest expenses overseas and Royalty expenses overseas, an International " +
                                      "Dealings schedule must not be attached.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                         new ProcessMessageParameter {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432707"
                        }
                    }
                };
                // Every input to the condition is reported, with nulls shown as False or 0.
                rule.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "TRT138",
                    Value = ParentDocument.TRT138.GetValueOrDefault().ToString()
                });
                rule.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "TRT148",
                    Value = ParentDocument.TRT148.GetValueOrDefault().ToString()
                });
                rule.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "TRT449",
                    Value = ParentDocument.TRT449.GetValueOrDefault().ToString()
                });
                rule.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "TRT182",
                    Value = ParentDocument.TRT182.GetValueOrDefault().ToString()
                });
                rule.Parameters.Add(new ProcessMessageParameter
                {
                    Name = "TRT183",
                    Value = ParentDocument.TRT183.GetValueOrDefault().ToString()
                });
                response.Add(rule);
            }
        }

        /// <summary>
        /// "VR.PRIBEZA.TRT.432797 : Significant Global Entity question on the International Dealings Schedule (IDS) form must not be 'TRUE'."
        /// </summary>
        private void VRATOTRT432797(List<ProcessMessageDocument> response)
        {
            // The order of the && tests matters: First() is reached only after the count is
            // confirmed as one, so it cannot throw on an empty sequence. A null TRT487 or IDS425
            // reads as false.
            if (ParentDocument.TRT487.GetValueOrDefault() && IDSChildDocuments.Count() == 1 && IDSChildDocuments.First().IDS425.GetValueOrDefault())
            {
                var rule = new ProcessMessageDocument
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
                            // Further down, FirstOrDefault re-runs the query and returns the same
                            // single IDS found by the condition, so it is not null at that point.
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.TRT.432797"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "TRT487",
                            Value = ParentDocument.TRT487.GetValueOrDefault().ToString()
                        },
                        new ProcessMessageParameter {
                            Name = "IDS425",
                            Value = IDSChildDocuments.FirstOrDefault().IDS425.GetValueOrDefault().ToString()
                        }
                    }
                };
                response.Add(rule);
            }
        }
    }
}
