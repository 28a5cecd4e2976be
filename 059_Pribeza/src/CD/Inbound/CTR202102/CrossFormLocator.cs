/*
 * Picks the cross-form validator for one schedule of a CTR report by looking up the schedule's
 * document name in a fixed table of factories. Each factory builds a new validator from the report
 * and the schedule, so callers get a separate instance per lookup.
 */
using System;
namespace Pribeza.CD.Inbound.CTR202102{
    using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
    using VaTS;
    using System.Collections.Generic;
    using Pribeza.CD.Inbound.Shared;

    internal class CrossFormLocator
    {
        /// <summary>
        /// Keys are the Schedule enum member names produced by ToString, so a schedule is found
        /// only when its DocumentName spells the member name exactly. Each factory takes the report
        /// first and the schedule second.
        /// </summary>
        private static readonly Dictionary<string, Func<CTR2021, BusinessDocument, ICrossFormValidator>> CrossFormValidators = 
            new Dictionary<string, Func<CTR2021, BusinessDocument, ICrossFormValidator>>()
                {
                    { Schedule.CGLS.ToString(), (report, schedule) => new CrossFormValidatorCGLS(report, schedule) },
                    { Schedule.CGNFT.ToString(), (report, schedule) => new CrossFormValidatorCGNFT(report, schedule) },
                    { Schedule.CGTS.ToString(), (report, schedule) => new CrossFormValidatorCGTS(report, schedule) },
                    { Schedule.DIS.ToString(), (report, schedule) => new CrossFormValidatorDIS(report, schedule) },
                    { Schedule.IDS.ToString(), (report, schedule) => new CrossFormValidatorIDS(report, schedule) },
                    { Schedule.IEE.ToString(), (report, schedule) => new CrossFormValidatorIEE(report, schedule) },
                    { Schedule.LS.ToString(), (report, schedule) => new CrossFormValidatorLS(report, schedule) },
                    { Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule) },
                    { Schedule.RDTIS.ToString(), (report, schedule) => new CrossFormValidatorRDTIS(report, schedule) },
                    { Schedule.RPTTAXPOS.ToString(), (report, schedule) => new CrossFormValidatorRPTTAXPOS(report, schedule) }
                }; 

        internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, CTR2021 report)
        {
            // The dictionary indexer throws KeyNotFoundException when the document name is not
            // registered, and ArgumentNullException when it is null.
            return CrossFormValidators[schedule.DocumentName](report, schedule);
        }
    }   
}
