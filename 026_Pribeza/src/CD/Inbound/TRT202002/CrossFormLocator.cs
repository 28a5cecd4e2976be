using System;
using System.Collections.Generic;
using Pribeza.CD.Inbound.Shared;

namespace Pribeza.CD.Inbound.TRT202002
{
    /// <summary>
    /// Picks the per-schedule cross-form validator for one schedule of a TRT 2020 return (ported
    /// from TRT 2021's locator). Only the schedules that have a validator in this part are listed.
    /// </summary>
    internal class CrossFormLocator
    {
        private static readonly Dictionary<string, Func<EN.IntegrationServices.CodeGenerationTRT.TRT2020, VaTS.BusinessDocument, ICrossFormValidator>> CrossFormValidators;

        static CrossFormLocator()
        {
            CrossFormValidators = new Dictionary<string, Func<EN.IntegrationServices.CodeGenerationTRT.TRT2020, VaTS.BusinessDocument, ICrossFormValidator>>
                                      {
                                          { Schedule.LS.ToString(), (report, schedule) => new CrossFormValidatorLS(report, schedule) },
                                          { Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule) },
                                          { Schedule.FTER.ToString(), (report, schedule) => new CrossFormValidatorFTER(report, schedule) },
                                          { Schedule.IEE.ToString(), (report, schedule) => new CrossFormValidatorIEE(report, schedule) },
                                          { Schedule.RS.ToString(), (report, schedule) => new CrossFormValidatorRS(report, schedule) },
                                          { Schedule.IDS.ToString(), (report, schedule) => new CrossFormValidatorIDS(report, schedule) }
                                      };
        }

        /// <summary>
        /// Arguments come schedule first, then report, as the lodgement service passes them. A
        /// schedule with no validator here throws KeyNotFoundException, which the service logs.
        /// </summary>
        internal static ICrossFormValidator LocateCrossFormValidatorFor(VaTS.BusinessDocument schedule, EN.IntegrationServices.CodeGenerationTRT.TRT2020 report)
        {
            return CrossFormValidators[schedule.DocumentName].Invoke(report, schedule);
        }
    }
}
