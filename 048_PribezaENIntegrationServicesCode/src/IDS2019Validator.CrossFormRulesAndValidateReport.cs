/*
 * Checks a parsed IDS2019 report against its rules and collects every breach as a
 * ProcessMessageDocument in a list returned to the caller. ValidateReport runs the schedule's
 * rules in a fixed order on one shared list and records the report in ConsumedReport. It then
 * rewrites each message parameter so that empty names or values get a placeholder and long ones
 * are shortened to limits set in the constructor. ValidateCrossFormRules calls a long fixed
 * sequence of VRATOGEN methods on a new list and returns it without that clean-up pass. The
 * helpers at the end give the rules null-tolerant regex, count, duplicate, substring and date
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
	public partial class IDS2019Validator
	{
		#region *** Rule VR.PRIBEZA.IDS.440618: Cross form
		/// <summary>
		/// Flags a missing IDS443 amount when IDS375 says Yes or Both. The two rules after it
		/// repeat this for IDS444 with IDS376 and for IDS445 with IDS377, and the next three do the
		/// same for a No or Both answer.
		/// </summary>
		protected void VRATOIDS440618(List<ProcessMessageDocument> response, IDS2019 report)
		{

			// The regex is anchored at both ends and case-sensitive, so only the exact text Yes or
			// Both triggers it: "Yes" fires, while "yes" or "Yes " do not. The null test keeps
			// ToString from being called on a null IDS375.
			if (!report.IDS443.HasValue && report.IDS375 != null && IsMatch(report.IDS375.ToString(), @"^(Yes|Both)$"))
			{

				// Location embeds the listed-countries context id; if RPCFCLCId is null,
				// concatenation leaves an empty contextRef value rather than throwing. The missing
				// IDS443 goes through GetValueOrEmpty as an empty string, and ValidateReport's
				// clean-up turns it into the placeholder text.
				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.IDS.440618",
					Severity = ProcessMessageSeverity.Error,
					Description = "Gross revenue of CFCs that have satisfied the active income test - Listed countries is required.",
					Location = @"/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfied.Amount[@contextRef='" + report.RPCFCLCId + @"']",
					Parameters = new ProcessMessageParameters
					{
							new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.IDS.440618" },
							new ProcessMessageParameter { Name = @"IDS443", Value = GetValueOrEmpty(report.IDS443) },
							new ProcessMessageParameter { Name = @"IDS375", Value = GetValueOrEmpty(report.IDS375) }, 
					}
				});
			}
		}
		#endregion

		#region *** Rule VR.PRIBEZA.IDS.440619: Cross form
		protected void VRATOIDS440619(List<ProcessMessageDocument> response, IDS2019 report)
		{

			// Same test as 440618 for the specified-countries column, with RPCFCSPId filling the
			// contextRef.
			if (!report.IDS444.HasValue && report.IDS376 != null && IsMatch(report.IDS376.ToString(), @"^(Yes|Both)$"))
			{

				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.IDS.440619",
					Severity = ProcessMessageSeverity.Error,
					Description = "Gross revenue of CFCs that have satisfied the active income test - Specified countries is required.",
					Location = @"/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfied.Amount[@contextRef='" + report.RPCFCSPId + @"']",
					Parameters = new ProcessMessageParameters
					{
							new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.IDS.440619" },
							new ProcessMessageParameter { Name = @"IDS444", Value = GetValueOrEmpty(report.IDS444) },
							new ProcessMessageParameter { Name = @"IDS376", Value = GetValueOrEmpty(report.IDS376) }, 
					}
				});
			}
		}
		#endregion

		#region *** Rule VR.PRIBEZA.IDS.440620: Cross form
		protected void VRATOIDS440620(List<ProcessMessageDocument> response, IDS2019 report)
		{

			// Other unlisted countries column: IDS377 drives the check and RPCFCUCId fills the
			// contextRef.
			if (!report.IDS445.HasValue && report.IDS377 != null && IsMatch(report.IDS377.ToString(), @"^(Yes|Both)$"))
			{

				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.IDS.440620",
					Severity = ProcessMessageSeverity.Error,
					Description = "Gross revenue of CFCs that have satisfied the active income test - Other unlisted countries is required.",
					Location = @"/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfied.Amount[@contextRef='" + report.RPCFCUCId + @"']",
					Parameters = new ProcessMessageParameters
					{
							new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.IDS.440620" },
							new ProcessMessageParameter { Name = @"IDS445", Value = GetValueOrEmpty(report.IDS445) },
							new ProcessMessageParameter { Name = @"IDS377", Value = GetValueOrEmpty(report.IDS377) }, 
					}
				});
			}
		}
		#endregion

		#region *** Rule VR.PRIBEZA.IDS.440621: Cross form
		protected void VRATOIDS440621(List<ProcessMessageDocument> response, IDS2019 report)
		{

			// The not-satisfied variant: No or Both in IDS375 requires IDS447. A Both answer can
			// therefore raise 440618 and 440621 together when both amounts are missing.
			if (!report.IDS447.HasValue && report.IDS375 != null && IsMatch(report.IDS375.ToString(), @"^(No|Both)$"))
			{

				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.IDS.440621",
					Severity = ProcessMessageSeverity.Error,
					Description = "Gross revenue of CFCs that have not satisfied the active income test - Listed countries is required.",
					Location = @"/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfied.Amount[@contextRef='" + report.RPCFCLCId + @"']",
					Parameters = new ProcessMessageParameters
					{
							new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.IDS.440621" },
							new ProcessMessageParameter { Name = @"IDS447", Value = GetValueOrEmpty(report.IDS447) },
							new ProcessMessageParameter { Name = @"IDS375", Value = GetValueOrEmpty(report.IDS375) }, 
					}
				});
			}
		}
		#endregion

		#region *** Rule VR.PRIBEZA.IDS.440622: Cross form
		protected void VRATOIDS440622(List<ProcessMessageDocument> response, IDS2019 report)
		{

			// The operands are ordered differently from the rules above, but with && and no side
			// effects the outcome is the same; the missing-amount test simply runs last. The
			// parameters here list IDS376 before IDS448.
			if (report.IDS376 != null && IsMatch(report.IDS376.ToString(), @"^(No|Both)$") && !report.IDS448.HasValue)
			{

				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.IDS.440622",
					Severity = ProcessMessageSeverity.Error,
					Description = "Gross revenue of CFCs that have not satisfied the active income test - Specified countries is required.",
					Location = @"/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfied.Amount[@contextRef='" + report.RPCFCSPId + @"']",
					Parameters = new ProcessMessageParameters
					{
							new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.IDS.440622" },
							new ProcessMessageParameter { Name = @"IDS376", Value = GetValueOrEmpty(report.IDS376) },
							new ProcessMessageParameter { Name = @"IDS448", Value = GetValueOrEmpty(report.IDS448) }, 
					}
				});
			}
		}
		#endregion

		#region *** Rule VR.PRIBEZA.IDS.440623: Cross form
		protected void VRATOIDS440623(List<ProcessMessageDocument> response, IDS2019 report)
		{

			// Mirrors 440622 for the unlisted column, pairing IDS377 with IDS449 and RPCFCUCId.
			if (report.IDS377 != null && IsMatch(report.IDS377.ToString(), @"^(No|Both)$") && !report.IDS449.HasValue)
			{

				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.IDS.440623",
					Severity = ProcessMessageSeverity.Error,
					Description = "Gross revenue of CFCs that have not satisfied the active income test - Other unlisted countries is required.",
					Location = @"/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfied.Amount[@contextRef='" + report.RPCFCUCId + @"']",
					Parameters = new ProcessMessageParameters
					{
							new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.IDS.440623" },
							new ProcessMessageParameter { Name = @"IDS377", Value = GetValueOrEmpty(report.IDS377) },
							new ProcessMessageParameter { Name = @"IDS449", Value = GetValueOrEmpty(report.IDS449) }, 
					}
				});
			}
		}
		#endregion

		#region *** Rule VR.PRIBEZA.IDS.440583: Common - Cross form
		protected void VRATOIDS440583(List<ProcessMessageDocument> response, IDS2019 report)
		{

			// Runs only when the total IDS439 is present, and each missing part IDS436 to IDS438
			// counts as zero through GetValueOrDefault. For example, parts 100, null and 50 give a
			// sum of 150. The total, that sum and 1 are passed to OutsideRange, which decides
			// whether the message is raised. Only the rule id is sent as a parameter, not the
			// amounts.
			if (report.IDS439.HasValue && OutsideRange(report.IDS439.GetValueOrDefault(), report.IDS436.GetValueOrDefault() + report.IDS437.GetValueOrDefault() + report.IDS438.GetValueOrDefault(), 1))
			{

				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.IDS.440583",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total excluded tainted interest income is not equal to the sum of, tainted interest income excluded from passive income of your financial intermediary subsidiary CFCs for Listed, Specified and Other unlisted countries.",
					Location = @"/xbrli:xbrl/tns:Income.ControlledForeignCompaniesExcludedTaintedInterestIncomeTotal.Amount",
					Parameters = new ProcessMessageParameters
					{
							new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.IDS.440583" },
					}
				});
			}
		}
		#endregion

		#region *** Rule VR.PRIBEZA.IDS.440593: Common - Cross form
		protected void VRATOIDS440593(List<ProcessMessageDocument> response, IDS2019 report)
		{

			// Same total-versus-parts pattern: IDS446 against IDS443 + IDS444 + IDS445, the three
			// amounts that 440618 to 440620 require.
			if (report.IDS446.HasValue && OutsideRange(report.IDS446.GetValueOrDefault(), report.IDS443.GetValueOrDefault() + report.IDS444.GetValueOrDefault() + report.IDS445.GetValueOrDefault(), 1))
			{

				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.IDS.440593",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total gross revenue included in the gross turnover of your CFCs that have satisfied the active income test is not equal to the sum of amounts listed at the gross revenue for Listed, Specified and Other unlisted countries.",
					Location = @"/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfiedTotal.Amount",
					Parameters = new ProcessMessageParameters
					{
							new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.IDS.440593" },
					}
				});
			}
		}
		#endregion

		#region *** Rule VR.PRIBEZA.IDS.440594: Common - Cross form
		protected void VRATOIDS440594(List<ProcessMessageDocument> response, IDS2019 report)
		{

			// IDS450 is compared with IDS447 + IDS448 + IDS449, the three not-satisfied amounts
			// required by 440621 to 440623.
			if (report.IDS450.HasValue && OutsideRange(report.IDS450.GetValueOrDefault(), report.IDS447.GetValueOrDefault() + report.IDS448.GetValueOrDefault() + report.IDS449.GetValueOrDefault(), 1))
			{

				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.IDS.440594",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total gross revenue included in the gross turnover of your CFCs that have not satisfied the active income test is not equal to the sum of amounts listed at the gross revenue for Listed, Specified and Other unlisted countries.",
					Location = @"/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfiedTotal.Amount",
					Parameters = new ProcessMessageParameters
					{
							new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.IDS.440594" },
					}
				});
			}
		}
		#endregion

		#region *** Rule VR.PRIBEZA.IDS.440602: Common - Cross form
		protected void VRATOIDS440602(List<ProcessMessageDocument> response, IDS2019 report)
		{

			// IDS454 is compared with IDS451 + IDS452 + IDS453. An absent total skips the rule
			// even when parts are present.
			if (report.IDS454.HasValue && OutsideRange(report.IDS454.GetValueOrDefault(), report.IDS451.GetValueOrDefault() + report.IDS452.GetValueOrDefault() + report.IDS453.GetValueOrDefault(), 1))
			{

				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.IDS.440602",
					Severity = ProcessMessageSeverity.Error,
					Description = "Total notional allowable deductions is not equal to the sum of amounts listed at notional allowable deductions for Listed countries, Specified countries and Other unlisted countries.",
					Location = @"/xbrli:xbrl/tns:Income.ControlledForeignCompaniesNotionalAllowableDeductionsTotal.Amount",
					Parameters = new ProcessMessageParameters
					{
							new ProcessMessageParameter { Name = @"RuleIdentifier", Value = @"VR.PRIBEZA.IDS.440602" },
					}
				});
			}
		}
		#endregion

		/// <summary>
		/// Builds a fresh list, has each VRATOGEN method below append to it in the listed order,
		/// and returns it. Unlike ValidateReport, it does not set ConsumedReport and leaves
		/// parameter names and values exactly as the called methods produced them.
		/// </summary>
		public List<ProcessMessageDocument> ValidateCrossFormRules(IDS2019 report)
		{
			var processResults = new List<ProcessMessageDocument>();

			#region *** Common/Cross form Validation ***
			VRATOGEN402009(processResults, report);
			#endregion

			// Each underscore count names a separate method, and they run one after another. All
			// of them share processResults, so message order follows this call order.
			VRATOGEN438000(processResults, report);
			VRATOGEN438000_(processResults, report);
			VRATOGEN438000__(processResults, report);
			VRATOGEN438000___(processResults, report);
			VRATOGEN438000____(processResults, report);
			VRATOGEN438000_____(processResults, report);
			VRATOGEN438000______(processResults, report);
			VRATOGEN438000_______(processResults, report);
			VRATOGEN438000________(processResults, report);
			VRATOGEN438000_________(processResults, report);
			VRATOGEN438000__________(processResults, report);
			VRATOGEN438000___________(processResults, report);
			VRATOGEN438000____________(processResults, report);
			VRATOGEN438000_____________(processResults, report);
			VRATOGEN438000______________(processResults, report);
			VRATOGEN438000_______________(processResults, report);
			VRATOGEN438000________________(processResults, report);
			VRATOGEN438000_________________(processResults, report);
			VRATOGEN438000__________________(processResults, report);
			VRATOGEN438000___________________(processResults, report);
			VRATOGEN438000____________________(processResults, report);
			VRATOGEN438000_____________________(processResults, report);
			VRATOGEN438000______________________(processResults, report);
			VRATOGEN438000_______________________(processResults, report);
			VRATOGEN438000________________________(processResults, report);
			VRATOGEN438000_________________________(processResults, report);
			VRATOGEN438000__________________________(processResults, report);
			VRATOGEN438000___________________________(processResults, report);
			VRATOGEN438000____________________________(processResults, report);
			VRATOGEN438000_____________________________(processResults, report);
			VRATOGEN438000______________________________(processResults, report);
			VRATOGEN438000_______________________________(processResults, report);
			VRATOGEN438000________________________________(processResults, report);
			VRATOGEN438000_________________________________(processResults, report);
			VRATOGEN438000__________________________________(processResults, report);
			VRATOGEN438000___________________________________(processResults, report);
			VRATOGEN438000____________________________________(processResults, report);
			VRATOGEN438000_____________________________________(processResults, report);
			VRATOGEN438000______________________________________(processResults, report);
			VRATOGEN438000_______________________________________(processResults, report);
			VRATOGEN438000________________________________________(processResults, report);
			VRATOGEN438000_________________________________________(processResults, report);
			VRATOGEN438000__________________________________________(processResults, report);
			VRATOGEN438000___________________________________________(processResults, report);
			VRATOGEN438000____________________________________________(processResults, report);
			VRATOGEN438000_____________________________________________(processResults, report);
			VRATOGEN438000______________________________________________(processResults, report);
			VRATOGEN438000_______________________________________________(processResults, report);
			VRATOGEN438000________________________________________________(processResults, report);
			VRATOGEN438000_________________________________________________(processResults, report);
			VRATOGEN438000__________________________________________________(processResults, report);
			VRATOGEN438000___________________________________________________(processResults, report);
			VRATOGEN438000____________________________________________________(processResults, report);
			VRATOGEN438000_____________________________________________________(processResults, report);
			VRATOGEN438000______________________________________________________(processResults, report);
			VRATOGEN438000_______________________________________________________(processResults, report);
			VRATOGEN438000________________________________________________________(processResults, report);
			VRATOGEN438000_________________________________________________________(processResults, report);
			VRATOGEN438000__________________________________________________________(processResults, report);
			VRATOGEN438000___________________________________________________________(processResults, report);
			VRATOGEN438000____________________________________________________________(processResults, report);
			VRATOGEN438000_____________________________________________________________(processResults, report);
			VRATOGEN438000______________________________________________________________(processResults, report);
			VRATOGEN438000_______________________________________________________________(processResults, report);
			VRATOGEN438000________________________________________________________________(processResults, report);
			VRATOGEN438000_________________________________________________________________(processResults, report);
			VRATOGEN438000__________________________________________________________________(processResults, report);
			VRATOGEN438000___________________________________________________________________(processResults, report);
			VRATOGEN438000____________________________________________________________________(processResults, report);
			VRATOGEN438000_____________________________________________________________________(processResults, report);
			VRATOGEN438000______________________________________________________________________(processResults, report);
			VRATOGEN438000_______________________________________________________________________(processResults, report);
			VRATOGEN438000________________________________________________________________________(processResults, report);
			VRATOGEN438000_________________________________________________________________________(processResults, report);
			VRATOGEN438000__________________________________________________________________________(processResults, report);
			VRATOGEN438000___________________________________________________________________________(processResults, report);
			VRATOGEN438000____________________________________________________________________________(processResults, report);
			VRATOGEN438000_____________________________________________________________________________(processResults, report);

			// The 438001 series runs after the whole 438000 series, still appending to the same
			// list.
			VRATOGEN438001(processResults, report);
			VRATOGEN438001_(processResults, report);
			VRATOGEN438001__(processResults, report);
			VRATOGEN438001___(processResults, report);
			VRATOGEN438001____(processResults, report);
			VRATOGEN438001_____(processResults, report);
			VRATOGEN438001______(processResults, report);
			VRATOGEN438001_______(processResults, report);
			VRATOGEN438001________(processResults, report);
			VRATOGEN438001_________(processResults, report);
			VRATOGEN438001__________(processResults, report);
			VRATOGEN438001___________(processResults, report);
			VRATOGEN438001____________(processResults, report);
			VRATOGEN438001_____________(processResults, report);
			VRATOGEN438001______________(processResults, report);
			VRATOGEN438001_______________(processResults, report);
			VRATOGEN438001________________(processResults, report);
			VRATOGEN438001_________________(processResults, report);
			VRATOGEN438001__________________(processResults, report);
			VRATOGEN438001___________________(processResults, report);
			VRATOGEN438001____________________(processResults, report);
			VRATOGEN438001_____________________(processResults, report);
			VRATOGEN438001______________________(processResults, report);
			VRATOGEN438001_______________________(processResults, report);
			VRATOGEN438001________________________(processResults, report);
			VRATOGEN438001_________________________(processResults, report);
			VRATOGEN438001__________________________(processResults, report);
			VRATOGEN438001___________________________(processResults, report);
			VRATOGEN438001____________________________(processResults, report);
			VRATOGEN438001_____________________________(processResults, report);
			VRATOGEN438001______________________________(processResults, report);
			VRATOGEN438001_______________________________(processResults, report);
			VRATOGEN438001________________________________(processResults, report);
			VRATOGEN438001_________________________________(processResults, report);
			VRATOGEN438001__________________________________(processResults, report);
			VRATOGEN438001___________________________________(processResults, report);
			VRATOGEN438001____________________________________(processResults, report);
			VRATOGEN438001_____________________________________(processResults, report);
			VRATOGEN438001______________________________________(processResults, report);
			VRATOGEN438001_______________________________________(processResults, report);
			VRATOGEN438001________________________________________(processResults, report);
			VRATOGEN438001_________________________________________(processResults, report);
			VRATOGEN438001__________________________________________(processResults, report);
			VRATOGEN438001___________________________________________(processResults, report);
			VRATOGEN438001____________________________________________(processResults, report);
			VRATOGEN438001_____________________________________________(processResults, report);
			VRATOGEN438001______________________________________________(processResults, report);
			VRATOGEN438001_______________________________________________(processResults, report);
			VRATOGEN438001________________________________________________(processResults, report);
			VRATOGEN438001_________________________________________________(processResults, report);
			VRATOGEN438001__________________________________________________(processResults, report);
			VRATOGEN438001___________________________________________________(processResults, report);
			VRATOGEN438001____________________________________________________(processResults, report);
			VRATOGEN438001_____________________________________________________(processResults, report);
			VRATOGEN438001______________________________________________________(processResults, report);
			VRATOGEN438001_______________________________________________________(processResults, report);
			VRATOGEN438001________________________________________________________(processResults, report);
			VRATOGEN438001_________________________________________________________(processResults, report);
			VRATOGEN438001__________________________________________________________(processResults, report);
			VRATOGEN438001___________________________________________________________(processResults, report);
			VRATOGEN438001____________________________________________________________(processResults, report);
			VRATOGEN438001_____________________________________________________________(processResults, report);
			VRATOGEN438001______________________________________________________________(processResults, report);
			VRATOGEN438001_______________________________________________________________(processResults, report);
			VRATOGEN438001________________________________________________________________(processResults, report);
			VRATOGEN438001_________________________________________________________________(processResults, report);
			VRATOGEN438001__________________________________________________________________(processResults, report);
			VRATOGEN438001___________________________________________________________________(processResults, report);
			VRATOGEN438001____________________________________________________________________(processResults, report);
			VRATOGEN438001_____________________________________________________________________(processResults, report);
			VRATOGEN438001______________________________________________________________________(processResults, report);
			VRATOGEN438001_______________________________________________________________________(processResults, report);
			VRATOGEN438001________________________________________________________________________(processResults, report);
			VRATOGEN438001_________________________________________________________________________(processResults, report);
			VRATOGEN438001__________________________________________________________________________(processResults, report);
			VRATOGEN438001___________________________________________________________________________(processResults, report);
			VRATOGEN438001____________________________________________________________________________(processResults, report);
			VRATOGEN438001_____________________________________________________________________________(processResults, report);

			return processResults;
		}

        /// <summary>
        /// Runs the schedule's own rules (VR.PRIBEZA.IDS) against one report, then cleans up the
        /// message parameters: an empty name or value becomes the empty-parameter text and an
        /// over-long one is cut to the maximum length less one.
        /// </summary>
        public List<DataContracts.ProcessMessageDocument> ValidateReport(IDS2019 report)
        {
            // One list is shared by every rule below. Each rule only appends, so the final message
            // order is the call order.
            var response = new List<DataContracts.ProcessMessageDocument>();
            // The report is stored on the instance before any rule runs, so ConsumedReport holds
            // the most recently validated report.
            ConsumedReport = report;
            VRATOIDS440003(response, report);
            VRATOIDS440004(response, report);
            VRATOIDS440005(response, report);
            VRATOIDS440010(response, report);
            VRATOIDS440011(response, report);
            VRATOIDS440045(response, report);
            VRATOIDS440046(response, report);
            VRATOIDS440075(response, report);
            VRATOIDS440076(response, report);
            VRATOIDS440080(response, report);
            VRATOIDS440081(response, report);
            VRATOIDS440296(response, report);
            VRATOIDS440425(response, report);
            VRATOIDS440618(response, report);
            VRATOIDS440619(response, report);
            VRATOIDS440620(response, report);
            VRATOIDS440621(response, report);
            VRATOIDS440622(response, report);
            VRATOIDS440623(response, report);
            VRATOIDS440583(response, report);
            VRATOIDS440593(response, report);
            VRATOIDS440594(response, report);
            VRATOIDS440602(response, report);

            // The clean-up edits the parameter objects in place, so anything else holding those
            // ProcessMessageParameter instances sees the changed text.
            foreach (var item in response)
            {
                if (item.Parameters != null)
                {
                    foreach (DataContracts.ProcessMessageParameter p in item.Parameters)
                    {
                        // The empty test runs before the length test, so the placeholder itself is
                        // also cut if it is longer than the limit.
                        if (string.IsNullOrEmpty(p.Name))
                        {
                            p.Name = _emptyParameterValue;
                        }
                        // Cuts to one less than the maximum: with the default limit of 20, a
                        // 25-character name keeps 19 characters, while a name of exactly 20 is
                        // left alone. A limit of 0 or less makes Substring throw for any non-empty
                        // name.
                        if (p.Name.Length > _maxParameterNameLength)
                        {
                            p.Name = p.Name.Substring(0, (_maxParameterNameLength - 1));
                        }
                        // Values left empty by GetValueOrEmpty, such as a missing amount, are
                        // replaced here. The caller therefore sees the placeholder, EMPTY by
                        // default, instead of an empty string.
                        if (string.IsNullOrEmpty(p.Value))
                        {
                            p.Value = _emptyParameterValue;
                        }
                        // Same one-short cut: with the default of 4096, a 5000-character value
                        // keeps 4095 characters.
                        if (p.Value.Length > _maxParameterValueLength)
                        {
                            p.Value = p.Value.Substring(0, (_maxParameterValueLength - 1));
                        }
                    }
                }
            }

            // Returns the same list the rules filled, now with its parameters rewritten.
            return response;
        }

	/// <summary>
	/// The defaults give names up to 20 characters, values up to 4096 and EMPTY as the placeholder.
	/// ValidateReport reads all three only after its rules have run.
	/// </summary>
	public IDS2019Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
		{
			_maxParameterNameLength = maxParameterNameLength;
			_maxParameterValueLength = maxParameterValueLength;
			_emptyParameterValue = emptyParameterValue;
		}
		/// <summary>
		/// Returns null only when both inputs are null. With one null input it removes duplicates
		/// from the other, and with two it uses Enumerable.Union, which also removes duplicates in
		/// first-seen order: {a,b,a} and {b,c} give a, b, c. The result is evaluated lazily.
		/// </summary>
		private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
		{
			if (list1 == null && list2 == null)
			{
				return null;
			}
			else if (list1 == null)
			{
				return list2.Distinct();
			}
			else if (list2 == null)
			{
				return list1.Distinct();
			}

			return list1.Union(list2);
		}

		/// <summary>
		/// A null int never matches. Otherwise the number is turned into text with Convert.ToString
		/// before the regex runs, so a pattern such as ^(1|2)$ matches the values 1 and 2.
		/// </summary>
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (!field.HasValue)
			return false;

			return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
		}

		/// <summary>
		/// Null text never matches, which keeps Regex.IsMatch from receiving null; an empty string
		/// is still tested against the pattern.
		/// </summary>
		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
		{
			if (field == null)
				return false;

			return Regex.IsMatch(field, expression, options);
		}
		
		/// <summary>
		/// Identity overload for when the count is already a number.
		/// </summary>
		private static int Count(int count)
		{
			return count;
		}

		/// <summary>
		/// Counts only non-null items, so {a, null, b} gives 2 and a null sequence gives 0. For
		/// non-nullable value types, every item counts.
		/// </summary>
		private static int Count<T>(IEnumerable<T> values)
		{
			return values == null ? 0 : values.Where(f => f != null).Count();
		}

		/// <summary>
		/// Same count for ICollection arguments. It enumerates rather than reading the Count
		/// property, because null items must be skipped.
		/// </summary>
		private static int Count<T>(ICollection<T> values)
		{
			return values == null ? 0 : values.Where(f => f != null).Count();
		}

		/// <summary>
		/// Returns its argument unchanged.
		/// </summary>
		private static bool exists(bool value)
		{
			return value;
		}

		/// <summary>
		/// Lower-cases the text, so true becomes "true" and false becomes "false"; null gives an
		/// empty string.
		/// </summary>
		private static string GetValueOrEmpty(bool? val)
		{
			return (val.HasValue) ? val.ToString().ToLower() : string.Empty;
		}

		/// <summary>
		/// Formats with DateTime's default ToString, which follows the current culture; null gives
		/// an empty string.
		/// </summary>
		private static string GetValueOrEmpty(DateTime? val)
		{
			return (val.HasValue) ? val.ToString() : string.Empty;
		}

		/// <summary>
		/// Whitespace-only text is reported as empty, so "   " becomes an empty string and later
		/// the placeholder.
		/// </summary>
		private static string GetValueOrEmpty(string val)
		{
			return (string.IsNullOrWhiteSpace(val)) ? string.Empty : val;
		}

		/// <summary>
		/// Formats with the current culture, so the decimal separator in the parameter text can
		/// differ between hosts.
		/// </summary>
		private static string GetValueOrEmpty(decimal? val)
		{
			return (val.HasValue) ? val.ToString() : string.Empty;
		}

		/// <summary>
		/// Null gives an empty string; otherwise the result is the plain number text.
		/// </summary>
		private static string GetValueOrEmpty(int? val)
		{
			return (val.HasValue) ? val.ToString() : string.Empty;
		}

		/// <summary>
		/// Takes the text after the first a and before the last b. For value "x[abc]y" with "[" and
		/// "]": posA is 1, adjusted to 2, and posB is 5, giving "abc". A missing delimiter, or
		/// nothing between them as in "[]", gives an empty string. A null value throws.
		/// </summary>
		public static string Between(string value, string a, string b)
		{
			int posA = value.IndexOf(a);
			int posB = value.LastIndexOf(b);
			if (posA == -1)
			{
				return "";
			}
			if (posB == -1)
			{
				return "";
			}
			int adjustedPosA = posA + a.Length;
			if (adjustedPosA >= posB)
			{
				return "";
			}
			return value.Substring(adjustedPosA, posB - adjustedPosA);
		}

		/// <summary>
		/// Returns the text before the first a, so "key=value" with "=" gives "key". A missing
		/// delimiter, or one at position 0, gives an empty string.
		/// </summary>
		public static string Before(string value, string a)
		{
			int posA = value.IndexOf(a);
			if (posA == -1)
			{
				return "";
			}
			return value.Substring(0, posA);
		}

		/// <summary>
		/// Uses the last occurrence, so "a.b.c" with "." gives "c". A missing delimiter, or one at
		/// the very end, gives an empty string.
		/// </summary>
		public static string After(string value, string a)
		{
			int posA = value.LastIndexOf(a);
			if (posA == -1)
			{
				return "";
			}
			int adjustedPosA = posA + a.Length;
			if (adjustedPosA >= value.Length)
			{
				return "";
			}
			return value.Substring(adjustedPosA);
		}

		/// <summary>
		/// Length of the trimmed text, so "  ab " counts as 2 and null as 0; any object is turned
		/// into text first.
		/// </summary>
		private static int Length(object field)
		{
			return field == null ? 0 : field.ToString().Trim().Length;
		}

		/// <summary>
		/// Copies the sequence to an array and defers to the params overload; a null sequence gives
		/// false.
		/// </summary>
		private static bool NotSameValues(IEnumerable<object> nodes)
		{
			return nodes == null ? false : NotSameValues(nodes.Cast<Object>().ToArray());
		}

		/// <summary>
		/// True unless exactly one distinct value exists: {1,1} gives false, {1,2} gives true, and
		/// an empty array, with zero distinct values, also gives true. Nulls count as a value here.
		/// </summary>
		private static bool NotSameValues(params object[] nodes)
		{
			if (nodes == null)
				return false;
			return nodes.Select(x => x).Distinct().Count() != 1;
		}

		/// <summary>
		/// Copies to an array and defers to the params overload; a null sequence gives false.
		/// </summary>
		private static bool HasDuplicateValues(IEnumerable<Object> nodes)
		{
			return nodes == null ? false : HasDuplicateValues(nodes.Cast<Object>().ToArray());
		}

		/// <summary>
		/// Nulls are dropped before comparing, so repeated nulls never count as duplicates.
		/// {1,null,1} gives true, {1,null,null} gives false, and an empty input gives false.
		/// </summary>
		private static bool HasDuplicateValues(params object[] nodes)
		{
			if (nodes == null)
				return false;
			nodes = nodes.Where(x => x != null).ToArray();
			return nodes.Select(x => x).Distinct().Count() != nodes.Count();
		}

		/// <summary>
		/// Returns the zero-based position of the first value already seen, so {5,7,5} gives 2.
		/// With no repeat it returns the number of items, so {5,7} also gives 2; a caller must
		/// compare against the count to tell the two cases apart. A repeated null counts as a
		/// duplicate here.
		/// </summary>
		private int DuplicateValueIndex(IEnumerable<Object> values)
		{
			int index = 0;
			var set = new HashSet<Object>();
			foreach (var value in values)
			{
				if (!set.Add(value))
				{
					return index;
				}
				index++;
			}
			return index;
		}

		/// <summary>
		/// Same scan for nullable structs. Two nulls count as a repeat, so {null, 3, null} gives 2.
		/// </summary>
		private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
		{
			int index = 0;
			var set = new HashSet<T?>();
			foreach (var value in values)
			{
				if (!set.Add(value))
				{
					return index;
				}
				index++;
			}
			return index;
		}

		/// <summary>
		/// Parses the object's text with DateTime.TryParse under the current culture and discards
		/// the parsed value; null gives false.
		/// </summary>
		private static bool IsDate(object value)
		{
			DateTime x;
			return value != null && DateTime.TryParse(value.ToString(), out x);
		}

		/// <summary>
		/// Unparseable or null text yields DateTime.MinValue rather than throwing, so a parse
		/// failure and a real MinValue look the same to callers.
		/// </summary>
		public DateTime AsDate(string dateAsString)
		{
			var result = DateTime.MinValue;
			DateTime parsedDate;
			if (DateTime.TryParse(dateAsString, out parsedDate))
			{
				result = parsedDate;
			}
			return result;
		}

		/// <summary>
		/// Drops the time of day; null becomes DateTime.MinValue, whose date part is itself.
		/// </summary>
		public DateTime Date(DateTime? datetime)
		{
			return (datetime ?? DateTime.MinValue).Date;
		}
	}
}
