/*
 * Picks the cross-form validator for a schedule. The schedule's document name selects a factory
 * from a static table, and that factory builds a validator bound to both the PTR2021 report and
 * the schedule.
 */
using Pribeza.CD.Inbound.Shared;
using VaTS;
using System;
using System.Collections.Generic;
using Pribeza.EN.IntegrationServices.CodeGenerationPTR;

namespace Pribeza.CD.Inbound.PTR202102
{
	internal class CrossFormLocator
	{
		internal static ICrossFormValidator LocateCrossFormValidatorFor(BusinessDocument schedule, PTR2021 report)
		{
			// An unregistered document name makes the dictionary indexer throw
			// KeyNotFoundException. Only the four schedule names listed below resolve.
			var validator = CrossFormValidators[schedule.DocumentName];
			return validator(report, schedule);
		}

		static readonly Dictionary<string, Func<PTR2021, BusinessDocument, ICrossFormValidator>> CrossFormValidators
			= new Dictionary<string, Func<PTR2021, BusinessDocument, ICrossFormValidator>>
			  {
				  { Schedule.PSS.ToString(), (report, schedule) => new CrossFormValidatorPSS(report, schedule) },
				  { Schedule.RS.ToString(),  (report, schedule) => new CrossFormValidatorRS(report, schedule) },
				  { Schedule.IEE.ToString(), (report, schedule) => new CrossFormValidatorIEE(report, schedule) },
				  { Schedule.IDS.ToString(), (report, schedule) => new CrossFormValidatorIDS(report, schedule) },
			  };
	}
}
