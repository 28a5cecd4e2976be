/*
 * Checks a consumed SMSFAR 2020 return against the schedules attached to it and collects one error
 * message for each rule that fails. ValidateCrossFormRules runs eight rule methods in a fixed
 * order, and each one reads the parent report and the child collection and adds to one shared
 * list. The rules do not depend on each other, so their order only sets the order of the messages.
 * Five rules look for a missing schedule by comparing each child's DocumentName with a Schedule's
 * text. Three read the IEE schedules through the IEE property, which casts their consumed reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribeza.CD.Inbound.Shared;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;
using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
using VaTS;

namespace Pribeza.CD.Inbound.SMSFAR202002
{
    /// <summary>
    /// Runs the return-level cross-form rules that look at the return and the full set of attached
    /// schedules together, rather than one schedule at a time. The 2021 return's rules
    /// (Pribeza.CD.Inbound.SMSFAR202102), on the 2020 report and its IEE 2018 schedules.
    /// </summary>
    internal class CrossFormValidator
    {
        /// <summary>
        /// The return that every rule reads. It is set once in the constructor and must not be
        /// null, because each rule reads its members directly.
        /// </summary>
        SMSFAR2020 ParentDocument { get; }
        BusinessDocumentCollection ChildDocuments { get; }

        /// <summary>
        /// Every child document named "IEE" is cast to IEE2018; a consumed report of any other type
        /// under that name throws InvalidCastException. Re-evaluated on each access.
        /// </summary>
        IEnumerable<IEE2018> IEE => ChildDocuments.Where(c => c.DocumentName.Equals("IEE")).Select(i => (IEE2018)i.ConsumedReport);

        public CrossFormValidator(SMSFAR2020 report,BusinessDocumentCollection childDocuments)
        {
            ParentDocument = report;
            // A null collection becomes an empty one. With no schedules, every missing-schedule
            // rule then sees its schedule as absent, and the IEE rules find no schedules.
            ChildDocuments = childDocuments ?? new BusinessDocumentCollection();
        }

        /// <summary>
        /// Builds a new list on each call, which is empty when no rule fires. Each rule adds at
        /// most one message.
        /// </summary>
        public List<DataContracts.ProcessMessageDocument> ValidateCrossFormRules()
        {
            var processMessages = new List<DataContracts.ProcessMessageDocument>();

            VRATOSMSFAR436038(processMessages);
            VRATOSMSFAR436051(processMessages);
            VRATOSMSFAR436127(processMessages);
            VRATOSMSFAR436194(processMessages);
            VRATOSMSFAR436197(processMessages);
            VRATOSMSFAR436010(processMessages);
            VRATOSMSFAR436196(processMessages);
            VRATOSMSFAR436252(processMessages);
            return processMessages;
        }

        void VRATOSMSFAR436038(List<DataContracts.ProcessMessageDocument> response)
        {
            // Fires only when no CGTS schedule is attached and SMSFAR33 is strictly over 10000. A
            // null SMSFAR33 makes the lifted comparison false, so .Value in the parameter is only
            // read when a value is present. For example, 10000 passes and 10000.01 fires.
            if (!ChildDocuments.Any(c => c.DocumentName.Equals(Schedule.CGTS.ToString())) && ParentDocument.SMSFAR33 > 10000m)
                response.Add(new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.434034", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "If Net capital gain is more than $10,000, a CGT schedule must be present", Location = "/xbrli:xbrl/tns:Income.CapitalGainsNet.Amount", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436038" }, new DataContracts.ProcessMessageParameter { Name = "SMSFAR33", Value = ParentDocument.SMSFAR33.Value.ToString() } } });
        }

        void VRATOSMSFAR436051(List<DataContracts.ProcessMessageDocument> response)
        {
            // A null SMSFAR42 counts as 0. Any positive amount without a PSS schedule fires, while
            // 0 or a negative amount passes.
            if (!ChildDocuments.Any(c => c.DocumentName.Equals(Schedule.PSS.ToString())) && (ParentDocument.SMSFAR42 ?? 0) > 0)
                response.Add(new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.434044", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Payment summary schedule must be present when Payments where ABN not quoted amount is present", Location= "/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436051" }, new DataContracts.ProcessMessageParameter { Name = "SMSFAR42", Value = (ParentDocument.SMSFAR42 ?? 0).ToString() } } });
        }

        void VRATOSMSFAR436127(List<DataContracts.ProcessMessageDocument> response)
        {
            // Null amounts count as 0 and the sum must be strictly over 100000. With no LS
            // schedule, 60000 + 40000 passes and 60000 + 40001 fires. Both amounts are reported,
            // and null ones show as 0.
            if (!ChildDocuments.Any(c => c.DocumentName.Equals(Schedule.LS.ToString())) && (ParentDocument.SMSFAR85 ?? 0) + (ParentDocument.SMSFAR380 ?? 0) > 100000)
                response.Add(new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.434085", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Losses schedule must be attached if losses carried forward exceeds $100,000", LongDescription = "If the sum of 'Tax losses carried forward to later income years' and 'Net capital losses carried forward to later income years' is greater than $100000, a Losses schedule must be present", Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436127" }, new DataContracts.ProcessMessageParameter { Name = "SMSFAR85", Value = (ParentDocument.SMSFAR85 ?? 0).ToString() }, new DataContracts.ProcessMessageParameter { Name = "SMSFAR380", Value = (ParentDocument.SMSFAR380 ?? 0).ToString() } } });
        }

        void VRATOSMSFAR436194(List<DataContracts.ProcessMessageDocument> response)
        {
            // The blank check runs first, so ToUpper is never called on null. Because the code is
            // upper-cased before the compare, "r" and "v" fire just as "R" and "V" do.
            if (!ChildDocuments.Any(c => c.DocumentName.Equals(Schedule.FTER.ToString())) && !String.IsNullOrWhiteSpace(ParentDocument.SMSFAR163) && (new[] { "R", "V"}).Any(s=>ParentDocument.SMSFAR163.ToUpper().Equals(s)))
                response.Add(new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.432017", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Family trust election or revocation schedule must be present", Location = "/xbrli:xbrl/tns:Elections.FamilyTrustElectionRevocation.Code", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436194" }, new DataContracts.ProcessMessageParameter { Name = "SMSFAR163", Value = ParentDocument.SMSFAR163 } } });
        }

        void VRATOSMSFAR436197(List<DataContracts.ProcessMessageDocument> response)
        {
            // As with the family trust code, the blank check guards ToUpper, and "r" counts the
            // same as "R" when no IEE schedule is attached.
            if (!ChildDocuments.Any(c => c.DocumentName.Equals(Schedule.IEE.ToString())) && !String.IsNullOrWhiteSpace(ParentDocument.SMSFAR165) && ParentDocument.SMSFAR165.ToUpper().Equals("R"))
                response.Add(new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.430180", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "If the Interposed Entity Election revocation code is present, an IEE schedule must be present", Location= "/xbrli:xbrl/tns:Elections.InterposedEntityElectionRevocation.Code", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436197" }, new DataContracts.ProcessMessageParameter { Name = "SMSFAR165", Value = ParentDocument.SMSFAR165 } } });
        }

        void VRATOSMSFAR436010(List<DataContracts.ProcessMessageDocument> response)
        {
            // Compares the IEE's IEE50 with the return's TFN as exact, case-sensitive text, so a
            // difference in spacing or formatting is not a match. When RPIdentifierTFN is null,
            // Equals returns false and nothing fires. Several matching schedules still give only
            // one message.
            if (IEE.Any(i => !String.IsNullOrWhiteSpace(i.IEE50) && i.IEE50.Equals(ParentDocument.RPIdentifierTFN)))
                response.Add(new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.430008", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The Family Trust TFN on the IEE must not be the same as the main entity TFN", LongDescription= "An Entity cannot interpose itself; therefore the family trust tax file number quoted in Interposed Entity Election cannot be the same as the tax file number of the entity making the election", Location = "/xbrli:xbrl/xbrli:context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436010" } } });
        }

        void VRATOSMSFAR436196(List<DataContracts.ProcessMessageDocument> response)
        {
            // Any IEE schedule at all, even one with no values set, requires SMSFAR164 on the
            // return.
            if (IEE.Any() && !ParentDocument.SMSFAR164.HasValue)
                response.Add(new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.430178", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "IEE specified income year must be present", LongDescription= "If an IEE schedule is present, the Interposed entity election status - Specified income year must be present", Location = "/xbrli:xbrl/tns:Elections.InterposedEntityElectionStatus.Year", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436196" } } });
        }

        /// <summary>
        /// Several mismatching IEE schedules still add only one message.
        /// </summary>
        void VRATOSMSFAR436252(List<DataContracts.ProcessMessageDocument> response)
        {
            // Checks only IEE schedules with IEE116 of "R" (any case) and a set IEE82. The lifted
            // != is also true when SMSFAR1 is null, and in that case the SMSFAR1 parameter
            // below is reported as an empty string.
            if (IEE.Any(i => !String.IsNullOrWhiteSpace(i.IEE116) && i.IEE116.ToUpper().Equals("R") && i.IEE82.HasValue && i.IEE82 != ParentDocument.SMSFAR1))
                response.Add(new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.430176", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Year of revocation must be the same as the year of the return", LongDescription= "The income year for which the details of the Interposed Entity Election are being revoked must equal the income year of the main return being lodged.", Location = "/xbrli:xbrl/tns:Report.TargetFinancial.Year", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436252" }, new DataContracts.ProcessMessageParameter { Name = "SMSFAR1", Value = ParentDocument.SMSFAR1.ToString() } } });
        }
    }
}
