/*
 * Checks an IDS2017 report for a positive country-level total that has no matching detail amount,
 * as part of the partial IDS2017Validator class. It takes the first positive value of each of four
 * fields from two context collections. It then tests 48 detail amounts on the report and appends
 * one error document to the caller's list when a total is positive but every detail is zero or
 * absent. The method keeps no state of its own: it only reads report and writes to response.
 * report must not be null; response is used only when the error fires.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using System.Data.SqlClient;
using System.Data;
using DocumentInterfaces;
namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
	public partial class IDS2017Validator 
	{

		#region IDS2017 VR Validation Rules 

		/// <summary>
		/// Rule VR.PRIBEZA.IDS.440005 flags a return where a foreign-country or specified-country
		/// total is positive but no detailed dealing amount is above zero. At most one error
		/// message is added for each call. The method only appends to response and never removes
		/// existing entries.
		/// </summary>
		protected void VRATOIDS440005(List<ProcessMessageDocument> response,IDS2017 report)
		{ 
			/*
			--------------------------------------------------------------------------------
			'Do you only have dealings with international related parties listed in the plain language statement?'
			
			Section 1
			--------------------------------------------------------------------------------
			IDS5> 0 || IDS6> 0 || IDS12> 0 || IDS13> 0 
				?
				IDS17= 0 && IDS18= 0 && IDS22= 0 && IDS23= 0
				&& IDS26= 0 && IDS27= 0 && IDS31= 0 && IDS32= 0
				&& IDS36= 0 && IDS37= 0 && IDS40= 0 && IDS41= 0
				&& IDS44= 0 && IDS45= 0 && IDS48= 0 && IDS49= 0
				&& IDS52= 0 && IDS53= 0 && IDS56= 0 && IDS57= 0
				&& IDS60= 0 && IDS61= 0 && IDS64= 0 && IDS65= 0
				&& IDS68= 0 && IDS69= 0 && IDS72= 0 && IDS73= 0
				&& IDS76= 0 && IDS77= 0 && IDS82= 0 && IDS83= 0
				&& IDS89= 0 && IDS90= 0 && IDS93= 0 && IDS94= 0
				&& IDS102= 0 && IDS103= 0 && IDS106= 0 && IDS107= 0
				&& IDS110= 0 && IDS111= 0 && IDS114= 0 && IDS115= 0
				&& IDS118= 0 && IDS119= 0 && IDS124= 0 && IDS125= 0:IGNORE
			
			*/
			decimal? expenseValue = null;
			// Both expense values start as null so that a missing foreign-country collection
			// leaves them unset rather than zero.
			decimal? expenseIdsWithNonCapitalValue = null;
			// When the collection is null, the lifted comparisons in the later condition treat
			// null > 0 as false. A missing collection therefore counts the same as one with no
			// positive amounts.
			if (report.RPForeignCountryActivityCodeContextCollection != null)
			{
			 // Only the first context whose IDS5 is above zero is kept. The rule needs only to
			 // know that some positive amount exists, and the value picked is echoed in the
			 // message. If no context qualifies, FirstOrDefault returns the default, which is not
			 // above zero.
			 expenseValue = report.RPForeignCountryActivityCodeContextCollection.Where(i => i.IDS5 > 0).Select(i => i.IDS5).FirstOrDefault();
			 // This is a separate scan, so IDS5 and IDS6 can come from different contexts. For
			 // example, with context A {IDS5 = 0, IDS6 = 300} and context B {IDS5 = 120, IDS6 =
			 // 0}, expenseValue is 120 from B and expenseIdsWithNonCapitalValue is 300 from A.
			 expenseIdsWithNonCapitalValue = report.RPForeignCountryActivityCodeContextCollection.Where(i => i.IDS6 > 0).Select(i => i.IDS6).FirstOrDefault();
			}
			// The revenue values follow the same pattern as the expense values, starting as null
			// for the same reason.
			decimal? revenueValue = null;
			decimal? revenueIdsWithNonCapitalValue = null;
			// This null guard mirrors the foreign-country one. Without it, the Where calls would
			// throw on a report that has no specified-country contexts.
			if (report.RPSpecifiedCountryActivityCodeContextCollection != null)
			{
			 // As with IDS5 and IDS6, each field is scanned on its own, and only the first
			 // positive IDS12 and IDS13 are kept.
			 revenueValue = report.RPSpecifiedCountryActivityCodeContextCollection.Where(i => i.IDS12 > 0).Select(i => i.IDS12).FirstOrDefault();
			 revenueIdsWithNonCapitalValue = report.RPSpecifiedCountryActivityCodeContextCollection.Where(i => i.IDS13 > 0).Select(i => i.IDS13).FirstOrDefault();
			}

			// The message fires when at least one of the four totals is above zero and all 48
			// report-level details read as zero, with GetValueOrDefault turning null into 0.
			// Because && short-circuits, the 48 detail fields are not read when no total is
			// positive. Only an exact zero or null passes the detail test, so a negative detail
			// amount such as -50 also stops the message. Example: IDS5 = 1500 in one foreign
			// context with every detail null gives true. Setting IDS22 = 200 makes the condition
			// false.
			if((expenseValue > 0 || expenseIdsWithNonCapitalValue > 0 || revenueValue > 0 || revenueIdsWithNonCapitalValue > 0) && (report.IDS17.GetValueOrDefault() == 0 && report.IDS18.GetValueOrDefault() == 0 && report.IDS22.GetValueOrDefault() == 0 && report.IDS23.GetValueOrDefault() == 0
				&& report.IDS26.GetValueOrDefault() == 0 && report.IDS27.GetValueOrDefault() == 0 && report.IDS31.GetValueOrDefault() == 0 && report.IDS32.GetValueOrDefault() == 0
				&& report.IDS36.GetValueOrDefault() == 0 && report.IDS37.GetValueOrDefault() == 0 && report.IDS40.GetValueOrDefault() == 0 && report.IDS41.GetValueOrDefault() == 0
				&& report.IDS44.GetValueOrDefault() == 0 && report.IDS45.GetValueOrDefault() == 0 && report.IDS48.GetValueOrDefault() == 0 && report.IDS49.GetValueOrDefault() == 0
				&& report.IDS52.GetValueOrDefault() == 0 && report.IDS53.GetValueOrDefault() == 0 && report.IDS56.GetValueOrDefault() == 0 && report.IDS57.GetValueOrDefault() == 0
				&& report.IDS60.GetValueOrDefault() == 0 && report.IDS61.GetValueOrDefault() == 0 && report.IDS64.GetValueOrDefault() == 0 && report.IDS65.GetValueOrDefault() == 0
				&& report.IDS68.GetValueOrDefault() == 0 && report.IDS69.GetValueOrDefault() == 0 && report.IDS72.GetValueOrDefault() == 0 && report.IDS73.GetValueOrDefault() == 0
				&& report.IDS76.GetValueOrDefault() == 0 && report.IDS77.GetValueOrDefault() == 0 && report.IDS82.GetValueOrDefault() == 0 && report.IDS83.GetValueOrDefault() == 0
				&& report.IDS89.GetValueOrDefault() == 0 && report.IDS90.GetValueOrDefault() == 0 && report.IDS93.GetValueOrDefault() == 0 && report.IDS94.GetValueOrDefault() == 0
				&& report.IDS102.GetValueOrDefault() == 0 && report.IDS103.GetValueOrDefault() == 0 && report.IDS106.GetValueOrDefault() == 0 && report.IDS107.GetValueOrDefault() == 0
				&& report.IDS110.GetValueOrDefault() == 0 && report.IDS111.GetValueOrDefault() == 0 && report.IDS114.GetValueOrDefault() == 0 && report.IDS115.GetValueOrDefault() == 0
				&& report.IDS118.GetValueOrDefault() == 0 && report.IDS119.GetValueOrDefault() == 0 && report.IDS124.GetValueOrDefault() == 0 && report.IDS125.GetValueOrDefault() == 0))
			{
	 			// The message carries the rule identifier plus 52 named values: the four totals
	 			// and the 48 details, in the same order as the condition. Null values are written
	 			// as "0" through GetValueOrDefault, so the message cannot show whether a field was
	 			// absent or entered as zero. decimal.ToString() uses the current culture, so the
	 			// decimal separator in these strings depends on the thread running the check. Code
	 			// uses the CMN prefix, while the RuleIdentifier parameter holds the VR form of the
	 			// same number.
	 			var row = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440005",
					Severity = ProcessMessageSeverity.Error,
					Description = "Expenditure and revenue information incomplete",
					LongDescription = "If an expenditure or revenue amount is completed 'Did you have dealings with international related parties?' or 'Did you have dealings with international related parties located in specified countries?', there must be at least one expenditure or revenue amount greater than zero at ''Did you have any international related party dealings involving tangible property of a revenue nature?' or 'Did you have any international related party dealings involving royalties or licence fees?' or 'Did you have any international related party dealings involving rent or leasing? or 'Did you have any service arrangements with international related parties?' or 'Did you have any derivative transactions with international related parties?' or 'Did you enter into any debt factoring or securitisation arrangements with international related parties? or 'Did you have any dealings of a financial nature other than those listed with international related parties?' or Did you have any other international related party dealings of a revenue nature not reported?'",
					Location = "/xbrli:xbrl/tns:Expense.Total.Amount",
					Parameters = new ProcessMessageParameters
					{
						new ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440005"},
						new ProcessMessageParameter{ Name = "IDS5", Value = expenseValue.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS6", Value = expenseIdsWithNonCapitalValue.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS12", Value = revenueValue.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS13", Value = revenueIdsWithNonCapitalValue.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS17", Value = report.IDS17.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS18", Value = report.IDS18.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS22", Value = report.IDS22.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS23", Value = report.IDS23.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS26", Value = report.IDS26.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS27", Value = report.IDS27.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS31", Value = report.IDS31.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS32", Value = report.IDS32.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS36", Value = report.IDS36.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS37", Value = report.IDS37.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS40", Value = report.IDS40.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS41", Value = report.IDS41.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS44", Value = report.IDS44.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS45", Value = report.IDS45.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS48", Value = report.IDS48.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS49", Value = report.IDS49.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS52", Value = report.IDS52.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS53", Value = report.IDS53.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS56", Value = report.IDS56.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS57", Value = report.IDS57.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS60", Value = report.IDS60.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS61", Value = report.IDS61.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS64", Value = report.IDS64.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS65", Value = report.IDS65.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS68", Value = report.IDS68.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS69", Value = report.IDS69.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS72", Value = report.IDS72.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS73", Value = report.IDS73.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS76", Value = report.IDS76.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS77", Value = report.IDS77.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS82", Value = report.IDS82.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS83", Value = report.IDS83.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS89", Value = report.IDS89.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS90", Value = report.IDS90.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS93", Value = report.IDS93.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS94", Value = report.IDS94.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS102", Value = report.IDS102.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS103", Value = report.IDS103.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS106", Value = report.IDS106.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS107", Value = report.IDS107.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS110", Value = report.IDS110.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS111", Value = report.IDS111.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS114", Value = report.IDS114.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS115", Value = report.IDS115.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS118", Value = report.IDS118.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS119", Value = report.IDS119.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS124", Value = report.IDS124.GetValueOrDefault().ToString()},
						new ProcessMessageParameter{ Name = "IDS125", Value = report.IDS125.GetValueOrDefault().ToString()}
					},
				};
				// The message is added once, after all its parameters are built. A caller that
				// runs the rule twice on the same list gets two identical entries, because nothing
				// checks for an existing one.
				response.Add(row);
 			}
 		}
		#endregion IDS2017 VR Validation Rules.
	}
}
