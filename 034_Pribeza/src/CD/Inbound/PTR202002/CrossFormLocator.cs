/*
 * Maps a schedule's document name to a factory that builds the matching cross-form validator from
 * the parent PTR2020 report and that schedule. The static table is built once, and each lookup
 * creates a new validator.
 */
using System;
using System.Collections.Generic;
using Pribeza.CD.Inbound.Shared;
using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
using VaTS;

namespace Pribeza.CD.Inbound.PTR202002
{
    internal class CrossFormLocator
    {
        /// <summary>
        /// Keys come from Schedule enum ToString, which gives the member name (for example
        /// Schedule.PSS becomes "PSS"), so a schedule's DocumentName must match a member name
        /// exactly.
        /// </summary>
        private static readonly Dictionary<string, Func<PTR2020, BusinessDocument, ICrossFormValidator>>
            CrossFormValidators = new Dictionary<string, Func<PTR2020, BusinessDocument, ICrossFormValidator>>
            {
                {Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule)},
                {Schedule.RS.ToString(), (report, schedule) => new CrossFormValidatorRS(report, schedule)},
                {Schedule.IEE.ToString(), (report, schedule) => new CrossFormValidatorIEE(report, schedule)},
                {Schedule.IDS.ToString(), (report, schedule) => new CrossFormValidatorIDS(report, schedule)}
            };

        internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, PTR2020 report)
        {
            // The dictionary indexer throws KeyNotFoundException when DocumentName is not one of
            // the four registered keys.
            return CrossFormValidators[schedule.DocumentName].Invoke(report, schedule);
        }
    }
}
