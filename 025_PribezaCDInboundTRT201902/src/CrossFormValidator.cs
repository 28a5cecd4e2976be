/*
 * Checks a trust return against the schedules lodged with it and collects one error message for
 * each cross-form rule that fails. The constructor splits the child document collection into one
 * lazily evaluated, typed sequence per schedule kind, keyed on each entry's DocumentName.
 * ValidateCrossFormRules then runs the rule methods in a fixed order, each against the same list.
 * Each rule reads the parent return and the schedule sequences it needs, and either appends one
 * Error-severity ProcessMessageDocument or adds nothing; no rule reads what another rule added.
 * Each message carries a RuleIdentifier parameter, and most also carry the parent field values
 * that were tested, written through GetValueOrDefault so absent values appear as zero or False.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
using Pribeza.EN.IntegrationServices.CodeGenerationFTER;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using Pribeza.EN.IntegrationServices.CodeGenerationLS;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
using Pribeza.EN.IntegrationServices.CodeGenerationRS;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using DataContracts;
using VaTS;

namespace Pribeza.CD.Inbound.TRT201902
{
    /// <summary>
    /// Holds one return and its schedules for the life of the object. The schedule sequences are
    /// queries over ChildDocuments rather than copies, so each call to ValidateCrossFormRules
    /// filters the collection again.
    /// </summary>
    internal class CrossFormValidator
    {
        /// <summary>
        /// The return under test. Every rule reads its TRT fields, mostly through
        /// GetValueOrDefault, so an absent numeric field counts as 0 and an absent indicator counts
        /// as false.
        /// </summary>
        private TRT2019 ParentDocument { get; }
        /// <summary>
        /// Never null after construction, because the constructor substitutes an empty collection
        /// for a null argument.
        /// </summary>
        private BusinessDocumentCollection ChildDocuments { get; }
        /// <summary>
        /// Deferred LINQ query, not a materialised list. Each Count(), foreach, First or
        /// FirstOrDefault runs the name filter and cast over ChildDocuments again, so a rule that
        /// counts and then loops walks the collection twice. The IDS rules from 432646 onward and
        /// 438002 use this sequence.
        /// </summary>
        private IEnumerable<IDS2019> IDSChildDocuments { get; }
        /// <summary>
        /// Used only to test whether a losses schedule is present, by 432429 and 432210.
        /// </summary>
        private IEnumerable<LS2017> LSChildDocuments { get; }
        /// <summary>
        /// Used only by 432042, and only to test whether a capital gains schedule is present.
        /// </summary>
        private IEnumerable<CGTS2018> CGTSChildDocuments { get; }
        /// <summary>
        /// Read by 432043 for presence, and summed across schedules and contexts by 432044, 432051
        /// and 432088.
        /// </summary>
        private IEnumerable<PSS2018> PSSChildDocuments { get; }
        /// <summary>
        /// Read by the rental rules 432115 to 432126, which test presence or compare summed amounts
        /// with TRT89 to TRT92.
        /// </summary>
        private IEnumerable<RS2018> RSChildDocuments { get; }
        /// <summary>
        /// Used only by 432017 to test whether an election or revocation schedule is present.
        /// </summary>
        private IEnumerable<FTER2018> FTERChildDocuments { get; }
        /// <summary>
        /// Read by 432020, 432011, 432019 and 430008.
        /// </summary>
        private IEnumerable<IEE2018> IEEChildDocuments { get; }

        /// <summary>
        /// Stores the report as given, with no null test. childDocuments may be null.
        /// </summary>
        public CrossFormValidator(TRT2019 report, BusinessDocumentCollection childDocuments)
        {
            ParentDocument = report;
            // With a null argument every schedule sequence is empty. Rules that require a schedule
            // then treat all schedules as missing, and rules that compare totals are skipped.
            ChildDocuments = childDocuments ?? new BusinessDocumentCollection();
            // Matches DocumentName against the enum member's name; for example,
            // Schedule.IDS.ToString() yields "IDS". string.Equals(string) is ordinal and
            // case-sensitive, so "ids" would not match. The cast on ConsumedReport runs only when
            // the sequence is enumerated, so a report of the wrong type throws
            // InvalidCastException inside whichever rule first walks the sequence, not here. A
            // null DocumentName throws at the same point.
            IDSChildDocuments = ChildDocuments
                .Where(s => s.DocumentName.Equals(Schedule.IDS.ToString())).Select(p => (IDS2019)p.ConsumedReport);
            LSChildDocuments = ChildDocuments
                .Where(s => s.DocumentName.Equals(Schedule.LS.ToString())).Select(p => (LS2017)p.ConsumedReport);
            CGTSChildDocuments = ChildDocuments
                .Where(s => s.DocumentName.Equals(Schedule.CGTS.ToString())).Select(p => (CGTS2018)p.ConsumedReport);
            PSSChildDocuments = ChildDocuments
                .Where(s => s.DocumentName.Equals(Schedule.PSS.ToString())).Select(p => (PSS2018)p.ConsumedReport);
            RSChildDocuments = ChildDocuments
                .Where(s => s.DocumentName.Equals(Schedule.RS.ToString())).Select(p => (RS2018)p.ConsumedReport);
            FTERChildDocuments = ChildDocuments
                .Where(s => s.DocumentName.Equals(Schedule.FTER.ToString())).Select(p => (FTER2018)p.ConsumedReport);
            IEEChildDocuments = ChildDocuments
                .Where(s => s.DocumentName.Equals(Schedule.IEE.ToString())).Select(p => (IEE2018)p.ConsumedReport);
        }

        /// <summary>
        /// Returns a new list on each call. An empty list means no cross-form rule failed. The list
        /// holds at most one message per rule method called.
        /// </summary>
        public List<ProcessMessageDocument> ValidateCrossFormRules()
        {
            // Shared accumulator passed to every rule method. Rules only append to it and never
            // read or remove entries.
            var response = new List<ProcessMessageDocument>();
            // Messages appear in this call order, not in identifier order. Because the rules are
            // independent of each other, reordering these calls changes only the order of the
            // returned messages.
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
            return response;
        }

        /// <summary>
        /// Rule 432429 requires a losses schedule when TRT32 is exactly "179" and TRT144 is above
        /// 100000.
        /// </summary>
        private void VRATOTRT432429(List<ProcessMessageDocument> response)
        {
            // The threshold is strict: with TRT32 = "179", a TRT144 of 100000 passes and 100001
            // fails. An absent TRT144 counts as 0 and never fails. The string comparison is exact,
            // so " 179" or "0179" does not match.
            if (LSChildDocuments.Count() == 0 && ParentDocument != null
                && !string.IsNullOrWhiteSpace(ParentDocument.TRT32) && ParentDocument.TRT32 == "179"
                && ParentDocument.TRT144.GetValueOrDefault() > 100000)
            {
                // Location points at the tax-losses-deducted element, which is the field that
                // crossed the threshold.
                var lsCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432429",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Losses schedule must be attached",
                    LongDescription = "Public unit trust (listed other than cash management unit trust) that have Tax losses deducted of greater than $100,000 must complete Part B1 of the Losses schedule for unconsolidated entities",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TaxLossesDeducted.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432429" } }
                };
                // TRT32 is passed as its raw string. TRT144 goes through GetValueOrDefault, but
                // here it is known to be present because it exceeded 100000.
                lsCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT32", Value = ParentDocument.TRT32 });
                lsCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT144", Value = ParentDocument.TRT144.GetValueOrDefault().ToString() });
                response.Add(lsCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432042 requires a capital gains schedule when TRT133 exceeds 10000, unless TRT44 is
        /// true.
        /// </summary>
        protected void VRATOTRT432042(List<ProcessMessageDocument> response)
        {
            // Example: TRT133 = 10001 with TRT44 absent fails, because an absent TRT44 counts as
            // false; TRT133 = 10000 passes. Setting TRT44 to true suppresses the rule whatever the
            // amount.
            if (CGTSChildDocuments.Count() == 0 && ParentDocument != null
                && ParentDocument.TRT133.GetValueOrDefault() > 10000 && !ParentDocument.TRT44.GetValueOrDefault())
            {
                var cgtsCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432042",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Capital Gains Tax schedule must be present",
                    LongDescription = "If Net capital gain is greater than $10,000, a Capital Gains Tax schedule must be present",
                    Location = "/xbrli:xbrl/tns:OrganisationDetails.TaxConsolidationStatus.Indicator",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432042" } }
                };
                cgtsCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT133", Value = ParentDocument.TRT133.GetValueOrDefault().ToString() });
                cgtsCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT44", Value = ParentDocument.TRT44.GetValueOrDefault().ToString() });
                response.Add(cgtsCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432210 requires a losses schedule when TRT145 plus TRT475 exceeds 100000, unless
        /// TRT44 is true.
        /// </summary>
        protected void VRATOTRT432210(List<ProcessMessageDocument> response)
        {
            // The two amounts are added before the test, so neither needs to exceed the limit
            // alone. For example, 60000 + 40001 = 100001 fails, while 60000 + 40000 passes. An
            // absent amount counts as 0.
            if (LSChildDocuments.Count() == 0 && ParentDocument != null
                && ParentDocument.TRT145.GetValueOrDefault() + ParentDocument.TRT475.GetValueOrDefault() > 100000 && !ParentDocument.TRT44.GetValueOrDefault())
            {
                // This message sets no LongDescription, so consumers receive only the short
                // Description.
                var lsCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432210",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Losses schedule must be attached where total of tax losses and net capital losses exceeds $100000",
                    Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432210" } }
                };
                lsCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT145", Value = ParentDocument.TRT145.GetValueOrDefault().ToString() });
                lsCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT475", Value = ParentDocument.TRT475.GetValueOrDefault().ToString() });
                lsCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT44", Value = ParentDocument.TRT44.GetValueOrDefault().ToString() });
                response.Add(lsCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432043 requires at least one payment summary schedule when TRT46 plus TRT47 is
        /// positive. When schedules are present, 432044 checks their total instead.
        /// </summary>
        protected void VRATOTRT432043(List<ProcessMessageDocument> response)
        {
            // The sum is tested, not each field. For example, TRT46 = 0 and TRT47 = 250 fails with
            // no PSS attached. Absent fields count as 0.
            if (PSSChildDocuments.Count() == 0 && ParentDocument.TRT46.GetValueOrDefault() + ParentDocument.TRT47.GetValueOrDefault() > 0)
            {
                // The message Code (GEN.430019) and the RuleIdentifier parameter (TRT.432043)
                // carry different identifiers. The Location's contextRef predicate selects the
                // element in the RPJAUSPrimId context.
                var pssCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430019",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Payment Summary schedule must be present if Gross payments where ABN not quoted is present",
                    Location = "/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount[@contextRef='" + ParentDocument.RPJAUSPrimId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432043" } }
                };
                pssCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT46", Value = ParentDocument.TRT46.GetValueOrDefault().ToString() });
                pssCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT47", Value = ParentDocument.TRT47.GetValueOrDefault().ToString() });
                response.Add(pssCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432044 runs only when PSS schedules exist. It compares TRT46 + TRT47 with the total
        /// of PSS19 over every context of every PSS schedule.
        /// </summary>
        protected void VRATOTRT432044(List<ProcessMessageDocument> response)
        {
            // Accumulates PSS19 across all schedules and all their
            // RPPayerPSSeqNumContextCollection entries. Absent values add 0.
            decimal sumPss23 = 0;
            foreach (var item in PSSChildDocuments)
            {
                // Example: two schedules whose contexts carry PSS19 values of 300 and of 150 + 50
                // give a total of 500.
                sumPss23 = sumPss23 + item.RPPayerPSSeqNumContextCollection.
                    Sum(c => (c.PSS19.GetValueOrDefault()));
            }

            // The comparison is exact decimal inequality, so a one-cent difference fails. With the
            // 500 total above, TRT46 = 400 and TRT47 = 100 pass.
            if (PSSChildDocuments.Count() > 0 && ParentDocument != null &&
                ParentDocument.TRT46.GetValueOrDefault() + ParentDocument.TRT47.GetValueOrDefault()
                != sumPss23)
            {
                var pssCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430020",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross payment where ABN not quoted must equal sum of payments on schedule",
                    LongDescription = "The sum of gross payment with indicator 'N' in the Payment Summary schedule must equal the sum of Primary production and Non-primary production Gross payments where ABN not quoted on main return form",
                    Location = "/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount[@contextRef='" + ParentDocument.RPJAUSPrimId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432044" } }
                };
                pssCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT46", Value = ParentDocument.TRT46.GetValueOrDefault().ToString() });
                pssCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT47", Value = ParentDocument.TRT47.GetValueOrDefault().ToString() });
                response.Add(pssCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432051 compares TRT49 with the total of PSS18 over all contexts of all PSS
        /// schedules, and only when at least one PSS exists.
        /// </summary>
        protected void VRATOTRT432051(List<ProcessMessageDocument> response)
        {
            // Summed the same way as in 432044, but over PSS18. Absent values add 0.
            decimal sumPss30 = 0;
            foreach (var item in PSSChildDocuments)
            {
                sumPss30 = sumPss30 + item.RPPayerPSSeqNumContextCollection.
                    Sum(c => (c.PSS18.GetValueOrDefault()));
            }

            // decimal.Equals compares numeric value, not scale, so 100.00 equals 100. An absent
            // TRT49 compares as 0, so it passes only when the PSS18 total is also 0.
            if (PSSChildDocuments.Count() > 0 && ParentDocument != null && !ParentDocument.TRT49.GetValueOrDefault().Equals(sumPss30))
            {
                // The Code (TRT.432749) differs from the RuleIdentifier (TRT.432051).
                var pssCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432749",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross payment - Foreign Resident Withholding (excluding capital gains) is incorrect",
                    LongDescription = "The sum of gross payments with indicator 'F' in the Payment Summary schedule must be equal to total gross payment subject to foreign resident withholding (excluding capital gains) non-primary production on the main return form.",
                    Location = "/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432051" } }
                };
                // Only the parent value is reported. The computed PSS18 total is not added as a
                // parameter.
                pssCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT49", Value = ParentDocument.TRT49.GetValueOrDefault().ToString() });
                response.Add(pssCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432088 handles both a missing schedule and a mismatched total in one rule. It
        /// applies only when TRT73 is positive.
        /// </summary>
        protected void VRATOTRT432088(List<ProcessMessageDocument> response)
        {
            // Total of PSS23 over every context of every PSS schedule. With no schedules it stays
            // 0.
            decimal sumPss38 = 0;
            foreach (var item in PSSChildDocuments)
            {
                sumPss38 = sumPss38 + item.RPPayerPSSeqNumContextCollection.
                    Sum(c => (c.PSS23.GetValueOrDefault()));
            }

            // Example: TRT73 = 150 fails with no PSS attached. It also fails when schedules total
            // 140 and passes when they total exactly 150. A TRT73 of 0, or an absent TRT73, skips
            // the rule.
            if (ParentDocument.TRT73.GetValueOrDefault() > 0 && ParentDocument != null &&
                (PSSChildDocuments.Count() == 0 || !ParentDocument.TRT73.GetValueOrDefault().Equals(sumPss38)))
            {
                var pssCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430183",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Payment Summary schedule must include Tax withheld where ABN not quoted amount",
                    LongDescription = "If an amount greater than zero has been entered at Tax withheld from payments where ABN no quoted, then a Payment Summary schedule must be present and it must include the same total amount of Tax withheld from payments where ABN no quoted",
                    Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldWhereABNNotQuoted.Amount[@contextRef='" + ParentDocument.RPJAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432088" } }
                };
                pssCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT73", Value = ParentDocument.TRT73.GetValueOrDefault().ToString() });
                response.Add(pssCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432115 requires that, when a rental schedule is attached, the return shows gross
        /// rent or a non-zero rental deduction.
        /// </summary>
        protected void VRATOTRT432115(List<ProcessMessageDocument> response)
        {
            // TRT89 counts as shown merely by being present, even as 0. TRT90 to TRT92 count only
            // when present and non-zero. For example, TRT89 absent with TRT90 = 0 fails, while
            // TRT89 = 0 present passes.
            if (RSChildDocuments.Count() > 0
                && !(ParentDocument.TRT89.HasValue ||
                    (ParentDocument.TRT90.HasValue && !ParentDocument.TRT90.GetValueOrDefault().Equals(0)) ||
                    (ParentDocument.TRT91.HasValue && !ParentDocument.TRT91.GetValueOrDefault().Equals(0)) ||
                    (ParentDocument.TRT92.HasValue && !ParentDocument.TRT92.GetValueOrDefault().Equals(0))))
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430082",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross rent and Rental deduction amounts must be present",
                    LongDescription = "If a Rental property schedule is present, Gross rent or rental deductions must be present",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432115" } }
                };
                // Absent fields are written as 0, so the parameters cannot tell an absent value
                // from a present zero.
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT89", Value = ParentDocument.TRT89.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT90", Value = ParentDocument.TRT90.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT91", Value = ParentDocument.TRT91.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT92", Value = ParentDocument.TRT92.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432116 compares TRT89 with the gross rent total across all rental schedules.
        /// </summary>
        protected void VRATOTRT432116(List<ProcessMessageDocument> response)
        {
            // Each schedule contributes RS38 + RS39. For example, schedules with 12000 + 0 and
            // 8000 + 500 give 20500.
            decimal sumRs38Rs39 = 0;
            foreach (var item in RSChildDocuments)
            {
                sumRs38Rs39 = sumRs38Rs39 + item.RS38.GetValueOrDefault() + item.RS39.GetValueOrDefault();
            }

            // An absent TRT89 compares as 0, so it passes only when the schedules also total 0.
            // With no rental schedules the rule is skipped; 432120 covers that case.
            if (RSChildDocuments.Count() > 0 && !ParentDocument.TRT89.GetValueOrDefault().Equals(sumRs38Rs39))
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430083",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross rent must equal the total Gross rent in the Rental Schedules",
                    LongDescription = "The Gross rent amount in the main form must equal the total Gross rent present in all Rental property schedules",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432116" } }
                };
                // This message carries only the RuleIdentifier parameter.
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432117 compares the net rent derived from the return with the total RS59 across all
        /// rental schedules.
        /// </summary>
        protected void VRATOTRT432117(List<ProcessMessageDocument> response)
        {
            // Total of RS59 across schedules, with absent values adding 0.
            decimal sumRs59 = 0;
            foreach (var item in RSChildDocuments)
            {
                sumRs59 = sumRs59 + item.RS59.GetValueOrDefault();
            }

            // Net rent is TRT89 minus TRT90, TRT91 and TRT92, with absent fields as 0. For
            // example, 20000 - 5000 - 2000 - 3000 = 10000 must equal the RS59 total exactly.
            if (RSChildDocuments.Count() > 0 && !(ParentDocument.TRT89.GetValueOrDefault() - ParentDocument.TRT90.GetValueOrDefault() - ParentDocument.TRT91.GetValueOrDefault() - ParentDocument.TRT92.GetValueOrDefault()).Equals(sumRs59))
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430084",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Net rent must equal the total net rent in the Rental Schedules",
                    LongDescription = "The net rent amount in the main form (Gross rent minus rental deduction amounts) must equal the total Net rent present in all Rental property schedules",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432117" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT89", Value = ParentDocument.TRT89.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT90", Value = ParentDocument.TRT90.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT91", Value = ParentDocument.TRT91.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT92", Value = ParentDocument.TRT92.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432120 requires a rental schedule when the return shows rental figures.
        /// </summary>
        protected void VRATOTRT432120(List<ProcessMessageDocument> response)
        {
            // A present TRT89 triggers the rule even at 0, whereas TRT90 to TRT92 trigger it only
            // when above 0. A negative deduction alone therefore does not require a schedule.
            if (RSChildDocuments.Count() == 0
                && (ParentDocument.TRT89.HasValue || ParentDocument.TRT90.GetValueOrDefault() > 0 ||
                    ParentDocument.TRT91.GetValueOrDefault() > 0 || ParentDocument.TRT92.GetValueOrDefault() > 0))
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430081",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Rental schedule must be present",
                    LongDescription = "If there is a positive amount at Gross rent or at any Rental deductions item, then a Rental property schedule must be submitted for each rental property",
                    Location = "/xbrli:xbrl/tns:Income.Operating.RentalIncomeGross.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432120" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT89", Value = ParentDocument.TRT89.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT90", Value = ParentDocument.TRT90.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT91", Value = ParentDocument.TRT91.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT92", Value = ParentDocument.TRT92.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432122 compares TRT90 with the total of RS48 across all rental schedules.
        /// </summary>
        protected void VRATOTRT432122(List<ProcessMessageDocument> response)
        {
            // Absent RS48 values add 0.
            decimal sumRS48 = 0;
            foreach (var item in RSChildDocuments)
            {
                sumRS48 = sumRS48 + item.RS48.GetValueOrDefault();
            }

            // Exact decimal comparison; an absent TRT90 compares as 0. Skipped when no rental
            // schedule is attached.
            if (RSChildDocuments.Count() > 0 && !ParentDocument.TRT90.GetValueOrDefault().Equals(sumRS48))
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430086",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Rental Interest deductions must equal the total Interest deductions in the Rental Schedules",
                    LongDescription = "The Interest deductions amount in the main form must equal the total of all Interest deductions in the Rental property schedules",
                    Location = "/xbrli:xbrl/tns:Expense.Interest.Amount[@contextRef='" + ParentDocument.RPJAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432122" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT90", Value = ParentDocument.TRT90.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }

        }

        /// <summary>
        /// Rule 432124 compares TRT91 with the total of RS54 across all rental schedules.
        /// </summary>
        protected void VRATOTRT432124(List<ProcessMessageDocument> response)
        {
            decimal sumRS54 = 0;
            foreach (var item in RSChildDocuments)
            {
                sumRS54 = sumRS54 + item.RS54.GetValueOrDefault();
            }

            // Exact comparison; an absent TRT91 compares as 0. Skipped when no rental schedule is
            // attached.
            if (RSChildDocuments.Count() > 0 && !ParentDocument.TRT91.GetValueOrDefault().Equals(sumRS54))
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430088",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Capital works deductions must equal the total Capital works deductions in the Rental Schedules",
                    LongDescription = "The Capital works deductions amount in the main form must equal the total of all Capital works deductions in the Rental property schedules",
                    Location = "/xbrli:xbrl/tns:Expense.CapitalWorksDeduction.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432124" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT91", Value = ParentDocument.TRT91.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432126 compares TRT92 with the total of the remaining per-schedule deduction
        /// fields.
        /// </summary>
        protected void VRATOTRT432126(List<ProcessMessageDocument> response)
        {
            decimal sumRs = 0;
            foreach (var item in RSChildDocuments)
            {
                // The list runs RS40 to RS58 but leaves out RS48 and RS54, which 432122 and 432124
                // compare with TRT90 and TRT91. Any field added here should be checked against
                // those two rules.
                sumRs = sumRs + item.RS40.GetValueOrDefault() + item.RS41.GetValueOrDefault() + item.RS42.GetValueOrDefault()
                    + item.RS43.GetValueOrDefault() + item.RS44.GetValueOrDefault() + item.RS45.GetValueOrDefault()
                    + item.RS46.GetValueOrDefault() + item.RS47.GetValueOrDefault() + item.RS49.GetValueOrDefault()
                    + item.RS50.GetValueOrDefault() + item.RS51.GetValueOrDefault() + item.RS52.GetValueOrDefault()
                    + item.RS53.GetValueOrDefault() + item.RS55.GetValueOrDefault() + item.RS56.GetValueOrDefault()
                    + item.RS57.GetValueOrDefault() + item.RS58.GetValueOrDefault();
            }

            // Exact comparison against the accumulated total; an absent TRT92 compares as 0.
            if (RSChildDocuments.Count() > 0 && !ParentDocument.TRT92.GetValueOrDefault().Equals(sumRs))
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430090",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Other rental deductions must equal the total other deductions in the Rental Schedules",
                    LongDescription = "The Other rental deductions amount in the main form must equal the total of all rental expenses in the Rental property, excluding Interest deductions and Capital works deductions",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.RentalIncomeDeductionsOtherThanInterestAndCapitalWorks.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432126" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT92", Value = ParentDocument.TRT92.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 438002 requires an IDS when TRT138 is true. An absent TRT138 counts as false and
        /// passes.
        /// </summary>
        protected void VRATOGEN438002(List<ProcessMessageDocument> response)
        {
            //VR.PRIBEZA.GEN.438002
            if (ParentDocument.TRT138.GetValueOrDefault() && IDSChildDocuments.Count() == 0)
            {
                var genericCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438002",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule is not attached",
                    LongDescription = "The answer to the question 'Did the entity have either a direct or indirect interest in a foreign trust, controlled foreign company or transferor trust?' is 'Yes', and no International Dealings Schedule is attached.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438002" } }
                };
                genericCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT138", Value = ParentDocument.TRT138.GetValueOrDefault().ToString() });
                response.Add(genericCustomMessage);
            }

        }

        /// <summary>
        /// Rule 432646 fails when the IDS attributed amounts exceed TRT134 plus TRT136.
        /// </summary>
        protected void VRATOTRT432646(List<ProcessMessageDocument> response)
        {
            // Unlike most later IDS rules, this one adds up values from every IDS rather than
            // reading only the last one.
            decimal sum = 0;
            foreach (var item in IDSChildDocuments)
            {
                // Each IDS contributes IDS191 + IDS192 + IDS193, with absent values as 0.
                sum = sum + item.IDS191.GetValueOrDefault()
                     + item.IDS192.GetValueOrDefault()
                     + item.IDS193.GetValueOrDefault();
            }

            // The test is strictly greater-than, so equal totals pass. For example, an IDS total
            // of 900 against TRT134 = 500 and TRT136 = 300 fails. With no IDS the total is 0, so
            // the rule can fail only if TRT134 + TRT136 is negative.
            if (sum > ParentDocument.TRT134.GetValueOrDefault() + ParentDocument.TRT136.GetValueOrDefault())
            {
                // The Code (TRT.432714) differs from the RuleIdentifier (TRT.432646). The
                // contextRef selects the element in the RPJFOREIGNCFCUCId context.
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432714",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Attributed foreign income incorrect",
                    LongDescription = "The sum of amounts at attributable income of controlled foreign companies and controlled foreign trusts on the IDS should be equal to or less than the sum of amounts at Listed country and Unlisted country on the trust return form.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.Attributed.Amount[@contextRef='" + ParentDocument.RPJFOREIGNCFCUCId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432646" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT134", Value = ParentDocument.TRT134.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT136", Value = ParentDocument.TRT136.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }

        }

        /// <summary>
        /// Regex.IsMatch throws on null input, so the whitespace test must run first. The anchored
        /// pattern accepts exactly one uppercase R or V; "r", "RV" and " R" all fail.
        /// </summary>
        protected void VRATOTRT432017(List<ProcessMessageDocument> response)
        {
            //Validation rule 1 – If Elections.FamilyTrustElectionRevocation.Code is present as V/R then FTERChildDocuments.Count() must be > 0
            //VR.PRIBEZA.TRT.432017
            if (!string.IsNullOrWhiteSpace(ParentDocument.TRT29) && Regex.IsMatch(ParentDocument.TRT29, "^(R|V)$") && FTERChildDocuments.Count() == 0)
            {
                // The Code uses the GEN prefix while the RuleIdentifier uses TRT.
                var genericCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.432017",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Family trust election or revocation schedule must be present",
                    Location = "/xbrli:xbrl/tns:Elections.FamilyTrustElectionRevocation.Code",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432017" } }
                };
                genericCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT29", Value = ParentDocument.TRT29 });
                response.Add(genericCustomMessage);
            }
        }

        /// <summary>
        /// ToUpper lets a lower-case "r" trigger this rule, unlike the case-sensitive pattern in
        /// 432017. Any other value, including "V", passes.
        /// </summary>
        protected void VRATOTRT432020(List<ProcessMessageDocument> response)
        {
            //Validation rule 3 – VR.PRIBEZA.GEN.430180 (if Elections.InterposedEntityElectionRevocation.Code is present as R
            //then IEEChildDocument must be present)
            if (!string.IsNullOrWhiteSpace(ParentDocument.TRT31) && ParentDocument.TRT31.ToUpper().Equals("R") && IEEChildDocuments.Count() == 0)
            {
                var genericCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430180",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "If the Interposed Entity Election revocation code is present, an IEE schedule must be present",
                    Location = "/xbrli:xbrl/tns:Elections.InterposedEntityElectionRevocation.Code",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432020" } }
                };
                genericCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT31", Value = ParentDocument.TRT31 });
                response.Add(genericCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432011 checks the revocation year against the return's year, but only when some IEE
        /// marks a revocation.
        /// </summary>
        protected void VRATOTRT432011(List<ProcessMessageDocument> response)
        {
            //Validation rule 4 – VR.PRIBEZA.GEN.430176
            bool revocation = false;
            // The year comes from the IEE visited last, not from the IEE that carries the "R".
            int specifiedYear = 0;
            foreach (var item in IEEChildDocuments)
            {
                // The match is case-sensitive, so a lower-case "r" does not set revocation here,
                // even though 432020 accepts it.
                if (!string.IsNullOrWhiteSpace(item.IEE116) && item.IEE116.Equals("R"))
                {
                    revocation = true;
                }
                // Overwritten on every pass, so with several IEEs only the last IEE82 is compared.
                // An absent IEE82 gives 0.
                specifiedYear = item.IEE82.GetValueOrDefault();
            }
            // Needs a present TRT1. Example: TRT1 = 2019, an IEE with IEE116 = "R", and a last
            // IEE82 of 2018 fails. The same inputs with 2019 pass.
            if (ParentDocument.TRT1.HasValue && IEEChildDocuments.Count() > 0
                && revocation && !ParentDocument.TRT1.GetValueOrDefault().Equals(specifiedYear))
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430176",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Year of revocation must be the same as the year of the return",
                    LongDescription = "The income year for which the details of the Interposed Entity Election are being revoked must equal the income year of the main return being lodged.",
                    Location = "/xbrli:xbrl/tns:Report.TargetFinancial.Year",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432011" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT1", Value = ParentDocument.TRT1.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432019 requires TRT30 to be present whenever an IEE is attached. A present zero
        /// satisfies it.
        /// </summary>
        protected void VRATOTRT432019(List<ProcessMessageDocument> response)
        {
            //Validation rule 5 - VR.PRIBEZA.GEN.430178
            if (ParentDocument.TRT30.HasValue == false && IEEChildDocuments.Count() > 0)
            {
                var genericCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430178",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "IEE specified income year must be present",
                    LongDescription = "If an IEE schedule is present, the Interposed entity election status - Specified income year must be present",
                    Location = "/xbrli:xbrl/tns:Elections.InterposedEntityElectionStatus.Year",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432019" } }
                };
                // For an absent TRT30 the parameter shows 0, because GetValueOrDefault supplies
                // the default.
                genericCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT30", Value = ParentDocument.TRT30.GetValueOrDefault().ToString() });
                response.Add(genericCustomMessage);
            }
        }

        /// <summary>
        /// Rule 430008 fails when any IEE quotes the parent's own TFN as the family trust TFN.
        /// </summary>
        protected void VRATOGEN430008(List<ProcessMessageDocument> response)
        {
            bool family = false;
            foreach (var item in IEEChildDocuments)
            {
                // string.Equals here is ordinal and case-sensitive, and it returns false when
                // RPIdentifierTFN is null. Empty or whitespace IEE50 values are never compared.
                if (!string.IsNullOrWhiteSpace(item.IEE50) && item.IEE50.Equals(ParentDocument.RPIdentifierTFN))
                {
                    family = true;
                }

            }
            // One matching IEE is enough. Extra matches still produce a single message.
            if (IEEChildDocuments.Count() > 0 && family)
            {
                var genericCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.430008",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The Family Trust TFN on the IEE must not be the same as the main entity TFN",
                    LongDescription = "An Entity cannot interpose itself; therefore the family trust tax file number quoted in Interposed Entity Election cannot be the same as the tax file number of the entity making the election",
                    Location = "/xbrli:xbrl/xbrli:context",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430008" } }
                };
                // No field values are attached, so consumers cannot tell which IEE matched.
                response.Add(genericCustomMessage);
            }

        }

        /// <summary>
        /// Rule 432647 fails when any IDS reports IDS188 above a positive TRT134.
        /// </summary>
        protected void VRATOTRT432647(List<ProcessMessageDocument> response)
        {
            bool cfcs = false;
            foreach (var item in IDSChildDocuments)
            {
                // When TRT134 is 0 or absent the rule never fires, whatever IDS188 holds. Example:
                // TRT134 = 1000 with one IDS at IDS188 = 1500 fails; 1000 passes.
                if (ParentDocument.TRT134.GetValueOrDefault() > 0 && item.IDS188.GetValueOrDefault() > ParentDocument.TRT134.GetValueOrDefault())
                {
                    cfcs = true;
                }
            }

            if (IDSChildDocuments.Count() > 0 && cfcs)
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432647",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Attributed foreign income incorrect",
                    LongDescription = "Assessable income of controlled foreign companies and controlled foreign trusts under section 456 for Listed countries (Question 22 Label A) on the IDS should be equal to or less than Attributed foreign income - Listed country on the trust return.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.Attributed.Amount[@contextRef='" + ParentDocument.RPJFOREIGNCFCLCId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432647" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT134", Value = ParentDocument.TRT134.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432650 requires interest expenses on the return when the IDS shows debt deductions
        /// under IDS207.
        /// </summary>
        protected void VRATOTRT432650(List<ProcessMessageDocument> response)
        {
            // Despite the loop, this holds only the last IDS's IDS207. The value is assigned on
            // each pass, not added.
            decimal sum = 0;
            foreach (var item in IDSChildDocuments)
            {
                sum = item.IDS207.GetValueOrDefault();
            }

            bool interestExpensesRequired;
            // All three must hold: TRT470 is zero or absent, TRT182 is zero or absent, and either
            // there is no other-deductions collection or at least one entry has TRT129 of zero or
            // absent. Because Any is used, one zero entry among non-zero ones still counts. An
            // empty, non-null collection makes Any false, so the rule cannot fire.
            if (ParentDocument.TRT470.GetValueOrDefault().Equals(0) && ParentDocument.TRT182.GetValueOrDefault().Equals(0) &&
                (ParentDocument.OtherDeductionsCollection == null ||
                 (ParentDocument.OtherDeductionsCollection != null &&
                  ParentDocument.OtherDeductionsCollection.Any(c => c.TRT129.GetValueOrDefault().Equals(0)))))
            {
                // Example: TRT470 and TRT182 absent, no collection, and a last IDS207 of 400
                // fails. The same case with IDS207 = 0 passes.
                interestExpensesRequired = sum > 0;
            }
            else
            {
                interestExpensesRequired = false;
            }
            if (interestExpensesRequired)
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432650",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Interest expenses required",
                    LongDescription = "If Debt deductions in earning non-assessable foreign income claimed under s25-90 has been completed on the IDS then Total interest expenses or Other deductions or Interest expenses overseas must be greater than zero on trust return form.",
                    Location = "/xbrli:xbrl/tns:Expense.Operating.Interest.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432650" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT470", Value = ParentDocument.TRT470.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT182", Value = ParentDocument.TRT182.GetValueOrDefault().ToString() });
                // Lists every TRT129 value joined by commas, such as "0,500", or the literal text
                // "null" when there is no collection.
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT129", Value = ParentDocument.OtherDeductionsCollection != null ? string.Join(",", ParentDocument.OtherDeductionsCollection.Select(c => c.TRT129.GetValueOrDefault())) : "null" });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// shareOfNetIncome is IDS219 from the last IDS enumerated. A positive value there requires TRT140 to
        /// be present; a present zero satisfies the rule.
        /// </summary>
        protected void VRATOTRT432651(List<ProcessMessageDocument> response)
        {
            decimal shareOfNetIncome = 0;
            foreach (var item in IDSChildDocuments)
            {
                shareOfNetIncome = item.IDS219.GetValueOrDefault();
            }

            // The Count test and the positive-share test both need an IDS, since the share stays 0
            // without one.
            if (IDSChildDocuments.Count() > 0 && !ParentDocument.TRT140.HasValue &&
                shareOfNetIncome > 0)
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432651",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross other assessable foreign source income required",
                    LongDescription = "If Total amount of your share of net income/distribution of profit (Question 29 Label C) has been completed on the IDS then the Gross Other assessable foreign source income (Item 23 Label B) must be completed on the trust return form.",
                    Location = "/xbrli:xbrl/tns:Income.Other.Amount[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432651" } }
                };
                // An absent TRT140 is reported as 0.
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT140", Value = ParentDocument.TRT140.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432652 requires TRT131 to be true when the last IDS answers true at IDS208.
        /// </summary>
        protected void VRATOTRT432652(List<ProcessMessageDocument> response)
        {
            bool capital = false;
            foreach (var item in IDSChildDocuments)
            {
                // Only the last IDS's answer survives the loop; an absent IDS208 counts as false.
                capital = item.IDS208.GetValueOrDefault();
            }

            // An absent TRT131 counts as false, so it fails just like an explicit false.
            if (IDSChildDocuments.Count() > 0 && !ParentDocument.TRT131.GetValueOrDefault() && capital)
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432652",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Check response to CGT event question",
                    LongDescription = "If there is a 'True' response to 'Did you have any capital gains tax (CGT) events in relation to your interest in a foreign company?' On the IDS then a 'True' response is required at 'Did you have a CGT event during the year?' on the trust return.",
                    Location = "/xbrli:xbrl/tns:CapitalGainsTax.Event.Indicator",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432652" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT131", Value = ParentDocument.TRT131.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432653 requires TRT133 to be present when the last IDS shows a positive IDS209.
        /// </summary>
        protected void VRATOTRT432653(List<ProcessMessageDocument> response)
        {
            decimal net = 0;
            foreach (var item in IDSChildDocuments)
            {
                // Assigned, not summed, so with several IDS only the last value is tested.
                net = item.IDS209.GetValueOrDefault();
            }

            // Only presence matters: TRT133 = 0 satisfies this rule. Contrast 432042, which
            // compares TRT133 with an amount.
            if (IDSChildDocuments.Count() > 0 && !ParentDocument.TRT133.HasValue &&
                net > 0)
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432653",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Net capital gain required",
                    LongDescription = "If Capital gain amounts has been completed on the IDS then Net capital gain must be completed on the trust return.",
                    Location = "/xbrli:xbrl/tns:Income.CapitalGainsNet.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432653" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT133", Value = ParentDocument.TRT133.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432655 requires a positive TRT183 when the last IDS shows royalties deductions at
        /// IDS22.
        /// </summary>
        protected void VRATOTRT432655(List<ProcessMessageDocument> response)
        {
            decimal roy = 0;
            foreach (var item in IDSChildDocuments)
            {
                // The last IDS's IDS22 overwrites any earlier value.
                roy = item.IDS22.GetValueOrDefault();
            }
            // Both TRT183 clauses together mean "zero or absent". A positive TRT183 that is
            // smaller than the IDS figure is left to 432656, so the two rules never fire together.
            if (IDSChildDocuments.Count() > 0
                && (ParentDocument.TRT183.GetValueOrDefault().Equals(0) || !ParentDocument.TRT183.HasValue)
                && roy > 0)
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432655",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Royalty expenses overseas required",
                    LongDescription = "If a Royalties deduction amount (Question 6a Label C) has been completed on the IDS then Royalty expenses overseas (BPI Label R) must be greater than zero on the partnership or trust return form.",
                    Location = "/xbrli:xbrl/tns:Expense.Royalties.Amount[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432655" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT183", Value = ParentDocument.TRT183.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// cfcNumbersNotShown reflects only the last IDS: it is true when IDS185, IDS186 and IDS187 are all absent.
        /// A present zero counts as shown, which is what the message asks for.
        /// </summary>
        protected void VRATOTRT432648(List<ProcessMessageDocument> response)
        {
            bool cfcNumbersNotShown = false;
            foreach (var item in IDSChildDocuments)
            {
                cfcNumbersNotShown = !item.IDS185.HasValue
                    && !item.IDS186.HasValue
                    && !item.IDS187.HasValue;
            }

            // Example: TRT134 = 0 and TRT136 = 250, with the last IDS missing all three counts,
            // fails. Entering 0 at any one of them passes.
            if (IDSChildDocuments.Count() > 0
                && (ParentDocument.TRT134.GetValueOrDefault() > 0
                || ParentDocument.TRT136.GetValueOrDefault() > 0) && cfcNumbersNotShown)
            {
                // The Code (TRT.432756) differs from the RuleIdentifier (TRT.432648).
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432756",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Number of controlled foreign companies or trusts required",
                    LongDescription = "Listed country, Unlisted country or Transferor trust (Item 8 Labels B, U or V) has been completed on the trust return form and the number of controlled foreign companies or trusts (Question 21) on the IDS has not been shown. Show zero at Question 21 Labels B, C or D on the IDS if at the end of your income year you no longer held an interest in CFCs or CFTs.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.Attributed.Amount[@contextRef='" + ParentDocument.RPJFOREIGNCFCLCId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432648" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT134", Value = ParentDocument.TRT134.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT136", Value = ParentDocument.TRT136.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432656 fails when a positive TRT183 is below the last IDS's IDS22.
        /// </summary>
        protected void VRATOTRT432656(List<ProcessMessageDocument> response)
        {
            decimal roy = 0;
            foreach (var item in IDSChildDocuments)
            {
                // Taken from the last IDS only, as in 432655.
                roy = item.IDS22.GetValueOrDefault();
            }
            // Example: TRT183 = 500 against IDS22 = 800 fails; equal values pass. A zero or absent
            // TRT183 is skipped here and handled by 432655.
            if (IDSChildDocuments.Count() > 0
                && ParentDocument.TRT183.GetValueOrDefault()> 0 &&
                ParentDocument.TRT183.GetValueOrDefault() < roy)
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432656",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Royalties deductions incorrect",
                    LongDescription = "If Royalties deductions has been completed on the IDS then it must be less than or equal to Royalty expenses overseas on the trust return form",
                    Location = "/xbrli:xbrl/tns:Expense.Royalties.Amount[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432656" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT183", Value = ParentDocument.TRT183.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432720 requires the last IDS to answer true at IDS177 when the return shows TOFA
        /// gains or losses.
        /// </summary>
        protected void VRATOTRT432720(List<ProcessMessageDocument> response)
        {
            bool tofa = false;
            foreach (var item in IDSChildDocuments)
            {
                // An absent IDS177 counts as false, so a missing answer fails the same way a "no"
                // does.
                tofa = item.IDS177.GetValueOrDefault();
            }

            // Either total above 0 is enough. With no IDS the rule is skipped, since this rule
            // checks the answer, not whether an IDS is present.
            if ((ParentDocument.TRT356.GetValueOrDefault() > 0 || ParentDocument.TRT357.GetValueOrDefault() > 0) && IDSChildDocuments.Count() > 0 && !tofa)
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432762",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Response to TOFA gains or losses is required",
                    LongDescription = "If there is an amount at either 'Total TOFA gains' or 'Total TOFA Losses' that indicates you made a gain or loss from a financial arrangement subject to the TOFA rules, then there must be a 'True' response to 'Are you subject to the Taxation of Financial Arrangements rules contained in Division 230 of the ITAA 1997?' on the IDS.",
                    Location = "/xbrli:xbrl/tns:Income.GainsTotal.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432720" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT356", Value = ParentDocument.TRT356.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT357", Value = ParentDocument.TRT357.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 438017 requires an IDS when TRT449 is true; an absent TRT449 counts as false.
        /// </summary>
        protected void VRATOGEN438017(List<ProcessMessageDocument> response)
        {
            if (ParentDocument.TRT449.GetValueOrDefault() && IDSChildDocuments.Count() == 0)
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438017",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "If the thin capitalisation rules apply  then International Dealings Schedule must be attached",
                    Location = "/xbrli:xbrl/tns:Liabilities.ThinCapitalisation.ProvisionsApplied.Indicator",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438017" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT449", Value = ParentDocument.TRT449.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432675 requires an IDS when TRT182 is positive. A zero or negative amount does not
        /// require one.
        /// </summary>
        protected void VRATOTRT432675(List<ProcessMessageDocument> response)
        {
            if (ParentDocument.TRT182.GetValueOrDefault() > 0 && IDSChildDocuments.Count() == 0)
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432675",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "An 'International dealings schedule' (IDS) is not attached when a value greater than zero is present at label Interest expenses overseas",
                    Location = "/xbrli:xbrl/tns:Expense.Interest.Amount[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432675" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT182", Value = ParentDocument.TRT182.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432676 requires an IDS when TRT183 is positive. Together with 438002, 438017 and
        /// 432675 it forms the set of conditions that make an IDS mandatory.
        /// </summary>
        protected void VRATOTRT432676(List<ProcessMessageDocument> response)
        {
            if (ParentDocument.TRT183.GetValueOrDefault() > 0 && IDSChildDocuments.Count() == 0)
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432676",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "An 'International dealings schedule' (IDS) is not attached when a value greater than zero is present at label Royalty expenses overseas",
                    Location = "/xbrli:xbrl/tns:Expense.Royalties.Amount[@contextRef='" + ParentDocument.RPJFOREIGNId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432676" } }
                };
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT183", Value = ParentDocument.TRT183.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432707 is the reverse of the IDS-required rules. It fails when an IDS is attached
        /// although none of their triggers holds.
        /// </summary>
        protected void VRATOTRT432707(List<ProcessMessageDocument> response)
        {
            // Each indicator must be false or absent, and each amount must be zero or absent. The
            // count must be exactly 1, so two or more attached IDS documents do not trigger this
            // rule. Example: every field absent with one IDS fails; a TRT182 of 1 passes.
            if (!ParentDocument.TRT138.GetValueOrDefault() && !ParentDocument.TRT148.GetValueOrDefault() && !ParentDocument.TRT449.GetValueOrDefault()
                && (!ParentDocument.TRT182.HasValue || ParentDocument.TRT182.GetValueOrDefault().Equals(0)) && (!ParentDocument.TRT183.HasValue || ParentDocument.TRT183.GetValueOrDefault().Equals(0)) && (IDSChildDocuments.Count() == 1))
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438031",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule is not required",
                    LongDescription = "If there is a 'NO' response to the questions concerning whether the entity had either a direct or indirect interest in a foreign trust, controlled foreign company or transferor trust and whether the value of dealings with international related parties is greater than $2 million and whether the thin capitalisation provisions apply, and no amounts have been completed at Interest expenses overseas and Royalty expenses overseas, an International Dealings schedule must not be attached.",
                    Location = "/xbrli:xbrl/tns:Income.InternationalDealings.AttributedForeignIncomeForeignTrustorControlledForeignCompanyorTransferorTrust.Indicator",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432707" } }
                };
                // Absent indicators are reported as False and absent amounts as 0.
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT138", Value = ParentDocument.TRT138.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT148", Value = ParentDocument.TRT148.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT449", Value = ParentDocument.TRT449.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT182", Value = ParentDocument.TRT182.GetValueOrDefault().ToString() });
                trtCustomMessage.Parameters.Add(new ProcessMessageParameter { Name = "TRT183", Value = ParentDocument.TRT183.GetValueOrDefault().ToString() });
                response.Add(trtCustomMessage);
            }
        }

        /// <summary>
        /// Rule 432797 fails when TRT487 is true and the single attached IDS answers true at
        /// IDS425.
        /// </summary>
        private void VRATOTRT432797(List<ProcessMessageDocument> response)
        {
            // First is reached only after the count equals 1, so it always finds an element. Each
            // of Count, First and FirstOrDefault runs the filter over ChildDocuments again.
            if (ParentDocument.TRT487.GetValueOrDefault() && IDSChildDocuments.Count() == 1
                && IDSChildDocuments.First().IDS425.GetValueOrDefault())
            {
                var trtCustomMessage = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRT.432797",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Significant Global Entity question on the International Dealings Schedule (IDS) form must not be 'TRUE'.",
                    LongDescription = "If the entity has self-assessed as a Significant Global Entity (SGE), then 'Are you a small business entity, not a significant global entity and your international related party dealings do not exceed 50% of your current year aggregated turnover?' must not be 'TRUE' on the International Dealings Schedule (IDS) form.",
                    Location = "/xbrli:xbrl/tns:OrganisationDetails.SignificantGlobalEntityStatus.Indicator",
                    Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432797" },
                        new ProcessMessageParameter { Name = "TRT487", Value = ParentDocument.TRT487.GetValueOrDefault().ToString() },
                        new ProcessMessageParameter { Name = "IDS425", Value = IDSChildDocuments.FirstOrDefault().IDS425.GetValueOrDefault().ToString() }
                    }
                };
                response.Add(trtCustomMessage);
            }
        }
    }
}
