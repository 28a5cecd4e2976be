/*
 * Maps a schedule document to the cross-form validator for its schedule type, through a static
 * table of factories keyed by Schedule enum names, and builds that validator with the parent
 * report.
 */
using System;
using System.Collections.Generic;
using VaTS;
using Pribeza.CD.Inbound.Shared;
using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI;

namespace Pribeza.CD.Inbound.TRTAMI201902
{
    internal class CrossFormLocator
    {
        private static readonly Dictionary<string, Func<TRTAMI2019, BusinessDocument, ICrossFormValidator>> CrossFormValidators = new Dictionary<string, Func<TRTAMI2019, BusinessDocument, ICrossFormValidator>>()
                {
                    {Schedule.CGTS.ToString(), (report, schedule) => new CrossFormValidatorCGTS(report, schedule)},
                    {Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule)},
                    {Schedule.RS.ToString(), (report, schedule) => new CrossFormValidatorRS(report, schedule)},
                    {Schedule.IDS.ToString(), (report, schedule) => new CrossFormValidatorIDS(report, schedule)},
                    {Schedule.TRTAMIS.ToString(), (report, schedule) => new CrossFormValidatorTRTAMIS(report, schedule)}
                };

        internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, TRTAMI2019 report)
        {
            // The lookup is exact and case-sensitive on DocumentName, so a name outside the five
            // keys throws KeyNotFoundException and a null name throws ArgumentNullException; each
            // factory takes the report first, the reverse of this method's parameter order.
            return CrossFormValidators[schedule.DocumentName](report, schedule);
        }
    }
}
