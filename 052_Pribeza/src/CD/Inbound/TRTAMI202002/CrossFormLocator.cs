/*
 * Maps a schedule's document name to a factory that builds the matching cross-form validator for a
 * report and that schedule. The table is filled once in the static constructor and then frozen, so
 * every lookup reads the same five entries; each lookup runs its factory and returns a new
 * validator.
 */
using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI;
using System;
using Pribeza.CD.Inbound.Shared;
using System.Collections.Immutable;
using VaTS;


namespace Pribeza.CD.Inbound.TRTAMI202002
{
    class CrossFormLocator
    {
        /// <summary>
        /// Keys are the Schedule enum names as strings and are compared with the default
        /// case-sensitive string comparer.
        /// </summary>
        private static readonly ImmutableDictionary<string, Func<TRTAMI2018, BusinessDocument, ICrossFormValidator>> CrossFormValidators;

        static CrossFormLocator()
        {
            // Builder.Add throws on a duplicate key, so each schedule name can be registered only
            // once.
            ImmutableDictionary<string, Func<TRTAMI2018, BusinessDocument, ICrossFormValidator>>.Builder builder = ImmutableDictionary.CreateBuilder<string, Func<TRTAMI2018, BusinessDocument, ICrossFormValidator>>();
            builder.Add(Schedule.CGTS.ToString(), (TRTAMI2018 report, BusinessDocument schedule) => { return new CrossFormValidatorCGTS(report, schedule); });
            builder.Add(Schedule.PSS.ToString(),  (TRTAMI2018 report, BusinessDocument schedule) => { return new CrossFormValidatorPSS (report, schedule); });
            builder.Add(Schedule.RS.ToString(),   (TRTAMI2018 report, BusinessDocument schedule) => { return new CrossFormValidatorRS  (report, schedule); });
            builder.Add(Schedule.IDS.ToString(),  (TRTAMI2018 report, BusinessDocument schedule) => { return new CrossFormValidatorIDS (report, schedule); });
            builder.Add(Schedule.TRTAMIS.ToString(), (TRTAMI2018 report, BusinessDocument schedule) => { return new CrossFormValidatorTRTAMIS(report, schedule); });
            CrossFormValidators = builder.ToImmutable();
        }

        internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, TRTAMI2018 report)
        {
            // A document name that matches none of the five keys throws KeyNotFoundException. The
            // factory takes the report first, the reverse of this method's parameter order.
            return CrossFormValidators[schedule.DocumentName].Invoke(report, schedule);
        }
    }
}
