/*
 * Maps a schedule's document name to a factory that builds the matching cross-form validator for
 * the parent FITR2021 report. It covers only the CGTS, LS and PSS schedules.
 */
using Pribeza.CD.Inbound.Shared;
using Pribeza.EN.IntegrationServices.CodeGenerationFITR;
using System;
using System.Collections.Generic;
using VaTS;

namespace Pribeza.CD.Inbound.FITR202102
{
    internal class CrossFormLocator
    {
        /// <summary>
        /// Each call builds a new validator. A document name missing from the map makes the
        /// dictionary indexer throw KeyNotFoundException.
        /// </summary>
        internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, FITR2021 report) => CrossFormValidators[schedule.DocumentName](report, schedule);

        private static readonly Dictionary<string, Func<FITR2021, BusinessDocument, ICrossFormValidator>> CrossFormValidators
            = new Dictionary<string, Func<FITR2021, BusinessDocument, ICrossFormValidator>>
            {
                { Schedule.CGTS.ToString(), (report, schedule) => new CrossFormValidatorCGTS(report, schedule) },

                { Schedule.LS.ToString(), (report, schedule) => new CrossFormValidatorLS(report, schedule) },

                { Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule) },
            };
    }
}
