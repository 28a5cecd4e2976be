/*
 * Enforces a cross-field validation rule on an IDS2018 report. It finds the first positive amount
 * in each of four activity-code fields (IDS5 and IDS6 from the foreign-country entries, IDS12 and
 * IDS13 from the specified-country entries). If at least one of those four is positive while every
 * one of 48 report-level amounts is null or zero, it appends a single error message to the
 * caller's response list. The message carries the rule identifier and the values it checked.
 * Nothing is kept between calls; the only side effect is the append to the caller's list.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using DocumentInterfaces;
using ProcessMessageParameters = DataContracts.ProcessMessageParameters;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
	public partial class IDS2018Validator
	{
		/// <summary>
		/// Adds at most one message to response and never removes or reorders what is already
		/// there. The report is dereferenced without a null check, so callers must pass a non-null
		/// report; response must also be non-null whenever the rule fires.
		/// </summary>
		protected void VRATOIDS440005(List<ProcessMessageDocument> response, IDS2018 report)
		{
			// These four locals stay null when their source collection is absent or holds no
			// positive value. Later code reads null as zero, so a missing collection cannot
			// trigger the rule by itself.
			decimal? dealsWithInternationalRelatedPartiesAmount = null;
			decimal? dealsWithIrpLocatedInSomeSpecifiedCountriesAmount = null;
			decimal? dealsWithIrpLocatedInAllSpecifiedCountriesAmount = null;
			decimal? dealsWithIrpLocatedInSameGeographicalRegionAmount = null;

			// If the foreign-country collection is null, IDS5 and IDS6 are left null and only the
			// specified-country amounts below can trigger the error.
			if (report.ForeignCountriesCollection != null)
			{
				// Entries whose inner activity-code collection is null are skipped, and the rest
				// are flattened into one sequence. The value taken is the first positive IDS5, not
				// a sum. For inner values [null, 0, 250, 400] it yields 250. Negative and zero
				// values are filtered out, and FirstOrDefault on a nullable sequence returns null
				// when nothing qualifies.
				dealsWithInternationalRelatedPartiesAmount = report.ForeignCountriesCollection.Where(i => i.ForeignCountries_ActivityCodeCollection != null)
					.SelectMany(i => i.ForeignCountries_ActivityCodeCollection).Where(i => i.IDS5.GetValueOrDefault(0) > 0).Select(i => i.IDS5).FirstOrDefault();

				// This is a separate search over the same flattened entries, so the IDS6 found
				// here may come from a different activity-code entry than the IDS5 above.
				dealsWithIrpLocatedInSomeSpecifiedCountriesAmount = report.ForeignCountriesCollection.Where(i => i.ForeignCountries_ActivityCodeCollection != null)
					.SelectMany(i => i.ForeignCountries_ActivityCodeCollection).Where(i => i.IDS6.GetValueOrDefault(0) > 0).Select(i => i.IDS6).FirstOrDefault();
			}

			// Handles the specified-country collection the same way as the foreign-country one; a
			// null collection leaves IDS12 and IDS13 null.
			if (report.SpecifiedCountriesCollection != null)
			{
				// The first positive IDS12 across all specified-country activity codes; null if
				// none is positive.
				dealsWithIrpLocatedInAllSpecifiedCountriesAmount = report.SpecifiedCountriesCollection.Where(i => i.SpecifiedCountries_ActivityCodeCollection != null)
					.SelectMany(i => i.SpecifiedCountries_ActivityCodeCollection).Where(i => i.IDS12.GetValueOrDefault(0) > 0).Select(i => i.IDS12).FirstOrDefault();

				// The first positive IDS13, found independently of IDS12, so the two values may
				// come from different entries.
				dealsWithIrpLocatedInSameGeographicalRegionAmount = report.SpecifiedCountriesCollection.Where(i => i.SpecifiedCountries_ActivityCodeCollection != null)
					.SelectMany(i => i.SpecifiedCountries_ActivityCodeCollection).Where(i => i.IDS13.GetValueOrDefault(0) > 0).Select(i => i.IDS13).FirstOrDefault();
			}

			// The error fires only when both halves hold: at least one of the four collected
			// amounts is positive, and each of the 48 report fields is null or exactly zero.
			// Example: IDS5 = 250 with all 48 fields null gives an error. If IDS17 = 100 instead,
			// its clause is false and no message is added. A negative value such as IDS17 = -10
			// also makes its clause false and stops the message. The field list here must match
			// the parameter list added below.
			if ((dealsWithInternationalRelatedPartiesAmount.GetValueOrDefault(0) > 0 ||
				 dealsWithIrpLocatedInSomeSpecifiedCountriesAmount.GetValueOrDefault(0) > 0 ||
				 dealsWithIrpLocatedInAllSpecifiedCountriesAmount.GetValueOrDefault(0) > 0 ||
				 dealsWithIrpLocatedInSameGeographicalRegionAmount.GetValueOrDefault(0) > 0) &&
				((!report.IDS17.HasValue || report.IDS17.Value == 0)
				&& (!report.IDS18.HasValue || report.IDS18.Value == 0)
				&& (!report.IDS22.HasValue || report.IDS22.Value == 0)
				&& (!report.IDS23.HasValue || report.IDS23.Value == 0)
				&& (!report.IDS26.HasValue || report.IDS26.Value == 0)
				&& (!report.IDS27.HasValue || report.IDS27.Value == 0)
				&& (!report.IDS31.HasValue || report.IDS31.Value == 0)
				&& (!report.IDS32.HasValue || report.IDS32.Value == 0)
				&& (!report.IDS36.HasValue || report.IDS36.Value == 0)
				&& (!report.IDS37.HasValue || report.IDS37.Value == 0)
				&& (!report.IDS40.HasValue || report.IDS40.Value == 0)
				&& (!report.IDS41.HasValue || report.IDS41.Value == 0)
				&& (!report.IDS44.HasValue || report.IDS44.Value == 0)
				&& (!report.IDS45.HasValue || report.IDS45.Value == 0)
				&& (!report.IDS48.HasValue || report.IDS48.Value == 0)
				&& (!report.IDS49.HasValue || report.IDS49.Value == 0)
				&& (!report.IDS52.HasValue || report.IDS52.Value == 0)
				&& (!report.IDS53.HasValue || report.IDS53.Value == 0)
				&& (!report.IDS56.HasValue || report.IDS56.Value == 0)
				&& (!report.IDS57.HasValue || report.IDS57.Value == 0)
				&& (!report.IDS60.HasValue || report.IDS60.Value == 0)
				&& (!report.IDS61.HasValue || report.IDS61.Value == 0)
				&& (!report.IDS64.HasValue || report.IDS64.Value == 0)
				&& (!report.IDS65.HasValue || report.IDS65.Value == 0)
				&& (!report.IDS68.HasValue || report.IDS68.Value == 0)
				&& (!report.IDS69.HasValue || report.IDS69.Value == 0)
				&& (!report.IDS72.HasValue || report.IDS72.Value == 0)
				&& (!report.IDS73.HasValue || report.IDS73.Value == 0)
				&& (!report.IDS76.HasValue || report.IDS76.Value == 0)
				&& (!report.IDS77.HasValue || report.IDS77.Value == 0)
				&& (!report.IDS82.HasValue || report.IDS82.Value == 0)
				&& (!report.IDS83.HasValue || report.IDS83.Value == 0)
				&& (!report.IDS89.HasValue || report.IDS89.Value == 0)
				&& (!report.IDS90.HasValue || report.IDS90.Value == 0)
				&& (!report.IDS93.HasValue || report.IDS93.Value == 0)
				&& (!report.IDS94.HasValue || report.IDS94.Value == 0)
				&& (!report.IDS102.HasValue || report.IDS102.Value == 0)
				&& (!report.IDS103.HasValue || report.IDS103.Value == 0)
				&& (!report.IDS106.HasValue || report.IDS106.Value == 0)
				&& (!report.IDS107.HasValue || report.IDS107.Value == 0)
				&& (!report.IDS110.HasValue || report.IDS110.Value == 0)
				&& (!report.IDS111.HasValue || report.IDS111.Value == 0)
				&& (!report.IDS114.HasValue || report.IDS114.Value == 0)
				&& (!report.IDS115.HasValue || report.IDS115.Value == 0)
				&& (!report.IDS118.HasValue || report.IDS118.Value == 0)
				&& (!report.IDS119.HasValue || report.IDS119.Value == 0)
				&& (!report.IDS124.HasValue || report.IDS124.Value == 0)
				&& (!report.IDS125.HasValue || report.IDS125.Value == 0))
			)
			{
				// The message is built with Severity Error, and its Location always points at the
				// foreign-country activity-code path, including when only IDS12 or IDS13 caused
				// the trigger. RuleIdentifier is added first, so it comes before the value
				// parameters in the collection.
				var message = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440005",
					Severity = ProcessMessageSeverity.Error,
					Description = "Expenditure and revenue information incomplete",
					LongDescription = "If an expenditure or revenue amount is completed 'Did you have dealings with international related parties?' or 'Did you have dealings with international related parties located in specified countries?', there must be at least one expenditure or revenue amount greater than zero at ''Did you have any international related party dealings involving tangible property of a revenue nature?' or 'Did you have any international related party dealings involving royalties or licence fees?' or 'Did you have any international related party dealings involving rent or leasing? or 'Did you have any service arrangements with international related parties?' or 'Did you have any derivative transactions with international related parties?' or 'Did you enter into any debt factoring or securitisation arrangements with international related parties? or 'Did you have any dealings of a financial nature other than those listed with international related parties?' or Did you have any other international related party dealings of a revenue nature not reported?'",
					Location = "/xbrli:xbrl/tns:ForeignCountries/tns:ActivityCode",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440005"}
					}
				};

				// A null collected amount is reported as 0 through GetValueOrDefault(0). Decimal
				// ToString follows the current thread culture, so the decimal separator in these
				// values can vary between environments.
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS5", Value = dealsWithInternationalRelatedPartiesAmount.GetValueOrDefault(0).ToString() });
				// Reports the IDS6 value exactly as the condition saw it: the first positive
				// amount found, or 0 when none was found.
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS6", Value = dealsWithIrpLocatedInSomeSpecifiedCountriesAmount.GetValueOrDefault(0).ToString() });
				// IDS12 and IDS13 come from the specified-country search; 0 here means that
				// collection was null or held no positive value.
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS12", Value = dealsWithIrpLocatedInAllSpecifiedCountriesAmount.GetValueOrDefault(0).ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS13", Value = dealsWithIrpLocatedInSameGeographicalRegionAmount.GetValueOrDefault(0).ToString() });
				// The condition above already ensured each of these 48 fields is null or zero, so
				// every one renders as the zero default of its type. In the output, a field that
				// was absent looks the same as one set to zero.
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS17", Value = report.IDS17.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS18", Value = report.IDS18.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS22", Value = report.IDS22.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS23", Value = report.IDS23.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS26", Value = report.IDS26.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS27", Value = report.IDS27.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS31", Value = report.IDS31.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS32", Value = report.IDS32.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS36", Value = report.IDS36.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS37", Value = report.IDS37.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS40", Value = report.IDS40.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS41", Value = report.IDS41.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS44", Value = report.IDS44.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS45", Value = report.IDS45.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS48", Value = report.IDS48.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS49", Value = report.IDS49.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS52", Value = report.IDS52.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS53", Value = report.IDS53.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS56", Value = report.IDS56.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS57", Value = report.IDS57.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS60", Value = report.IDS60.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS61", Value = report.IDS61.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS64", Value = report.IDS64.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS65", Value = report.IDS65.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS68", Value = report.IDS68.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS69", Value = report.IDS69.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS72", Value = report.IDS72.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS73", Value = report.IDS73.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS76", Value = report.IDS76.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS77", Value = report.IDS77.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS82", Value = report.IDS82.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS83", Value = report.IDS83.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS89", Value = report.IDS89.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS90", Value = report.IDS90.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS93", Value = report.IDS93.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS94", Value = report.IDS94.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS102", Value = report.IDS102.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS103", Value = report.IDS103.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS106", Value = report.IDS106.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS107", Value = report.IDS107.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS110", Value = report.IDS110.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS111", Value = report.IDS111.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS114", Value = report.IDS114.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS115", Value = report.IDS115.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS118", Value = report.IDS118.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS119", Value = report.IDS119.GetValueOrDefault().ToString() });
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS124", Value = report.IDS124.GetValueOrDefault().ToString() });
				// This is the last of the 48 report-level parameters. It lines up one-to-one with
				// the fields in the condition, in the same order, so a field added to or removed
				// from the condition needs the same change here.
				message.Parameters.Add(new ProcessMessageParameter { Name = "IDS125", Value = report.IDS125.GetValueOrDefault().ToString() });

				// The message is appended only after all parameters are attached, so the caller
				// never sees a partly built message in its list.
				response.Add(message);
			}
		}

		
	}
}
