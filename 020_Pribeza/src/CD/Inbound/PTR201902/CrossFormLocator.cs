/*
 * Picks the cross-form validator for a schedule by looking up the schedule's document name in a
 * static table of factories. Each factory builds a validator from the report and the schedule.
 */
using System;
using System.Collections.Generic;
using Pribeza.CD.Inbound.Shared;
using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
using VaTS;

namespace Pribeza.CD.Inbound.PTR201902
{
    class CrossFormLocator
    {
        private static readonly Dictionary<String, Func<PTR2019, BusinessDocument, ICrossFormValidator>> CrossFormValidators = new Dictionary<string, Func<PTR2019, BusinessDocument, ICrossFormValidator>>()
        {
           {Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule)},
           {Schedule.RS.ToString(), (report, schedule) => new CrossFormValidatorRS(report, schedule)},
           {Schedule.IEE.ToString(), (report, schedule) => new CrossFormValidatorIEE(report, schedule)},
           {Schedule.IDS.ToString(), (report, schedule) => new CrossFormValidatorIDS(report, schedule)}
        };

        internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, PTR2019 report)
        {
            // The dictionary indexer throws KeyNotFoundException when the document name matches
            // none of the four Schedule enum names. The default string comparer makes the match
            // case-sensitive.
            return CrossFormValidators[schedule.DocumentName](report, schedule);
        }
    }
}
