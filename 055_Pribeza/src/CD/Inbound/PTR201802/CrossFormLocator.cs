/*
 * Picks a cross-form validator for a schedule document by its DocumentName and builds it from the
 * PTR2018 report and that schedule.
 */
using System;
using System.Collections.Generic;
using Pribeza.CD.Inbound.Shared;
using VaTS;

namespace Pribeza.CD.Inbound.PTR201802
{
    internal class CrossFormLocator
    {
        /// <summary>
        /// Keys are the string names of four Schedule values; each entry's factory makes a new
        /// validator on every lookup.
        /// </summary>
        private static readonly Dictionary<string, Func<EN.IntegrationServices.CodeGenerationPTR.PTR2018, BusinessDocument, ICrossFormValidator>> CrossFormValidators =
            new Dictionary<string, Func<EN.IntegrationServices.CodeGenerationPTR.PTR2018, BusinessDocument, ICrossFormValidator>>()
            {
                { Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule) },
                { Schedule.RS.ToString(), (report, schedule) => new CrossFormValidatorRS(report, schedule) },
                { Schedule.IEE.ToString(), (report, schedule) => new CrossFormValidatorIEE(report, schedule) },
                { Schedule.IDS.ToString(), (report, schedule) => new CrossFormValidatorIDS(report, schedule) },
            };      

        internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, EN.IntegrationServices.CodeGenerationPTR.PTR2018 report)
        {            
            // The indexer throws KeyNotFoundException when DocumentName matches no key, and the
            // match is case-sensitive; the factory takes the report first.
            return CrossFormValidators[schedule.DocumentName](report, schedule);
        }        
    }
}
