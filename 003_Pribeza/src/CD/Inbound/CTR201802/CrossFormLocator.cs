/*
 * Picks the cross-form validator for a schedule document of a CTR2018 report. A static table keys
 * nine schedule names, taken from the Schedule enum's ToString, to factories that build the
 * matching validator from the report and schedule; the lookup reads the schedule's DocumentName
 * and runs one factory.
 */
using System;
using System.Collections.Generic;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using Pribeza.CD.Inbound.Shared;
using VaTS;

namespace Pribeza.CD.Inbound.CTR201802
{
    internal class CrossFormLocator
    {
        /// <summary>
        /// Validator Factory
        /// </summary>
        private static readonly Dictionary<string, Func<CTR2018, BusinessDocument, ICrossFormValidator>> CrossFormValidators =
            new Dictionary<string, Func<CTR2018, BusinessDocument, ICrossFormValidator>>
            {
                { Schedule.CGLS.ToString(), ((report, schedule) => new CrossFormValidatorCGLS(report, schedule)) },
                { Schedule.CGNFT.ToString(), ((report, schedule) => new CrossFormValidatorCGNFT(report, schedule)) },
                { Schedule.CGTS.ToString(), ((report, schedule) => new CrossFormValidatorCGTS(report, schedule)) }, 
                { Schedule.DIS.ToString(), ((report, schedule) => new CrossFormValidatorDIS(report, schedule)) },
                { Schedule.IDS.ToString(), ((report, schedule) => new CrossFormValidatorIDS(report, schedule)) }, 
                { Schedule.IEE.ToString(), ((report, schedule) => new CrossFormValidatorIEE(report, schedule)) },
                { Schedule.LS.ToString(), ((report, schedule) => new CrossFormValidatorLS(report, schedule)) }, 
                { Schedule.PSS.ToString(), ((report, schedule) => new CrossFormValidatorPSS(report, schedule)) },
                { Schedule.RDTIS.ToString(), ((report, schedule) => new CrossFormValidatorRDTIS(report, schedule)) } 
            };

        /// <summary>
        /// Locate the validator for the respective schedule
        /// </summary>
        /// <param name="schedule"> The schedule to validate against the report</param>
        /// <param name="report"> The company tax return report</param>
        /// <returns></returns>
        internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, CTR2018 report)
        {
            // The default comparer matches DocumentName exactly and case-sensitively, so a name
            // outside the nine keys throws KeyNotFoundException and a null name throws
            // ArgumentNullException. The factory takes the report first and the schedule second,
            // the reverse of this method's parameter order.
            ICrossFormValidator validator = CrossFormValidators[schedule.DocumentName](report, schedule);  

            // Each call builds a fresh validator; none is cached.
            return validator;

        }

    }
}
