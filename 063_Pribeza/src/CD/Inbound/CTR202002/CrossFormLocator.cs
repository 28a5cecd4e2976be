/*
 * Picks and builds the cross-form validator for one schedule of a CTR2020 report. A static table
 * maps each schedule's document name to a factory that takes the report and the schedule.
 * LocateCrossFormValidatorFor looks up the schedule's DocumentName in that table and calls the
 * factory it finds.
 */
namespace Pribeza.CD.Inbound.CTR202002
{
    using System;
    using System.Collections.Generic;

    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationCTR;

    using VaTS;

    class CrossFormLocator
    {
        /// <summary>
        /// Keys are the Schedule enum names as text, compared case-sensitively, so a DocumentName
        /// must match one of these ten exactly.
        /// </summary>
        private static readonly Dictionary<string, Func<CTR2020, BusinessDocument, ICrossFormValidator>> CrossFormValidators = new Dictionary<string, Func<CTR2020, BusinessDocument, ICrossFormValidator>>
        {
            {Schedule.CGLS.ToString(), (report, schedule) => new CrossFormValidatorCGLS(report, schedule) },
            {Schedule.CGNFT.ToString(), (report, schedule) => new CrossFormValidatorCGNFT(report, schedule) },
            {Schedule.CGTS.ToString(), (report, schedule) => new CrossFormValidatorCGTS(report, schedule) },
            {Schedule.DIS.ToString(), (report, schedule) => new CrossFormValidatorDIS(report, schedule) },
            {Schedule.IDS.ToString(), (report, schedule) => new CrossFormValidatorIDS(report, schedule) },
            {Schedule.IEE.ToString(), (report, schedule) => new CrossFormValidatorIEE(report, schedule) },
            {Schedule.LS.ToString(), (report, schedule) => new CrossFormValidatorLS(report, schedule) },
            {Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule) },
            {Schedule.RDTIS.ToString(), (report, schedule) => new CrossFormValidatorRDTIS(report, schedule) },
            {Schedule.RPTTAXPOS.ToString(), (report, schedule) => new CrossFormValidatorRPTTAXPOS(report, schedule) }
        };

        internal static Pribeza.CD.Inbound.Shared.ICrossFormValidator LocateCrossFormValidatorFor(
            BusinessDocument schedule,
            Pribeza.EN.IntegrationServices.CodeGenerationCTR.CTR2020 report)
        {
            // An unlisted name makes the indexer throw KeyNotFoundException, and a null name
            // throws ArgumentNullException; each call returns a new validator.
            return CrossFormValidators[schedule.DocumentName](report, schedule);
        }
    }
}
