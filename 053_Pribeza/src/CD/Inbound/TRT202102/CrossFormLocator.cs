/*
 * Picks and builds the cross-form validator for an incoming schedule, based on that schedule's
 * document name. A static table maps each name to a factory, and the lookup method runs the
 * matching factory with the main report and the schedule. The table is filled once and never
 * changed afterwards.
 */
using System;
using System.Collections.Generic;
using Pribeza.CD.Inbound.Shared;

namespace Pribeza.CD.Inbound.TRT202102
{
    internal class CrossFormLocator
    {
        /// <summary>
        /// Keys are the Schedule enum member names produced by ToString, and the default string
        /// comparer is case-sensitive, so a DocumentName must match a member name exactly. Each
        /// factory takes the report first and the schedule second.
        /// </summary>
        private static readonly Dictionary<string, Func<EN.IntegrationServices.CodeGenerationTRT.TRT2021, VaTS.BusinessDocument, ICrossFormValidator>> CrossFormValidators;

        /// <summary>
        /// Runs once, before the first call to the locator. If two entries had the same key, the
        /// initializer would throw and every later use of the class would fail with a
        /// TypeInitializationException.
        /// </summary>
        static CrossFormLocator()
        {
            CrossFormValidators = new Dictionary<string, Func<EN.IntegrationServices.CodeGenerationTRT.TRT2021, VaTS.BusinessDocument, ICrossFormValidator>>
                                      {
                                          {
                                              Schedule.CGTS.ToString(),
                                              (report, schedule) => new CrossFormValidatorCGTS(report, schedule)
                                              },
                                          {
                                              Schedule.LS.ToString(),
                                              (report, schedule) => new CrossFormValidatorLS(report, schedule)
                                              },
                                          {
                                              Schedule.PSS.ToString(),
                                              (report, schedule) => new CrossFormValidatorPSS(report, schedule)
                                              },
                                          {
                                              Schedule.FTER.ToString(),
                                              (report, schedule) => new CrossFormValidatorFTER(report, schedule)
                                              },
                                          {
                                              Schedule.IEE.ToString(),
                                              (report, schedule) => new CrossFormValidatorIEE(report, schedule)
                                              },
                                          {
                                              Schedule.RS.ToString(),
                                              (report,schedule) => new CrossFormValidatorRS(report,schedule)
                                              },
                                          {
                                              Schedule.TRTAMIS.ToString(),
                                              (report, schedule) => new CrossFormValidatorTRTAMIS(report, schedule)
                                              },
                                          {
                                              Schedule.IDS.ToString(),
                                              (report, schedule ) => new CrossFormValidatorIDS(report, schedule)
                                          }
                                      };
        }
        /// <summary>
        /// A new validator is built on every call; nothing is cached.
        /// </summary>
        internal static ICrossFormValidator LocateCrossFormValidatorFor(VaTS.BusinessDocument schedule, EN.IntegrationServices.CodeGenerationTRT.TRT2021 report)
        {
            // A name with no entry makes the indexer throw KeyNotFoundException, and a null name
            // throws ArgumentNullException. The arguments are swapped here to match the factory's
            // (report, schedule) order.
            return CrossFormValidators[schedule.DocumentName].Invoke(report, schedule);
        }
    }
}
