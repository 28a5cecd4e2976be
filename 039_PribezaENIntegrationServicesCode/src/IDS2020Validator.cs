/*
 * Checks one consistency rule on an IDS2020 report and adds at most one error message per call to
 * the caller's list. It first finds the first positive dealings amount in each of four columns of
 * the activity-code rows, under both the foreign-countries and the specified-countries
 * collections. It then tests those four values against a fixed set of report-level expenditure and
 * revenue amounts. When the rule fails, it builds a ProcessMessageDocument whose parameters echo
 * every value the test used. Nothing is returned: the outcome is seen only through the response
 * list the caller passes in.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;


namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2020Validator
    {
        /// <summary>
        /// Appends to response and never clears or reads it, so calling this twice on the same
        /// failing report adds two identical messages. The report is dereferenced before any check,
        /// so a null report throws; response is touched only when the rule fails.
        /// </summary>
        protected void VRATOIDS440005(List<ProcessMessageDocument> response, IDS2020 report)
        {
            // new decimal?() is null. A value that stays null, because its collection is missing
            // or has no positive entry, can never satisfy the later "> 0" test, since a lifted
            // comparison with null is false.
            decimal? firstPositiveIDS5 = new decimal?();
            decimal? firstPositiveIDS6 = new decimal?();
            decimal? firstPositiveIDS12 = new decimal?();
            // Each of these four holds a single amount, not a total or a flag. That value is used
            // both to trigger the rule and as the number shown in the message parameters.
            decimal? firstPositiveIDS13 = new decimal?();
            // Calling Where on a null collection would throw. With this guard, a report with no
            // foreign-countries entries simply leaves firstPositiveIDS5 and firstPositiveIDS6
            // null.
            if (report.ForeignCountriesCollection != null)
            {
                // The first Where drops country entries whose activity-code list is null, so
                // SelectMany never flattens a null. The rows are then scanned in collection order,
                // and the first IDS5 above zero is taken. For example, rows with IDS5 of null, 0,
                // -3, 40 and 70 give 40. Null, zero and negative entries are skipped, and the
                // later 70 is ignored. If no row qualifies, FirstOrDefault gives the default,
                // which fails the later "> 0" test.
                firstPositiveIDS5 = report.ForeignCountriesCollection.Where(i => i.ForeignCountries_ActivityCodeCollection != null).SelectMany(i => i.ForeignCountries_ActivityCodeCollection).Where(i => i.IDS5 > 0).Select(i => i.IDS5).FirstOrDefault();
                // This is a separate pass over the same rows, so the IDS6 value may come from a
                // different row than the IDS5 value. A row with IDS5 of 0 and IDS6 of 25 still
                // yields 25 here.
                firstPositiveIDS6 = report.ForeignCountriesCollection.Where(i => i.ForeignCountries_ActivityCodeCollection != null).SelectMany(i => i.ForeignCountries_ActivityCodeCollection).Where(i => i.IDS6 > 0).Select(i => i.IDS6).FirstOrDefault();
            }
            // This guard works like the foreign-countries one. A null specified-countries
            // collection leaves firstPositiveIDS12 and firstPositiveIDS13 null, so those two
            // cannot set off the rule.
            if (report.SpecifiedCountriesCollection != null)
            {
                // This works the same way as the foreign-countries lookup, but over the
                // specified-countries rows. firstPositiveIDS12 and firstPositiveIDS13 are filled independently, so either one may be
                // null while the other is set.
                firstPositiveIDS12 = report.SpecifiedCountriesCollection.Where(i => i.SpecifiedCountries_ActivityCodeCollection != null).SelectMany(i => i.SpecifiedCountries_ActivityCodeCollection).Where(i => i.IDS12 > 0).Select(i => i.IDS12).FirstOrDefault();
                // As with the other three lookups, the value reported later is the first
                // qualifying entry and not a sum. If the IDS13 entries are 10 and 90, the message
                // shows 10.
                firstPositiveIDS13 = report.SpecifiedCountriesCollection.Where(i => i.SpecifiedCountries_ActivityCodeCollection != null).SelectMany(i => i.SpecifiedCountries_ActivityCodeCollection).Where(i => i.IDS13 > 0).Select(i => i.IDS13).FirstOrDefault();
            }
            // The error fires only when at least one dealings amount is above zero and every
            // listed expenditure and revenue amount is either absent or exactly zero.
            // GetValueOrDefault turns an absent amount into 0, so absent and zero are treated the
            // same. A negative amount, such as -5, is not zero and so suppresses the error. For
            // example, if firstPositiveIDS5 is 150 and every listed amount is null, the error is added; if any one
            // of them is 1, it is not. To add an amount to this rule, it must go both here and in
            // the parameter list.
            if ((firstPositiveIDS5 > 0 || firstPositiveIDS6 > 0 || firstPositiveIDS12 > 0 || firstPositiveIDS13 > 0) && (report.IDS17.GetValueOrDefault() == 0 && report.IDS18.GetValueOrDefault() == 0 && report.IDS22.GetValueOrDefault() == 0 && report.IDS23.GetValueOrDefault() == 0 && report.IDS26.GetValueOrDefault() == 0 && report.IDS27.GetValueOrDefault() == 0 && report.IDS31.GetValueOrDefault() == 0 && report.IDS32.GetValueOrDefault() == 0 && report.IDS36.GetValueOrDefault() == 0 && report.IDS37.GetValueOrDefault() == 0 && report.IDS40.GetValueOrDefault() == 0 && report.IDS41.GetValueOrDefault() == 0 && report.IDS44.GetValueOrDefault() == 0 && report.IDS45.GetValueOrDefault() == 0 && report.IDS48.GetValueOrDefault() == 0 && report.IDS49.GetValueOrDefault() == 0 && report.IDS52.GetValueOrDefault() == 0 && report.IDS53.GetValueOrDefault() == 0 && report.IDS56.GetValueOrDefault() == 0 && report.IDS57.GetValueOrDefault() == 0 && report.IDS60.GetValueOrDefault() == 0 && report.IDS61.GetValueOrDefault() == 0 && report.IDS64.GetValueOrDefault() == 0 && report.IDS65.GetValueOrDefault() == 0 && report.IDS68.GetValueOrDefault() == 0 && report.IDS69.GetValueOrDefault() == 0 && report.IDS72.GetValueOrDefault() == 0 && report.IDS73.GetValueOrDefault() == 0 && report.IDS76.GetValueOrDefault() == 0 && report.IDS77.GetValueOrDefault() == 0 && report.IDS82.GetValueOrDefault() == 0 && report.IDS83.GetValueOrDefault() == 0 && report.IDS89.GetValueOrDefault() == 0 && report.IDS90.GetValueOrDefault() == 0 && report.IDS93.GetValueOrDefault() == 0 && report.IDS94.GetValueOrDefault() == 0 && report.IDS102.GetValueOrDefault() == 0 && report.IDS103.GetValueOrDefault() == 0 && report.IDS106.GetValueOrDefault() == 0 && report.IDS107.GetValueOrDefault() == 0 && report.IDS110.GetValueOrDefault() == 0 && report.IDS111.GetValueOrDefault() == 0 && report.IDS114.GetValueOrDefault() == 0 && report.IDS115.GetValueOrDefault() == 0 && report.IDS118.GetValueOrDefault() == 0 && report.IDS119.GetValueOrDefault() == 0 && report.IDS124.GetValueOrDefault() == 0 && report.IDS125.GetValueOrDefault() == 0))
            {
                // Location always points at the foreign-countries activity code. This holds even
                // when only firstPositiveIDS12 or firstPositiveIDS13, from the specified-countries rows, set off the rule.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440005",
					Severity = ProcessMessageSeverity.Error,
					Description = "Expenditure and revenue information incomplete",
					LongDescription = "If an expenditure or revenue amount is completed 'Did you have dealings with international related parties?' or 'Did you have dealings with international related parties located in specified countries?', there must be at least one expenditure or revenue amount greater than zero at ''Did you have any international related party dealings involving tangible property of a revenue nature?' or 'Did you have any international related party dealings involving royalties or licence fees?' or 'Did you have any international related party dealings involving rent or leasing? or 'Did you have any service arrangements with international related parties?' or 'Did you have any derivative transactions with international related parties?' or 'Did you enter into any debt factoring or securitisation arrangements with international related parties? or 'Did you have any dealings of a financial nature other than those listed with international related parties?' or Did you have any other international related party dealings of a revenue nature not reported?'",
					Location = "/xbrli:xbrl/tns:ForeignCountries/tns:ActivityCode",
					Parameters = new ProcessMessageParameters {new ProcessMessageParameter 
						{ 
							// RuleIdentifier comes first, followed by the four dealings values and
							// then the report amounts, in the same order the condition tests them.
							// Each value is written through GetValueOrDefault().ToString(), so an
							// absent amount appears as "0", the same as an entered zero. A
							// dealings column with no positive entry also shows "0", even though
							// its real state was null. decimal.ToString() formats with the current
							// culture, so the decimal separator in these strings depends on the
							// thread running the validation.
							Name = "RuleIdentifier", 
							Value = "VR.PRIBEZA.IDS.440005", 
						},
                        new ProcessMessageParameter { Name="IDS5", Value=firstPositiveIDS5.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS6", Value=firstPositiveIDS6.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS12", Value=firstPositiveIDS12.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS13", Value=firstPositiveIDS13.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS17", Value=report.IDS17.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS18", Value=report.IDS18.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS22", Value=report.IDS22.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS23", Value=report.IDS23.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS26", Value=report.IDS26.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS27", Value=report.IDS27.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS31", Value=report.IDS31.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS32", Value=report.IDS32.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS36", Value=report.IDS36.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS37", Value=report.IDS37.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS40", Value=report.IDS40.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS41", Value=report.IDS41.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS44", Value=report.IDS44.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS45", Value=report.IDS45.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS48", Value=report.IDS48.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS49", Value=report.IDS49.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS52", Value=report.IDS52.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS53", Value=report.IDS53.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS56", Value=report.IDS56.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS57", Value=report.IDS57.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS60", Value=report.IDS60.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS61", Value=report.IDS61.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS64", Value=report.IDS64.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS65", Value=report.IDS65.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS68", Value=report.IDS68.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS69", Value=report.IDS69.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS72", Value=report.IDS72.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS73", Value=report.IDS73.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS76", Value=report.IDS76.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS77", Value=report.IDS77.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS82", Value=report.IDS82.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS83", Value=report.IDS83.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS89", Value=report.IDS89.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS90", Value=report.IDS90.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS93", Value=report.IDS93.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS94", Value=report.IDS94.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS102", Value=report.IDS102.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS103", Value=report.IDS103.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS106", Value=report.IDS106.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS107", Value=report.IDS107.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS110", Value=report.IDS110.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS111", Value=report.IDS111.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS114", Value=report.IDS114.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS115", Value=report.IDS115.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS118", Value=report.IDS118.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS119", Value=report.IDS119.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS124", Value=report.IDS124.GetValueOrDefault().ToString() }, 
                        new ProcessMessageParameter { Name="IDS125", Value=report.IDS125.GetValueOrDefault().ToString() } 
					}
                });
            }
        }
    }
}
