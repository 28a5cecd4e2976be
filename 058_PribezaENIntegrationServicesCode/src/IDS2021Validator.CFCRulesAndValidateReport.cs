/*
 * Checks one IDS2021 report against validation rules and collects each failure as a
 * ProcessMessageDocument in a list that goes back to the caller. ValidateReport creates that list,
 * records the report in ConsumedReport, runs the rule methods in a fixed order and then rewrites
 * every message parameter's name and value to the length limits and empty text set in the
 * constructor. The rules shown here each add at most one message, built with a code, an error
 * severity, an XPath-like location and named parameters. ValidateCrossFormRules fills a separate
 * list from the VRATOGEN methods and skips that rewriting pass. Static helpers at the end supply
 * pattern tests, null-tolerant counting, text slicing and conversion of nullable values into
 * parameter text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataContracts;


namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
	public partial class IDS2021Validator
    {
        /// <summary>
        /// Requires the Listed-countries amount IDS443 when IDS375 reads exactly Yes or Both. The
        /// pattern is anchored and case-sensitive, so "yes" or "Yes " do not trigger the rule. A
        /// null IDS375 makes IsMatch return false, so the rule stays silent.
        /// </summary>
        protected void VRATOIDS440618( List<ProcessMessageDocument> response, IDS2021 report) 
        { 
		if (!report.IDS443.HasValue && report.IDS375 != null && IsMatch(report.IDS375, @"^(Yes|Both)$")) 
			{ 
			ProcessMessageDocument message;
			// The location is built by string concatenation, so a null RPCFCLCId leaves an empty
			// contextRef='' rather than failing.
			response.Add(message = new ProcessMessageDocument() {Code = "CMN.PRIBEZA.IDS.440618", Severity = ProcessMessageSeverity.Error, Description = "Gross revenue of CFCs that have satisfied the active income test - Listed countries is required.", Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfied.Amount[@contextRef='"+report.RPCFCLCId+"']" ,Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440618" },} }); 
			// GetValueOrEmpty turns the missing IDS443 into an empty string, which ValidateReport
			// later replaces with the empty-parameter text.
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS443", Value = GetValueOrEmpty(report.IDS443)});
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS375", Value = GetValueOrEmpty(report.IDS375)});

			 } 
		}
        /// <summary>
        /// Same test as VRATOIDS440618 for the Specified-countries column: IDS444 must be present
        /// when IDS376 is Yes or Both. The message is reported against the RPCFCSPId context.
        /// </summary>
        protected void VRATOIDS440619( List<ProcessMessageDocument> response, IDS2021 report) 
        { 
		if (!report.IDS444.HasValue && report.IDS376 != null && IsMatch(report.IDS376, @"^(Yes|Both)$")) 
			{ 
			ProcessMessageDocument message;
			response.Add(message = new ProcessMessageDocument() {Code = "CMN.PRIBEZA.IDS.440619", Severity = ProcessMessageSeverity.Error, Description = "Gross revenue of CFCs that have satisfied the active income test - Specified countries is required.", Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfied.Amount[@contextRef='"+report.RPCFCSPId+"']" ,Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440619" },} }); 
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS444", Value = GetValueOrEmpty(report.IDS444)});
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS376", Value = GetValueOrEmpty(report.IDS376)});

			 } 
		}
        /// <summary>
        /// Same test for the Other-unlisted-countries column: IDS445 must be present when IDS377 is
        /// Yes or Both. The message is reported against the RPCFCUCId context.
        /// </summary>
        protected void VRATOIDS440620( List<ProcessMessageDocument> response, IDS2021 report) 
        { 
		if (!report.IDS445.HasValue && report.IDS377 != null && IsMatch(report.IDS377, @"^(Yes|Both)$")) 
			{ 
			ProcessMessageDocument message;
			response.Add(message = new ProcessMessageDocument() {Code = "CMN.PRIBEZA.IDS.440620", Severity = ProcessMessageSeverity.Error, Description = "Gross revenue of CFCs that have satisfied the active income test - Other unlisted countries is required.", Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfied.Amount[@contextRef='"+report.RPCFCUCId+"']" ,Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440620" },} }); 
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS445", Value = GetValueOrEmpty(report.IDS445)});
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS377", Value = GetValueOrEmpty(report.IDS377)});

			 } 
		}
        /// <summary>
        /// Mirror of VRATOIDS440618 for the not-satisfied amount: IDS447 is required when IDS375 is
        /// No or Both. With IDS375 = "Both" and both IDS443 and IDS447 empty, that rule and this
        /// one each add a message, so one answer can yield two errors.
        /// </summary>
        protected void VRATOIDS440621( List<ProcessMessageDocument> response, IDS2021 report) 
        { 
		if (!report.IDS447.HasValue && report.IDS375 != null && IsMatch(report.IDS375, @"^(No|Both)$")) 
			{ 
			ProcessMessageDocument message;
			response.Add(message = new ProcessMessageDocument() {Code = "CMN.PRIBEZA.IDS.440621", Severity = ProcessMessageSeverity.Error, Description = "Gross revenue of CFCs that have not satisfied the active income test - Listed countries is required.", Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfied.Amount[@contextRef='"+report.RPCFCLCId+"']" ,Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440621" },} }); 
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS447", Value = GetValueOrEmpty(report.IDS447)});
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS375", Value = GetValueOrEmpty(report.IDS375)});

			 } 
		}
        /// <summary>
        /// Specified-countries counterpart of VRATOIDS440621. The terms are written in a different
        /// order, but &amp;&amp; makes it the same test. The missing-amount check is reached only
        /// after the pattern matches, and the parameters list IDS376 before IDS448.
        /// </summary>
        protected void VRATOIDS440622( List<ProcessMessageDocument> response, IDS2021 report) 
        { 
		if (report.IDS376 != null && IsMatch(report.IDS376, @"^(No|Both)$") && !report.IDS448.HasValue) 
			{ 
			ProcessMessageDocument message;
			response.Add(message = new ProcessMessageDocument() {Code = "CMN.PRIBEZA.IDS.440622", Severity = ProcessMessageSeverity.Error, Description = "Gross revenue of CFCs that have not satisfied the active income test - Specified countries is required.", Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfied.Amount[@contextRef='"+report.RPCFCSPId+"']" ,Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440622" },} }); 
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS376", Value = GetValueOrEmpty(report.IDS376)});
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS448", Value = GetValueOrEmpty(report.IDS448)});

			 } 
		}
        /// <summary>
        /// Other-unlisted counterpart: IDS449 is required when IDS377 is No or Both, and the
        /// message is reported against the RPCFCUCId context.
        /// </summary>
        protected void VRATOIDS440623( List<ProcessMessageDocument> response, IDS2021 report) 
        { 
		if (report.IDS377 != null && IsMatch(report.IDS377, @"^(No|Both)$") && !report.IDS449.HasValue) 
			{ 
			ProcessMessageDocument message;
			response.Add(message = new ProcessMessageDocument() {Code = "CMN.PRIBEZA.IDS.440623", Severity = ProcessMessageSeverity.Error, Description = "Gross revenue of CFCs that have not satisfied the active income test - Other unlisted countries is required.", Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfied.Amount[@contextRef='"+report.RPCFCUCId+"']" ,Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440623" },} }); 
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS377", Value = GetValueOrEmpty(report.IDS377)});
			message.Parameters.Add(new ProcessMessageParameter {Name = "IDS449", Value = GetValueOrEmpty(report.IDS449)});

			 } 
		}
        /// <summary>
        /// Compares the total IDS439 with the sum of IDS436, IDS437 and IDS438 through
        /// OutsideRange, with 1 as its third argument. Any empty part counts as 0 through
        /// GetValueOrDefault, and the rule is skipped when the total itself is empty. For example,
        /// parts 100, empty and 50 give a sum of 150, which is then compared with IDS439.
        /// </summary>
        protected void VRATOIDS440583( List<ProcessMessageDocument> response, IDS2021 report) 
        { 
		if (report.IDS439.HasValue && OutsideRange(report.IDS439.GetValueOrDefault(), report.IDS436.GetValueOrDefault() + report.IDS437.GetValueOrDefault() + report.IDS438.GetValueOrDefault() ,1)) 
			{ 
			ProcessMessageDocument message;
			// Unlike the required-amount rules, this message carries only the rule identifier and
			// not the compared amounts.
			response.Add(message = new ProcessMessageDocument() {Code = "CMN.PRIBEZA.IDS.440583", Severity = ProcessMessageSeverity.Error, Description = "Total excluded tainted interest income is not equal to the sum of, tainted interest income excluded from passive income of your financial intermediary subsidiary CFCs for Listed, Specified and Other unlisted countries.", Location = "/xbrli:xbrl/tns:Income.ControlledForeignCompaniesExcludedTaintedInterestIncomeTotal.Amount" ,Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440583" },} }); 


 } 
		}
        /// <summary>
        /// Checks the total IDS446 against IDS443 + IDS444 + IDS445, the same three amounts that
        /// rules 440618 to 440620 require.
        /// </summary>
        protected void VRATOIDS440593( List<ProcessMessageDocument> response, IDS2021 report) 
        { 
		if (report.IDS446.HasValue && OutsideRange(report.IDS446.GetValueOrDefault(), report.IDS443.GetValueOrDefault() + report.IDS444.GetValueOrDefault() + report.IDS445.GetValueOrDefault() ,1)) 
			{ 
			ProcessMessageDocument message;
			response.Add(message = new ProcessMessageDocument() {Code = "CMN.PRIBEZA.IDS.440593", Severity = ProcessMessageSeverity.Error, Description = "Total gross revenue included in the gross turnover of your CFCs that have satisfied the active income test is not equal to the sum of amounts listed at the gross revenue for Listed, Specified and Other unlisted countries.", Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestSatisfiedTotal.Amount" ,Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440593" },} }); 


 } 
		}
        /// <summary>
        /// Checks the total IDS450 against IDS447 + IDS448 + IDS449, the amounts that rules 440621
        /// to 440623 require.
        /// </summary>
        protected void VRATOIDS440594( List<ProcessMessageDocument> response, IDS2021 report) 
        { 
		if (report.IDS450.HasValue && OutsideRange(report.IDS450.GetValueOrDefault(), report.IDS447.GetValueOrDefault() + report.IDS448.GetValueOrDefault() + report.IDS449.GetValueOrDefault() ,1)) 
			{ 
			ProcessMessageDocument message;
			response.Add(message = new ProcessMessageDocument() {Code = "CMN.PRIBEZA.IDS.440594", Severity = ProcessMessageSeverity.Error, Description = "Total gross revenue included in the gross turnover of your CFCs that have not satisfied the active income test is not equal to the sum of amounts listed at the gross revenue for Listed, Specified and Other unlisted countries.", Location = "/xbrli:xbrl/tns:Income.GrossRevenueActiveIncomeTestNotSatisfiedTotal.Amount" ,Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440594" },} }); 


 } 
		}
        /// <summary>
        /// Checks the total IDS454 against the sum of IDS451, IDS452 and IDS453, using the same
        /// empty-as-zero rule as the other total checks.
        /// </summary>
        protected void VRATOIDS440602( List<ProcessMessageDocument> response, IDS2021 report) 
        { 
		if (report.IDS454.HasValue && OutsideRange(report.IDS454.GetValueOrDefault(), report.IDS451.GetValueOrDefault() + report.IDS452.GetValueOrDefault() + report.IDS453.GetValueOrDefault() ,1)) 
			{ 
			ProcessMessageDocument message;
			response.Add(message = new ProcessMessageDocument() {Code = "CMN.PRIBEZA.IDS.440602", Severity = ProcessMessageSeverity.Error, Description = "Total notional allowable deductions is not equal to the sum of amounts listed at notional allowable deductions for Listed countries, Specified countries and Other unlisted countries.", Location = "/xbrli:xbrl/tns:Income.ControlledForeignCompaniesNotionalAllowableDeductionsTotal.Amount" ,Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440602" },} }); 


 } 
		}
        /// <summary>
        /// Runs the cross-form rules into a new list and returns it. Unlike ValidateReport, it does
        /// not assign ConsumedReport and does not fill or shorten message parameters, so messages
        /// come back exactly as the rules built them.
        /// </summary>
        public List<ProcessMessageDocument> ValidateCrossFormRules(IDS2021 report) 
        {
            var response = new List<ProcessMessageDocument>();
			// VRATOGEN402009 runs first, then the VRATOGEN438000 methods, then the VRATOGEN438001
			// methods, in the order written. Every call appends to the same list, so this is the
			// order of the returned messages.
			VRATOGEN402009(response, report);
VRATOGEN438000(response, report);
VRATOGEN438000_(response, report);
VRATOGEN438000__(response, report);
VRATOGEN438000___(response, report);
VRATOGEN438000____(response, report);
VRATOGEN438000_____(response, report);
VRATOGEN438000______(response, report);
VRATOGEN438000_______(response, report);
VRATOGEN438000________(response, report);
VRATOGEN438000_________(response, report);
VRATOGEN438000__________(response, report);
VRATOGEN438000___________(response, report);
VRATOGEN438000____________(response, report);
VRATOGEN438000_____________(response, report);
VRATOGEN438000______________(response, report);
VRATOGEN438000_______________(response, report);
VRATOGEN438000________________(response, report);
VRATOGEN438000_________________(response, report);
VRATOGEN438000__________________(response, report);
VRATOGEN438000___________________(response, report);
VRATOGEN438000____________________(response, report);
VRATOGEN438000_____________________(response, report);
VRATOGEN438000______________________(response, report);
VRATOGEN438000_______________________(response, report);
VRATOGEN438000________________________(response, report);
VRATOGEN438000_________________________(response, report);
VRATOGEN438000__________________________(response, report);
VRATOGEN438000___________________________(response, report);
VRATOGEN438000____________________________(response, report);
VRATOGEN438000_____________________________(response, report);
VRATOGEN438000______________________________(response, report);
VRATOGEN438000_______________________________(response, report);
VRATOGEN438000________________________________(response, report);
VRATOGEN438000_________________________________(response, report);
VRATOGEN438000__________________________________(response, report);
VRATOGEN438000___________________________________(response, report);
VRATOGEN438000____________________________________(response, report);
VRATOGEN438000_____________________________________(response, report);
VRATOGEN438000______________________________________(response, report);
VRATOGEN438000_______________________________________(response, report);
VRATOGEN438000________________________________________(response, report);
VRATOGEN438000_________________________________________(response, report);
VRATOGEN438000__________________________________________(response, report);
VRATOGEN438000___________________________________________(response, report);
VRATOGEN438000____________________________________________(response, report);
VRATOGEN438000_____________________________________________(response, report);
VRATOGEN438000______________________________________________(response, report);
VRATOGEN438000_______________________________________________(response, report);
VRATOGEN438000________________________________________________(response, report);
VRATOGEN438000_________________________________________________(response, report);
VRATOGEN438000__________________________________________________(response, report);
VRATOGEN438000___________________________________________________(response, report);
VRATOGEN438000____________________________________________________(response, report);
VRATOGEN438000_____________________________________________________(response, report);
VRATOGEN438000______________________________________________________(response, report);
VRATOGEN438000_______________________________________________________(response, report);
VRATOGEN438000________________________________________________________(response, report);
VRATOGEN438000_________________________________________________________(response, report);
VRATOGEN438000__________________________________________________________(response, report);
VRATOGEN438000___________________________________________________________(response, report);
VRATOGEN438000____________________________________________________________(response, report);
VRATOGEN438000_____________________________________________________________(response, report);
VRATOGEN438000______________________________________________________________(response, report);
VRATOGEN438000_______________________________________________________________(response, report);
VRATOGEN438000________________________________________________________________(response, report);
VRATOGEN438000_________________________________________________________________(response, report);
VRATOGEN438000__________________________________________________________________(response, report);
VRATOGEN438000___________________________________________________________________(response, report);
VRATOGEN438000____________________________________________________________________(response, report);
VRATOGEN438000_____________________________________________________________________(response, report);
VRATOGEN438000______________________________________________________________________(response, report);
VRATOGEN438000_______________________________________________________________________(response, report);
VRATOGEN438000________________________________________________________________________(response, report);
VRATOGEN438000_________________________________________________________________________(response, report);
VRATOGEN438000__________________________________________________________________________(response, report);
VRATOGEN438000___________________________________________________________________________(response, report);
VRATOGEN438000____________________________________________________________________________(response, report);
VRATOGEN438000_____________________________________________________________________________(response, report);
// The VRATOGEN438001 series starts only after the whole VRATOGEN438000 series has run.
VRATOGEN438001(response, report);
VRATOGEN438001_(response, report);
VRATOGEN438001__(response, report);
VRATOGEN438001___(response, report);
VRATOGEN438001____(response, report);
VRATOGEN438001_____(response, report);
VRATOGEN438001______(response, report);
VRATOGEN438001_______(response, report);
VRATOGEN438001________(response, report);
VRATOGEN438001_________(response, report);
VRATOGEN438001__________(response, report);
VRATOGEN438001___________(response, report);
VRATOGEN438001____________(response, report);
VRATOGEN438001_____________(response, report);
VRATOGEN438001______________(response, report);
VRATOGEN438001_______________(response, report);
VRATOGEN438001________________(response, report);
VRATOGEN438001_________________(response, report);
VRATOGEN438001__________________(response, report);
VRATOGEN438001___________________(response, report);
VRATOGEN438001____________________(response, report);
VRATOGEN438001_____________________(response, report);
VRATOGEN438001______________________(response, report);
VRATOGEN438001_______________________(response, report);
VRATOGEN438001________________________(response, report);
VRATOGEN438001_________________________(response, report);
VRATOGEN438001__________________________(response, report);
VRATOGEN438001___________________________(response, report);
VRATOGEN438001____________________________(response, report);
VRATOGEN438001_____________________________(response, report);
VRATOGEN438001______________________________(response, report);
VRATOGEN438001_______________________________(response, report);
VRATOGEN438001________________________________(response, report);
VRATOGEN438001_________________________________(response, report);
VRATOGEN438001__________________________________(response, report);
VRATOGEN438001___________________________________(response, report);
VRATOGEN438001____________________________________(response, report);
VRATOGEN438001_____________________________________(response, report);
VRATOGEN438001______________________________________(response, report);
VRATOGEN438001_______________________________________(response, report);
VRATOGEN438001________________________________________(response, report);
VRATOGEN438001_________________________________________(response, report);
VRATOGEN438001__________________________________________(response, report);
VRATOGEN438001___________________________________________(response, report);
VRATOGEN438001____________________________________________(response, report);
VRATOGEN438001_____________________________________________(response, report);
VRATOGEN438001______________________________________________(response, report);
VRATOGEN438001_______________________________________________(response, report);
VRATOGEN438001________________________________________________(response, report);
VRATOGEN438001_________________________________________________(response, report);
VRATOGEN438001__________________________________________________(response, report);
VRATOGEN438001___________________________________________________(response, report);
VRATOGEN438001____________________________________________________(response, report);
VRATOGEN438001_____________________________________________________(response, report);
VRATOGEN438001______________________________________________________(response, report);
VRATOGEN438001_______________________________________________________(response, report);
VRATOGEN438001________________________________________________________(response, report);
VRATOGEN438001_________________________________________________________(response, report);
VRATOGEN438001__________________________________________________________(response, report);
VRATOGEN438001___________________________________________________________(response, report);
VRATOGEN438001____________________________________________________________(response, report);
VRATOGEN438001_____________________________________________________________(response, report);
VRATOGEN438001______________________________________________________________(response, report);
VRATOGEN438001_______________________________________________________________(response, report);
VRATOGEN438001________________________________________________________________(response, report);
VRATOGEN438001_________________________________________________________________(response, report);
VRATOGEN438001__________________________________________________________________(response, report);
VRATOGEN438001___________________________________________________________________(response, report);
VRATOGEN438001____________________________________________________________________(response, report);
VRATOGEN438001_____________________________________________________________________(response, report);
VRATOGEN438001______________________________________________________________________(response, report);
VRATOGEN438001_______________________________________________________________________(response, report);
VRATOGEN438001________________________________________________________________________(response, report);
VRATOGEN438001_________________________________________________________________________(response, report);
VRATOGEN438001__________________________________________________________________________(response, report);
VRATOGEN438001___________________________________________________________________________(response, report);
VRATOGEN438001____________________________________________________________________________(response, report);
VRATOGEN438001_____________________________________________________________________________(response, report);


            return response;
        }

        /// <summary>
        /// Runs the schedule's own rules (VR.PRIBEZA.IDS) against one report, then cleans up the
        /// message parameters: an empty name or value becomes the empty-parameter text and an
        /// over-long one is cut to the maximum length less one.
        /// </summary>
        public List<DataContracts.ProcessMessageDocument> ValidateReport(IDS2021 report)
        {
            var response = new List<DataContracts.ProcessMessageDocument>();
            // ConsumedReport is assigned before any rule runs, so code that reads it during this
            // call sees the same report as the report argument.
            ConsumedReport = report;
            // Each call appends to response, so the order here is the order of messages in the
            // result.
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
            // The total checks run after the required-amount rules. A missing part can raise its
            // own required error and also, counted as 0, feed a total mismatch.
            VRATOIDS440583(response, report);
            VRATOIDS440593(response, report);
            VRATOIDS440594(response, report);
            VRATOIDS440602(response, report);

            // This pass runs after every rule, so it also covers the RuleIdentifier parameter that
            // each message starts with.
            foreach (var item in response)
            {
                if (item.Parameters != null)
                {
                    foreach (DataContracts.ProcessMessageParameter p in item.Parameters)
                    {
                        // The empty check comes before the length check because calling Length on
                        // a null name would throw. The replacement text is then held to the same
                        // length limit.
                        if (string.IsNullOrEmpty(p.Name))
                        {
                            p.Name = _emptyParameterValue;
                        }
                        // With the default limit of 20, a 25-character name becomes Substring(0,
                        // 19), leaving 19 characters. A name of exactly 20 characters is kept
                        // whole.
                        if (p.Name.Length > _maxParameterNameLength)
                        {
                            p.Name = p.Name.Substring(0, (_maxParameterNameLength - 1));
                        }
                        // As with the name, the null test must come first so that the Length call
                        // below never sees null.
                        if (string.IsNullOrEmpty(p.Value))
                        {
                            p.Value = _emptyParameterValue;
                        }
                        // With the default limit of 4096, a 5000-character value keeps its first
                        // 4095 characters.
                        if (p.Value.Length > _maxParameterValueLength)
                        {
                            p.Value = p.Value.Substring(0, (_maxParameterValueLength - 1));
                        }
                    }
                }
            }

            return response;
        }
		/// <summary>
		/// The defaults give a 20-character name limit, a 4096-character value limit and "EMPTY" as
		/// the text for blank parameters. These fields are read by the rewriting loop in
		/// ValidateReport.
		/// </summary>
		public IDS2021Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

		#region Functions

		 	// Help Function Union()	
        private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            // When both inputs are null the result is null, not an empty sequence. When one is
            // null, the other comes back with duplicates removed. Otherwise Enumerable.Union is
            // used, which also removes duplicates: {a, b} and {b, c} give {a, b, c}, and {a, a}
            // with null gives {a}.
            return list1 == null && list2 == null ?
                   null : list1 == null ? list2.Distinct() : list2 == null ? list1.Distinct() : list1.Union(list2);
        }


		// Help Function IsMatch()
		private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            // A missing number never matches. Otherwise the integer is turned into text and
            // tested, so 12 against the pattern ^1 is true.
            if (!field.HasValue) return false;
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

		// Help Function IsMatch()
		private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            // A null string never matches, which lets rules skip their own null test. An empty
            // string is still tested and matches patterns such as ^$.
            if (field == null) return false;
            return Regex.IsMatch(field, expression, options);
        }

		/// <summary>
		/// Returns its argument unchanged, so a count the rule has already computed goes through
		/// the same Count call that collections use.
		/// </summary>
		private static int Count(int count)
        {
            return count;
        }

        /// <summary>
        /// Counts only non-null items and treats a null sequence as 0, so {x, null, y} counts 2.
        /// </summary>
        private static int Count<T>(IEnumerable<T> values)
        {
            return values == null ? 0 : values.Where(f => f != null).Count();
        }

        /// <summary>
        /// The collection overload follows the same rule. It filters with Where instead of using
        /// the collection's own Count, so null entries are still left out.
        /// </summary>
        private static int Count<T>(ICollection<T> values)
        {
            return values == null ? 0 : values.Where(f => f != null).Count();
        }


        /// <summary>
        /// Returns its argument unchanged, so a boolean expression can be written inside
        /// exists(...).
        /// </summary>
        private static bool exists(bool value)
        {
            return value;
        }

		/// <summary>
		/// bool.ToString gives True or False, which is lowered to true or false. A missing value
		/// becomes an empty string.
		/// </summary>
		private static string GetValueOrEmpty(bool? val)
        {
            return val.HasValue ? val.ToString().ToLower() : string.Empty;
        }

        /// <summary>
        /// Writes only the date part: a four-digit year, then a two-digit month and day, joined by
        /// hyphens. A missing date gives an empty string.
        /// </summary>
        private static string GetValueOrEmptyDate(DateTime? val)
        {
            return val.HasValue ? val.Value.ToString(@"yyyy-MM-dd") : string.Empty;
        }

        private static string GetValueOrEmptyDate(string val)
        {
            DateTime dt;
            // Text that parses as a date, under the current culture's rules, is rewritten in the
            // year-month-day form. Unparsable text is returned unchanged unless it is blank, in
            // which case an empty string comes back.
            if (DateTime.TryParse(val, out dt))
            {
                return dt.ToString(@"yyyy-MM-dd");
            }
            else
                return !String.IsNullOrWhiteSpace(val) ? val : String.Empty;
        }

        /// <summary>
        /// Works like GetValueOrEmptyDate(string) but also writes hours, minutes and seconds. In
        /// this custom format the letters T and Z are copied as literal characters.
        /// </summary>
        private static string GetValueOrEmptyDateTime(string val)
        {
            DateTime dt;
            if (DateTime.TryParse(val, out dt))
            {
                return dt.ToString(@"yyyy-MM-ddTHH:mm:ssZ");
            }
            else
                return !String.IsNullOrWhiteSpace(val) ? val : String.Empty;
        }

        /// <summary>
        /// Applies the same date-and-time format to a nullable DateTime, giving an empty string
        /// when it has no value.
        /// </summary>
        private static string GetValueOrEmptyDateTime(DateTime? val)
        {
            return val.HasValue ? val.Value.ToString(@"yyyy-MM-ddTHH:mm:ssZ") : string.Empty;
        }

        /// <summary>
        /// Whitespace-only text counts as empty, so "   " becomes an empty string, which
        /// ValidateReport later swaps for the empty-parameter text.
        /// </summary>
        private static string GetValueOrEmpty(string val)
        {
            return !String.IsNullOrWhiteSpace(val) ? val : String.Empty;
        }

        /// <summary>
        /// decimal.ToString keeps the stored scale, so 150.00m is written as 150.00 and not as 150.
        /// A missing value gives an empty string.
        /// </summary>
        private static string GetValueOrEmpty(decimal? val)
        {
            return val.HasValue ? val.ToString() : string.Empty;
        }

        /// <summary>
        /// A present integer is written in its plain ToString form, and a missing one becomes an
        /// empty string.
        /// </summary>
        private static string GetValueOrEmpty(int? val)
        {
            return val.HasValue ? val.ToString() : string.Empty;
        }

	    /// <summary>
	    /// Returns the text between the first occurrence of a and the last occurrence of b. For
	    /// example, "a[b]c]" with "[" and "]" gives posA 1, start 2 and posB 5, so the result is
	    /// Substring(2, 3) = "b]c". An empty string comes back when either marker is absent.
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
            // When the markers overlap or touch, nothing lies between them, so the method returns
            // an empty string instead of calling Substring with a negative length.
            if (adjustedPosA >= posB)
            {
                return "";
            }
            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }
		/// <summary>
		/// Returns everything before the first occurrence of a, so "ab-cd-ef" with "-" gives "ab".
		/// An empty string comes back when a is absent.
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
		/// Returns everything after the last occurrence of a, so "ab-cd-ef" with "-" gives "ef". An
		/// empty string comes back when a is absent.
		/// </summary>
		public static string After(string value, string a)
        {
            int posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            // A marker at the very end leaves nothing after it, so the result is an empty string.
            if (adjustedPosA >= value.Length)
            {
                return "";
            }
            return value.Substring(adjustedPosA);
        }
		/// <summary>
		/// Measures the field's text after trimming spaces at both ends, so "  ab " has length 2. A
		/// null field has length 0.
		/// </summary>
		private static int Length(object field)
        {
            if (field == null)
                return 0;
				
				return field.ToString().Trim().Length;
        }

		/// <summary>
		/// A null sequence counts as "not different" and returns false. Otherwise the items are
		/// copied into an object array and judged by the params overload below.
		/// </summary>
		private static bool NotSameValues(IEnumerable<object> nodes)
        {
			if (nodes == null)
                return false;
            // Convert in an list ... to call the right overloaded method 
			object[] nodesList =  nodes.Cast<object>().ToArray();
            return NotSameValues(nodesList);
        }

        /// <summary>
        /// Returns true when the values are not all equal, by counting distinct values. An empty
        /// array has 0 distinct values and so returns true, {5, 5} returns false and {5, 6} returns
        /// true. Boxed values are compared with Equals, so equal numbers of the same type count as
        /// one.
        /// </summary>
        private static bool NotSameValues(params object[] nodes)
        {
            if (nodes == null)
                return false;

            return (nodes.Select(x => x).Distinct().Count() != 1);
        }

		
		
		/// <summary>
        /// Verify that a list of nodes do not contain duplicates.
        /// </summary>
        private static bool HasDuplicateValues(IEnumerable<DateTime> nodes)
        {
            // A null list reports no duplicates. Otherwise each date is boxed into an object array
            // and passed to the object-array overload.
            if (nodes == null)
                return false;
            // Convert in an list ... to call the right overloaded method
            object[] nodesList = nodes.Cast<object>().ToArray();
            return HasDuplicateValues(nodesList);
        }
        /// <summary>
        /// Empty nullable dates are boxed as null, so missing entries take part in the duplicate
        /// test as null values.
        /// </summary>
        private static bool HasDuplicateValues(IEnumerable<DateTime?> nodes)
        {
            
            if (nodes == null)
                return false;
            // Convert in an list ... to call the right overloaded method 
			object[] nodesList =  nodes.Cast<object>().ToArray();
            return HasDuplicateValues(nodesList);
        }
        /// <summary>
        /// Equal dates box to objects that compare equal, so {d, d} gives false and {d, e} gives
        /// true.
        /// </summary>
        private static bool NotSameValues(IEnumerable<DateTime> nodes)
        {
			if (nodes == null)
                return false;
            // Convert in an list ... to call the right overloaded method 
			object[] nodesList =  nodes.Cast<object>().ToArray();
            return NotSameValues(nodesList);
        }
		/// <summary>
		/// Empty entries become null and count as one distinct value, so {null, null} gives false
		/// and {null, d} gives true.
		/// </summary>
		private static bool NotSameValues(IEnumerable<DateTime?> nodes)
        {
            
			if (nodes == null)
                return false;
            // Convert in an list ... to call the right overloaded method 
			object[] nodesList =  nodes.Cast<object>().ToArray();
            return NotSameValues(nodesList);
        }
		#endregion
    }
}
