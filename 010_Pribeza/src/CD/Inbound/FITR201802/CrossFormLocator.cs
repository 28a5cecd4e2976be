/*
 * Maps an attached schedule's document name to a factory that builds the matching cross-form
 * validator from the FITR2018 report and that schedule. Each lookup creates a new validator
 * instance.
 */
namespace Pribeza.CD.Inbound.FITR201802
{
    using Pribeza.EN.IntegrationServices.CodeGenerationFITR;
    using Pribeza.CD.Inbound.Shared;
    using System;
    using System.Collections.Generic;
    using VaTS;

    internal class CrossFormLocator
    {
        /// <summary>
        /// Keys are the Schedule enum names, so only CGTS, LS and PSS documents can be resolved.
        /// </summary>
        private static readonly Dictionary<string, Func<FITR2018, BusinessDocument, ICrossFormValidator>> CrossFormValidators = new Dictionary<string, Func<FITR2018, BusinessDocument, ICrossFormValidator>>
        {
            { Schedule.CGTS.ToString(), (report, schedule) => new CrossFormValidatorCGTS(report, schedule) },
            { Schedule.LS.ToString(), (report, schedule) => new CrossFormValidatorLS(report, schedule) },
            { Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule) }
        };

        internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, FITR2018 report)
        {
            // The indexer throws KeyNotFoundException for any document name other than the three
            // registered keys, instead of returning null.
            return CrossFormValidators[schedule.DocumentName].Invoke(report, schedule);
        }
    }
}
