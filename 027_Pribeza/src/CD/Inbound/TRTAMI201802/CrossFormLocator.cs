/*
 * Picks the cross-form validator for one schedule of a TRTAMI2018 report by looking up the
 * schedule's document name in a static table of factories, then builds a new validator from the
 * report and schedule.
 */
using System;
using System.Collections.Generic;
using Pribeza.CD.Inbound.Shared;
using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI;
using VaTS;

namespace Pribeza.CD.Inbound.TRTAMI201802
{
    internal class CrossFormLocator
    {
        /// <summary>
        /// Keys are Schedule enum names such as "CGTS", so a DocumentName must match one exactly,
        /// including case.
        /// </summary>
        private static readonly Dictionary<String, Func<TRTAMI2018, BusinessDocument, ICrossFormValidator>>
            CrossFormValidators = new Dictionary<String, Func<TRTAMI2018, BusinessDocument, ICrossFormValidator>>
        {
            {Schedule.CGTS.ToString(), (report, schedule) => new CrossFormValidatorCGTS(report, schedule)},
            {Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule)},
            {Schedule.RS.ToString(), (report, schedule) => new CrossFormValidatorRS(report, schedule)},
            {Schedule.IDS.ToString(), (report, schedule) => new CrossFormValidatorIDS(report, schedule)},
            {Schedule.TRTAMIS.ToString(), (report, schedule) => new CrossFormValidatorTRTAMIS(report, schedule)},
        };

        internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, TRTAMI2018 report)
        {
            // An unlisted name throws KeyNotFoundException, and a null name throws
            // ArgumentNullException.
            return CrossFormValidators[schedule.DocumentName].Invoke(report, schedule);
        }
    }
}
