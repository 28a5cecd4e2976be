/*
 * Maps a schedule's document name to a factory that builds the matching cross-form validator for
 * that schedule together with its parent SMSFAR2021 return. The map is built once and cannot
 * change, and lookup uses the exact name string.
 */
using Pribeza.CD.Inbound.Shared;
using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
using System.Collections.Immutable;
using VaTS;

namespace Pribeza.CD.Inbound.SMSFAR202102
{
    internal class CrossFormLocator
    {
        /// <summary>
        /// Each key is the name of a Schedule enum member as produced by ToString, so a schedule
        /// whose DocumentName differs in any character, including case, has no entry.
        /// </summary>
        static readonly ImmutableDictionary<string, System.Func<SMSFAR2021, BusinessDocument, ICrossFormValidator>> CrossFormValidators = ImmutableDictionary.CreateRange(new[] {
                    new System.Collections.Generic.KeyValuePair<string, System.Func<SMSFAR2021, BusinessDocument, ICrossFormValidator>>(Schedule.CGTS.ToString(), (report, schedule) => new CrossFormValidatorCGTS(report, schedule)),
                    new System.Collections.Generic.KeyValuePair<string, System.Func<SMSFAR2021, BusinessDocument, ICrossFormValidator>>(Schedule.LS.ToString(), (report, schedule) => new CrossFormValidatorLS(report, schedule)),
                    new System.Collections.Generic.KeyValuePair<string, System.Func<SMSFAR2021, BusinessDocument, ICrossFormValidator>>(Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule)),
                    new System.Collections.Generic.KeyValuePair<string, System.Func<SMSFAR2021, BusinessDocument, ICrossFormValidator>>(Schedule.FTER.ToString(), (report, schedule) => new CrossFormValidatorFTER(report, schedule)),
                    new System.Collections.Generic.KeyValuePair<string, System.Func<SMSFAR2021, BusinessDocument, ICrossFormValidator>>(Schedule.IEE.ToString(), (report, schedule) => new CrossFormValidatorIEE(report, schedule))
                });

        /// <summary>
        /// A DocumentName outside the five keys makes the indexer throw KeyNotFoundException. Every
        /// call builds a new validator.
        /// </summary>
        internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, SMSFAR2021 report) => CrossFormValidators[schedule.DocumentName].Invoke(report, schedule);
    }
}
