/*
 * Runs a fixed series of cross-field checks over an IITR2019 report and appends one
 * ProcessMessageDocument to the caller's list for each check that fails. Each check reads scalar
 * report fields or the repeating context collections (salary and wage, super lump sum, ETP, loss
 * and private health insurance contexts). When a condition holds, the check builds a message with
 * a code, severity, description, an XPath-style location and parameters echoing the inputs it
 * used. The checks share only the report and the output list; none reads another's result, so
 * their order changes only the order of messages. Class members IsMatch, OutsideRange,
 * ConditionalValue, OccurrenceIndex, ConvertToDate, GetValueOrEmpty and three threshold values are
 * used by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using DocumentInterfaces;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
	public partial class IITR2019Validator
	{
		/// <summary>
		/// Returns the same list instance it was given, with any new messages added at the end.
		/// Nothing already in the list is removed or changed. A null response throws at the first
		/// failing check, and a null report throws at the first field read. Scalar checks run once
		/// per report and may add at most one message each. The loop checks near the end can add
		/// one message per context.
		/// </summary>
		protected List<ProcessMessageDocument> ValidateManualRules(IITR2019 report, List<ProcessMessageDocument> response)
		{
			// Reused by every check. Each check assigns a fresh object before adding it, so
			// messages already added are never changed by later checks.
			ProcessMessageDocument newMsg;
		// Check 000265 fires when IITR329 has a value and no salary and wage context holds an
		// IITR62 that is both non-null and non-zero. For example, IITR329 = 500 with a single
		// context whose IITR62 is 0 fires. Any non-zero IITR62, whatever its sign, suppresses the
		// check. A null or empty collection counts as no income.
		if (report.IITR329!=null && (report.RPSaWSeqNumContextCollection==null || !report.RPSaWSeqNumContextCollection.Exists(context => context.IITR62!=default(decimal) && context.IITR62!=null)))
			{
				// The RuleIdentifier parameter is placed first by the collection initializer, and
				// the Add calls that follow append the echoed inputs after it. Every check in this
				// method keeps that parameter order.
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.000265", Severity = ProcessMessageSeverity.Warning, Description = "Salary and wage income must be greater than $0 where net foreign employment income is reported.", Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignEmploymentIncomePaymentSummary.Amount", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.000265"} } };
				// GetValueOrDefault turns a missing value into 0, but the condition above already
				// ensures IITR329 is present here.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR329", Value = report.IITR329.GetValueOrDefault().ToString() });
				// Sum over nullable decimals skips nulls, so the echoed figure is the total of the
				// non-null IITR62 values. When every value is null or zero the total is 0.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR62", Value = report.RPSaWSeqNumContextCollection == null ? "null" : report.RPSaWSeqNumContextCollection.Sum(f => f.IITR62).ToString() });
				response.Add(newMsg);
			}
		// Check 100002 flags any super lump sum context whose IITR97 is before RPStartDate or
		// after RPEndDate. Both bounds are inclusive, so a date equal to either end passes. If a
		// nullable date on either side is null, the lifted comparison is false and that item does
		// not trigger.
		if (report.RPSLSPSeqNumContextCollection!=null && (report.RPSLSPSeqNumContextCollection.Any(IITR97Repeat => IITR97Repeat.IITR97<report.RPStartDate) || report.RPSLSPSeqNumContextCollection.Any(IITR97Repeat => IITR97Repeat.IITR97>report.RPEndDate)))
			{
				// Only one message is added no matter how many items are out of range. No
				// parameter names the offending item.
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.100002", Severity = ProcessMessageSeverity.Warning, Description = "SLS date of payment must be within income year.", Location = "/xbrli:xbrl/tns:Income.Superannuation.LumpSumPayment.Date", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.100002"} } };
				response.Add(newMsg);
			}
		// Check 100003 applies the same inclusive date-range test to the IITR73 value of each ETP
		// context. Only one message is added however many contexts fail.
		if (report.RPETPSeqNumContextCollection!=null && (report.RPETPSeqNumContextCollection.Any(IITR73Repeat => IITR73Repeat.IITR73<report.RPStartDate) || report.RPETPSeqNumContextCollection.Any(IITR73Repeat => IITR73Repeat.IITR73>report.RPEndDate)))
			{
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.100003", Severity = ProcessMessageSeverity.Warning, Description = "ETP date of payment must be within income year.", Location = "/xbrli:xbrl/tns:Income.EmploymentTerminationPayment.Date", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.100003"} } };
				response.Add(newMsg);
			}
		// Information-level check 300016 fires when IITR65 is null, no salary and wage context has
		// a non-null IITR62, and at least one of the five deduction fields is above 0. Unlike
		// check 000265, an IITR62 of 0 counts as present here and suppresses the message. A null
		// deduction field compares as not greater than 0.
		if (report.IITR65==null && ((report.RPSaWSeqNumContextCollection==null || !report.RPSaWSeqNumContextCollection.Exists(context => context.IITR62!=null)) && (report.IITR134>(decimal)0 || report.IITR136>(decimal)0 || report.IITR137>(decimal)0 || report.IITR139>(decimal)0 || report.IITR141>(decimal)0)))
			{
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.300016", Severity = ProcessMessageSeverity.Information, Description = "Work related expense deductions can only be claimed if salary or allowance income is declared", Location = "/xbrli:xbrl/tns:Income.AllowancesEarningsTipsDirectorsFees.Amount", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.300016"} } };
				// IITR65 is always null at this point, so this echoes 0.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR65", Value = report.IITR65.GetValueOrDefault().ToString() });
				// Written as a literal because the condition guarantees that no IITR62 value
				// exists.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR62", Value = "null" });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR134", Value = report.IITR134.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR136", Value = report.IITR136.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR137", Value = report.IITR137.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR139", Value = report.IITR139.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR141", Value = report.IITR141.GetValueOrDefault().ToString() });
				response.Add(newMsg);
			}
		// Check 300039 fires when any of IITR281, IITR285 or IITR279 is negative and no loss
		// context has an IITR479 that is not null, empty or whitespace. Null amounts never count
		// as negative.
		if ((report.IITR281<(decimal)0 || report.IITR285<(decimal)0 || report.IITR279<(decimal)0) && (report.RPLOSSSeqNumContextCollection==null || !report.RPLOSSSeqNumContextCollection.Exists(context => !string.IsNullOrWhiteSpace(context.IITR479))))
			{
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.300039", Severity = ProcessMessageSeverity.Warning, Description = "'Business loss activity - Description of activity' is required", LongDescription = "When either a loss amount for primary production business income, non-primary production business income or Net Personal Services Income has been entered, Business loss activity details must be present", Location = "/xbrli:xbrl/tns:OrganisationDetails.MainIncomeActivity.Description", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.300039"} } };
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR281", Value = report.IITR281.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR285", Value = report.IITR285.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR279", Value = report.IITR279.GetValueOrDefault().ToString() });
				// The condition guarantees that no non-blank IITR479 exists, so the literal "null"
				// is echoed.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR479", Value = "null" });
				response.Add(newMsg);
			}
		// Check 300087 requires IITR302 > 0 and computes IITR157 − (IITR242 + IITR243 − IITR245 −
		// IITR246 + IITR281 + IITR299 + IITR306). From that it subtracts the IITR75 total of ETP
		// contexts whose IITR76 is exactly D, B or N, case-sensitive. It then subtracts IITR99 +
		// IITR100 of super contexts whose IITR102 is false (null is excluded), subtracts IITR311,
		// and adds IITR154 and IITR156. Missing values count as 0. The check fires above 100000.
		// Example: IITR157 = 150000, IITR281 = 20000 and one "N" ETP with IITR75 = 25000 gives
		// 105000, which fires.
		if (report.IITR302>(decimal)0 && report.IITR157.GetValueOrDefault()-(report.IITR242.GetValueOrDefault()+report.IITR243.GetValueOrDefault()-report.IITR245.GetValueOrDefault()-report.IITR246.GetValueOrDefault()+report.IITR281.GetValueOrDefault()+report.IITR299.GetValueOrDefault()+report.IITR306.GetValueOrDefault())-(report.RPETPSeqNumContextCollection!=null?(report.RPETPSeqNumContextCollection.FindAll(context => IsMatch(context.IITR76, @"^(D|B|N)$", RegexOptions.None))).Sum(f => f.IITR75).GetValueOrDefault():0)-(report.RPSLSPSeqNumContextCollection!=null?(report.RPSLSPSeqNumContextCollection.FindAll(context => context.IITR102==false)).Sum(f => f.IITR99.GetValueOrDefault() + f.IITR100.GetValueOrDefault()):0)-report.IITR311.GetValueOrDefault()+report.IITR154.GetValueOrDefault()+report.IITR156.GetValueOrDefault()>new decimal(100000))
			{
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.300087", Severity = ProcessMessageSeverity.Warning, Description = "Taxpayer is ineligible to make deposits and claim deductions for deductible deposits", LongDescription = "Taxpayer is ineligible to make deposits and claim deductions for deductible deposits because taxpayer's non-primary production income exceeded the threshold amount", Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.FarmManagementDeposits.Amount", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.300087"} } };
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR302", Value = report.IITR302.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR157", Value = report.IITR157.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR242", Value = report.IITR242.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR243", Value = report.IITR243.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR245", Value = report.IITR245.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR246", Value = report.IITR246.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR281", Value = report.IITR281.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR299", Value = report.IITR299.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR306", Value = report.IITR306.GetValueOrDefault().ToString() });
				// Uses the same D/B/N filter as the condition, so the echoed IITR75 total matches
				// the amount that was subtracted.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR75", Value = report.RPETPSeqNumContextCollection == null ? "null" : (report.RPETPSeqNumContextCollection.FindAll(context => IsMatch(context.IITR76, @"^(D|B|N)$", RegexOptions.None))).Sum(f => f.IITR75).ToString() });
				// The condition subtracts IITR99 and IITR100 together. The parameters echo each
				// total separately over the same IITR102 == false contexts.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR99", Value = report.RPSLSPSeqNumContextCollection == null ? "null" : (report.RPSLSPSeqNumContextCollection.FindAll(context => context.IITR102==false)).Sum(f => f.IITR99).ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR100", Value = report.RPSLSPSeqNumContextCollection == null ? "null" : (report.RPSLSPSeqNumContextCollection.FindAll(context => context.IITR102==false)).Sum(f => f.IITR100).ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR311", Value = report.IITR311.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR154", Value = report.IITR154.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR156", Value = report.IITR156.GetValueOrDefault().ToString() });
				response.Add(newMsg);
			}
		// Check 310025 needs loss contexts numbered "1", "2" and "3", with blank IITR479 on
		// contexts 2 and 3 and IITR482 == "8" on context 1. It then fires when IITR299 + IITR300
		// differs from context 1's IITR487, or is non-zero when IITR487 has no value. Example: 300
		// + 200 = 500 against IITR487 = 400 fires. The Exists tests come first so that each later
		// Find cannot return null. With duplicate numbers, Find uses the first match.
		if (report.RPLOSSSeqNumContextCollection!=null && report.RPLOSSSeqNumContextCollection.Exists(f => f.LossesSequenceDimensionValue == "1") && report.RPLOSSSeqNumContextCollection.Exists(f => f.LossesSequenceDimensionValue == "2") && report.RPLOSSSeqNumContextCollection.Exists(f => f.LossesSequenceDimensionValue == "3") && string.IsNullOrWhiteSpace(report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "2").IITR479) && string.IsNullOrWhiteSpace(report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "3").IITR479) && report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR482=="8" && ((!report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR487.HasValue && report.IITR299.GetValueOrDefault()+report.IITR300.GetValueOrDefault()!=default(decimal)) || (report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR487.HasValue && report.IITR299.GetValueOrDefault()+report.IITR300.GetValueOrDefault()!=report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR487.GetValueOrDefault())))
			{
				// Location and Parameters are assigned after the object is created instead of
				// inside the initializer. The resulting message has the same shape as the others.
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.310025", Severity = ProcessMessageSeverity.Warning, Description = "Primary production and/or Non-primary production deferred losses amount incorrect", LongDescription = "For Business loss activity, only activity 1 has been entered and the 'Type of loss code' for Business loss activity 1 is '8' . The Net loss amount must equal the sum of primary production deferred losses and non-primary production deferred losses." };
				// Points at the contextRef of loss context 2, whose description is blank under the
				// condition.
				newMsg.Location = "/xbrli:xbrl/tns:OrganisationDetails.MainIncomeActivity.Description[@contextRef='" + report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "2").Id + "']";
				newMsg.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.310025"} };
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR299", Value = report.IITR299.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR300", Value = report.IITR300.GetValueOrDefault().ToString() });
				// Contexts 2 and 3 exist under the condition, so these Find calls return objects.
				// Their IITR479 values are blank, which may mean null.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR479:2", Value = report.RPLOSSSeqNumContextCollection != null ? report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "2").IITR479 : "null" });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR479:3", Value = report.RPLOSSSeqNumContextCollection != null ? report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "3").IITR479 : "null" });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR482", Value = report.RPLOSSSeqNumContextCollection != null ? report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR482 : "null" });
				// Echoes context 1's IITR487, shown as 0 when it has no value.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR487", Value = report.RPLOSSSeqNumContextCollection == null ? "null" : report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR487.GetValueOrDefault().ToString() });
				response.Add(newMsg);
			}
		// Holds the first loss context for each sequence number "1" to "3". A local stays null
		// when the collection is null or has no context with that number. Only check 410010 below
		// reads these locals.
		IITR2019.RPLOSSSeqNumContext LossC1Occurrence = null;
			IITR2019.RPLOSSSeqNumContext LossC2Occurrence = null;
			IITR2019.RPLOSSSeqNumContext LossC3Occurrence = null;
			
			if (report.RPLOSSSeqNumContextCollection != null) 
			{
				LossC1Occurrence = report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1");
				LossC2Occurrence = report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "2");
				LossC3Occurrence = report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "3");
			}
		// Check 410010 fires when context 2 has a non-null IITR479 while context 1 is missing or
		// has a null IITR479. It also fires when context 3 has one while context 2 is missing or
		// null. Only null counts as missing here, so an empty string counts as completed. Example:
		// contexts 1 and 3 exist and only 3 has a description; context 2 is missing, so the check
		// fires.
		if ((LossC2Occurrence!=null && LossC2Occurrence.IITR479!=null && (LossC1Occurrence==null || LossC1Occurrence.IITR479==null)) || (LossC3Occurrence!=null && LossC3Occurrence.IITR479!=null && (LossC2Occurrence==null || LossC2Occurrence.IITR479==null)))
			{
				// The collection cannot be null or empty here, because the condition needs a
				// context found in it. The location takes the first context with a null IITR479,
				// or otherwise the first element.
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.410010", Severity = ProcessMessageSeverity.Warning, Description = "Business loss activity details out of sequence", LongDescription = "For Business loss activity details, If Business loss activity 2 has been completed and business loss activity 1 is blank, or if business loss activity 3 has been completed and business loss activity 2 is blank, it has been entered incorrectly as these details must be entered in the correct sequence", Location = "/xbrli:xbrl/tns:OrganisationDetails.MainIncomeActivity.Description[@contextRef='" + (report.RPLOSSSeqNumContextCollection.Exists(f => f.IITR479 == null )? (report.RPLOSSSeqNumContextCollection.First(f => f.IITR479 == null)).Id: report.RPLOSSSeqNumContextCollection[0].Id) + "']", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.410010"} } };
				// Each value is echoed when present; otherwise the literal "null" is used, which
				// also covers a missing context.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR479:1", Value = report.RPLOSSSeqNumContextCollection != null && LossC1Occurrence != null && LossC1Occurrence.IITR479 != null ? LossC1Occurrence.IITR479 : "null" });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR479:2", Value = report.RPLOSSSeqNumContextCollection != null && LossC2Occurrence != null && LossC2Occurrence.IITR479 != null ? LossC2Occurrence.IITR479 : "null" });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR479:3", Value = report.RPLOSSSeqNumContextCollection != null && LossC3Occurrence != null && LossC3Occurrence.IITR479 != null ? LossC3Occurrence.IITR479 : "null" });
				response.Add(newMsg);
			}
		// Check 410012 needs all three numbered loss contexts to exist and each to have IITR482 ==
		// "8". It then fires when the IITR487 total of every context in the collection, with nulls
		// as 0, exceeds IITR299 + IITR300. Extra or duplicate contexts are included in that total.
		// Example: IITR487 values 100, 200 and 300 give 600, against 250 + 250 = 500, which fires.
		if (report.RPLOSSSeqNumContextCollection != null && report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1") != null && report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "2") != null && report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "3") != null
				&& report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1")?.IITR482 == "8" && report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "2")?.IITR482 == "8" && report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "3")?.IITR482 == "8" && report.RPLOSSSeqNumContextCollection.Sum(f => f.IITR487 ?? 0) > ((report.IITR299 ?? 0) + (report.IITR300 ?? 0)))
			{
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.410012", Severity = ProcessMessageSeverity.Warning, Description = "Total Net loss cannot exceed the sum of Total primary production and non-primary production deferred losses", LongDescription = "When the loss type from business loss activity details is '8' (loss is to be deferred) for all 3 activities, the sum of primary production deferred losses and non-primary production deferred losses must not be less than the sum of net loss amounts" };
				// Points at the contextRef of loss context 1.
				newMsg.Location = "/xbrli:xbrl/tns:IncomeTax.LossesType.Code[@contextRef='" + (report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1")).Id + "']";
				newMsg.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.410012"} };
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR299", Value = report.IITR299.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR300", Value = report.IITR300.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR482:1", Value = report.RPLOSSSeqNumContextCollection != null ? report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR482 : "null" });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR482:2", Value = report.RPLOSSSeqNumContextCollection != null ? report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "2").IITR482 : "null" });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR482:3", Value = report.RPLOSSSeqNumContextCollection != null ? report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "3").IITR482 : "null" });
				// Echoes the same collection-wide IITR487 total that the condition compared.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR487", Value = report.RPLOSSSeqNumContextCollection == null ? "null" : report.RPLOSSSeqNumContextCollection.Sum(f => f.IITR487.GetValueOrDefault()).ToString() });
				response.Add(newMsg);
			}
		// Check 410018 fires when IITR299 + IITR300 is above 0, with missing values as 0, and no
		// loss context has a non-blank IITR479. An empty collection behaves the same as a null
		// one.
		if ((report.IITR299.GetValueOrDefault()+report.IITR300.GetValueOrDefault())>default(decimal) && (report.RPLOSSSeqNumContextCollection==null || report.RPLOSSSeqNumContextCollection.Count==0 || !report.RPLOSSSeqNumContextCollection.Exists(context => !string.IsNullOrWhiteSpace(context.IITR479))))
			{
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.410018", Severity = ProcessMessageSeverity.Warning, Description = "Business loss activity details is required", LongDescription = "Primary production deferred losses and/or non-primary production deferred losses have been entered without Business loss activity details being completed", Location = "/xbrli:xbrl/tns:OrganisationDetails.MainIncomeActivity.Description", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.410018"} } };
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR299", Value = report.IITR299.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR300", Value = report.IITR300.GetValueOrDefault().ToString() });
				// The condition guarantees that no non-blank IITR479 exists, so the literal "null"
				// is echoed.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR479", Value = "null" });
				response.Add(newMsg);
			}
		// Check 022013 is skipped only when IITR223 is true; null and false both proceed. The
		// figure is IITR225 + IITR233 + IITR230 + IITR232 + IITR234 + IITR231 − IITR235. The
		// figure also adds IITR492 × 0.530 + IITR493 when IITR492 + IITR493 > 3772, and 0
		// otherwise. Example: 3000 and 1000 give 4000 > 3772, which adds 1590 + 1000 = 2590, while
		// 2000 and 1000 add nothing. OutsideRange receives IITR237 (or 0 when it is null), the
		// figure and 1.
		if (report.IITR223!=true && ((report.IITR237==null && OutsideRange((decimal)0, report.IITR225.GetValueOrDefault()+ConditionalValue(report.IITR492.GetValueOrDefault()+report.IITR493.GetValueOrDefault()>3772, report.IITR492.GetValueOrDefault()*0.530M+report.IITR493.GetValueOrDefault(), (decimal)0)+report.IITR233.GetValueOrDefault()+report.IITR230.GetValueOrDefault()+report.IITR232.GetValueOrDefault()+report.IITR234.GetValueOrDefault()+report.IITR231.GetValueOrDefault()-report.IITR235.GetValueOrDefault(), 1)) || (report.IITR237!=null && OutsideRange(report.IITR237.GetValueOrDefault(), report.IITR225.GetValueOrDefault()+ConditionalValue(report.IITR492.GetValueOrDefault()+report.IITR493.GetValueOrDefault()>3772, report.IITR492.GetValueOrDefault()*0.530M+report.IITR493.GetValueOrDefault(), (decimal)0)+report.IITR233.GetValueOrDefault()+report.IITR230.GetValueOrDefault()+report.IITR232.GetValueOrDefault()+report.IITR234.GetValueOrDefault()+report.IITR231.GetValueOrDefault()-report.IITR235.GetValueOrDefault(), 1))))
			{
				// The code and the RuleIdentifier value use different numbers. The location points
				// at the spouse context through RPSPOUSEId.
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.022013", Severity = ProcessMessageSeverity.Warning, Description = "Spouse's ATI amount for Income test purposes is incorrect", LongDescription = "For income test purposes, spouse's adjusted taxable income (ATI) is the sum of spouse's taxable income, spouse's adjusted fringe benefit (Your spouse's total reportable fringe benefits amount from employers exempt under section 57A x 0.530 plus Your spouse's total reportable fringe benefits amounts from employers not exempt under section 57A), spouse's target foreign income, spouse's tax-free pensions (exempt pensions plus tax-free pensions paid under Military Rehabilitation and Compensation Act), spouse's total net investment loss, spouse's reportable superannuation contributions less child support the spouse paid. For the benefit of other calculations, ensure the ATI amount is correct.", Location = "/xbrli:xbrl/tns:PersonDemographicDetails.Deceased.Indicator[@contextRef='" + report.RPSPOUSEId + "']", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.410034"} } };
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR223", Value = report.IITR223.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR225", Value = report.IITR225.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR230", Value = report.IITR230.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR231", Value = report.IITR231.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR232", Value = report.IITR232.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR233", Value = report.IITR233.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR234", Value = report.IITR234.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR235", Value = report.IITR235.GetValueOrDefault().ToString() });
				// A null IITR237, which makes the condition compare against 0, is echoed as 0.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR237", Value = report.IITR237.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR492", Value = report.IITR492.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR493", Value = report.IITR493.GetValueOrDefault().ToString() });
				response.Add(newMsg);
			}
		// Check 600097 fires when IITR499 > 0, no salary and wage context has a non-null IITR498,
		// and IITR255, IITR285 and IITR557 are all null. Comparing with default(decimal?) is a
		// null test, so a reported 0 in any of those three fields suppresses the message.
		if (report.IITR499>default(decimal) && ((report.RPSaWSeqNumContextCollection==null || !report.RPSaWSeqNumContextCollection.Exists(context => context.IITR498!=null)) && report.IITR255==default(decimal?) && report.IITR285==default(decimal?) && report.IITR557==default(decimal?)))
			{
				// The location points at the context given by RPWHMId.
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.600097", Severity = ProcessMessageSeverity.Warning, Description = "Working holiday maker income amount details are incomplete", LongDescription = "When a Working holiday maker net income amount above zero is provided, at least one of the following income amounts must be provided; a salary and wage associated with working holiday maker income; Share of net income from trusts less capital gains, foreign income and franked distributions; Net non-Primary Production income/loss; or Net small business income", Location = "/xbrli:xbrl/tns:Income.Net.Amount[@contextRef='" + report.RPWHMId + "']", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.600097"} } };
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR499", Value = report.IITR499.GetValueOrDefault().ToString() });
				// The condition guarantees that no IITR498 value exists, so the literal "null" is
				// echoed.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR498", Value = "null" });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR255", Value = report.IITR255.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR285", Value = report.IITR285.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR557", Value = report.IITR557.GetValueOrDefault().ToString() });
				response.Add(newMsg);
			}
		// Check 600103 needs IITR499 present and some salary context with IITR498 == "009". It
		// fires when IITR499 is below the IITR62 total of those contexts, with nulls skipped,
		// minus twelve deduction fields, with missing fields as 0. Example: an IITR62 total of
		// 20000 and IITR134 = 1500 give 18500, so IITR499 = 18000 fires. The inner Any test always
		// holds here, because the outer condition already checked it.
		if (report.IITR499!=null && (report.RPSaWSeqNumContextCollection!=null && report.RPSaWSeqNumContextCollection.Any(IITR498Repeat => IITR498Repeat.IITR498 == "009")) && report.IITR499.GetValueOrDefault()<(report.RPSaWSeqNumContextCollection.Any(IITR498Repeat => IITR498Repeat.IITR498 == "009") ? report.RPSaWSeqNumContextCollection.FindAll(IITR498Repeat => IITR498Repeat.IITR498 == "009").Sum(IITR62Repeat => IITR62Repeat.IITR62) : default(decimal?)).GetValueOrDefault() - (report.IITR134.GetValueOrDefault() + report.IITR136.GetValueOrDefault() + report.IITR137.GetValueOrDefault() + report.IITR139.GetValueOrDefault() + report.IITR141.GetValueOrDefault() + report.IITR145.GetValueOrDefault() + report.IITR146.GetValueOrDefault() + report.IITR147.GetValueOrDefault() + report.IITR148.GetValueOrDefault() + report.IITR502.GetValueOrDefault()+report.IITR503.GetValueOrDefault()+report.IITR504.GetValueOrDefault()))
			{
				newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.600103", Severity = ProcessMessageSeverity.Warning, Description = "Working holiday maker net income amount is incorrect", LongDescription = "Working holiday maker net income amount must not be less than the sum of working holiday maker Gross income less standard deductions", Location = "/xbrli:xbrl/tns:Income.Net.Amount", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.600103"} } };
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR499", Value = report.IITR499.GetValueOrDefault().ToString() });
				// No null guard is needed because the condition ensures the collection exists. The
				// total matches the one the condition used.
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR62", Value = (report.RPSaWSeqNumContextCollection.FindAll(IITR498Repeat => IITR498Repeat.IITR498 == "009")).Sum(IITR62Repeat => IITR62Repeat.IITR62).GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR134", Value = report.IITR134.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR136", Value = report.IITR136.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR137", Value = report.IITR137.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR139", Value = report.IITR139.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR141", Value = report.IITR141.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR145", Value = report.IITR145.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR146", Value = report.IITR146.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR147", Value = report.IITR147.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR148", Value = report.IITR148.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR502", Value = report.IITR502.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR503", Value = report.IITR503.GetValueOrDefault().ToString() });
				newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR504", Value = report.IITR504.GetValueOrDefault().ToString() });
				response.Add(newMsg);
			}
		// Check 630009 runs once per ETP context. It can therefore add several messages, each
		// located at the contextRef of its own context.
		if (report.RPETPSeqNumContextCollection != null)
			{
				foreach (var rpETPSeqNumContext in report.RPETPSeqNumContextCollection)
				{
					// The group holds every "N" context sharing this context's IITR77, including
					// the context itself when its own code is "N". A null IITR77 would match other
					// nulls, which is why the test below also requires IITR77 to be non-null.
					var otherETPItems = report.RPETPSeqNumContextCollection.FindAll(context => context.IITR76 == "N" && context.IITR77 == rpETPSeqNumContext.IITR77);
					// Builds the same kind of group, keyed on IITR546 instead of IITR77.
					var taxablePortionItems = report.RPETPSeqNumContextCollection.FindAll(context => context.IITR76 == "N" && context.IITR546 == rpETPSeqNumContext.IITR546);
					// The Count guard changes nothing, since Sum over an empty list is already 0.
					// Null amounts count as 0.
					decimal taxablePotionTotalTaxableAmount = taxablePortionItems.Count > 0 ? taxablePortionItems.Sum(context => context.IITR75 ?? 0) : 0;
					decimal taxablePotionTotalTaxWithheldAmount = taxablePortionItems.Count > 0 ? taxablePortionItems.Sum(context => context.IITR74 ?? 0) : 0;
					decimal otherETPItemsTotalTaxableAmount = otherETPItems.Count > 0 ? otherETPItems.Sum(context => context.IITR75 ?? 0) : 0;
					decimal otherETPItemsTotalTaxWithheidlAmount = otherETPItems.Count > 0 ? otherETPItems.Sum(context => context.IITR74 ?? 0) : 0;
					// Applies only to "N" contexts. The check fires when either group's taxable
					// total exceeds EtpCapForLifeDeathBenefitThreshold and its withheld total is
					// below 32% of that taxable total. Example: two "N" contexts sharing IITR77
					// with IITR75 of 100000 and 150000 total 250000, and withholding of 70000 is
					// below 80000. That fires, assuming 250000 exceeds the threshold. Both members
					// of the group then produce their own message.
					if (rpETPSeqNumContext.IITR76 == "N" && ((rpETPSeqNumContext.IITR546 != null && taxablePotionTotalTaxableAmount > EtpCapForLifeDeathBenefitThreshold && taxablePotionTotalTaxWithheldAmount < taxablePotionTotalTaxableAmount * new decimal(0.32)) || (rpETPSeqNumContext.IITR77 != null && otherETPItemsTotalTaxableAmount > EtpCapForLifeDeathBenefitThreshold && otherETPItemsTotalTaxWithheidlAmount < otherETPItemsTotalTaxableAmount * new decimal(0.32))))
					{
						newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.630009", Severity = ProcessMessageSeverity.Information, Description = "Check the Tax Withheld amount and the ETP code provided on the PAYG ETP Summary", Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldEmploymentTerminationPayment.Amount[@contextRef='" + rpETPSeqNumContext.Id + "']", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.630009"} } };
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR74", Value = rpETPSeqNumContext.IITR74.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR75", Value = rpETPSeqNumContext.IITR75.GetValueOrDefault().ToString() });
						// Code fields are echoed as raw strings, including null.
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR76", Value = rpETPSeqNumContext.IITR76 });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR77", Value = rpETPSeqNumContext.IITR77 });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR546", Value = rpETPSeqNumContext.IITR546 });
						response.Add(newMsg);
					}
				}
			}
		if (report.RPLOSSSeqNumContextCollection != null)
			{
				// Every context is tested on its own, so several bad numbers produce several
				// messages. Example: two contexts numbered "1" and "3" give 3 > 2, which flags the
				// second.
				foreach (var rplossSeqNumContext in report.RPLOSSSeqNumContextCollection)
				{
					// IsMatch runs first so that Convert.ToInt32 is only reached for a single
					// digit from 1 to 3. A value greater than the number of loss occurrences
					// means the numbering skips a slot.
					if (!IsMatch(rplossSeqNumContext.IITR573, @"^([1-3])$", RegexOptions.IgnoreCase) || Convert.ToInt32(rplossSeqNumContext.IITR573) > report.RPLOSSSeqNumContextCollection.Count)
					{
						newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.400063", Severity = ProcessMessageSeverity.Warning, Description = "The Sequence Container within the Reporting Party Loss context is incorrect", LongDescription = "The Sequence Container within the Reporting Party Loss context must be assigned sequentially beginning at 1 and must not exceed 3" };
						// The location comes from the LastOccurrenceIndex of the last context in
						// the collection, so every message from this loop carries the same
						// location. Inside the loop the collection is neither null nor empty, so
						// the fallback to 0 is not reached.
						newMsg.Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPLOSSSeqNumContextCollection == null || report.RPLOSSSeqNumContextCollection.Count() == 0 ? 0 : report.RPLOSSSeqNumContextCollection.Last().LastOccurrenceIndex);
						newMsg.Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.400063"} };
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR573", Value = rplossSeqNumContext.IITR573 });
						response.Add(newMsg);
					}
				}
			}
		// Both private health insurance checks run for each context and compare it against the
		// whole collection. Tax claim codes are matched as exact, case-sensitive strings.
		if (report.RPPHISeqNumContextCollection != null)
			{
				foreach (var rpPHISeqNumContext in report.RPPHISeqNumContextCollection)
				{
					// Check 000604 flags a context claiming the spouse's share when no context
					// with the code "Claiming your share of rebate" has the same IITR180 and
					// IITR181.
					if (rpPHISeqNumContext.IITR185 == "Claiming your spouses share of rebate" && (report.RPPHISeqNumContextCollection.Find(f => f.IITR185 == "Claiming your share of rebate" && f.IITR180 == rpPHISeqNumContext.IITR180 && f.IITR181 == rpPHISeqNumContext.IITR181) == null))
					{
						newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.000604", Severity = ProcessMessageSeverity.Warning, Description = "Private health insurance details must match where claiming both your and spouse's share of rebate.", Location = "/xbrli:xbrl/tns:IncomeTax.HealthInsurance.TaxClaim.Code[@contextRef='" + rpPHISeqNumContext.Id + "']", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.000604"} } };
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR180", Value = rpPHISeqNumContext.IITR180 });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR181", Value = rpPHISeqNumContext.IITR181 });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR185", Value = rpPHISeqNumContext.IITR185 });
						response.Add(newMsg);
					}
					// Check 210034 applies to a context whose code is neither the spouse-share
					// code nor the dependent-child code. It fires when another context with the
					// same IITR180 and IITR181 has a different code outside those two. Each side
					// of such a pair sees the other, so both contexts get a message.
					if ((report.RPPHISeqNumContextCollection.Find(f => f.IITR180 == rpPHISeqNumContext.IITR180 && f.IITR181 == rpPHISeqNumContext.IITR181 && f.IITR185 != rpPHISeqNumContext.IITR185 && f.IITR185 != "Claiming your spouses share of rebate" && f.IITR185 != "Covered as dependent child") != null) && rpPHISeqNumContext.IITR185 != "Claiming your spouses share of rebate" && rpPHISeqNumContext.IITR185 != "Covered as dependent child")
					{
						newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.210034", Severity = ProcessMessageSeverity.Warning, Description = "Tax claim code(s) against the same Private Health Insurance policy are incorrect", LongDescription = "When multiple Private Health Insurance details have been entered against the same policy ('Private health insurance - Health insurer ID' and 'Private health insurance - Health insurer ID'), the 'Tax claim code' must be the same across all the policy entries, except where the 'Tax claim code' is either \"Claiming your spouses share of rebate\" or \"Covered as dependent child\"", Location = "/xbrli:xbrl/tns:IncomeTax.HealthInsurance.TaxClaim.Code[@contextRef='" + rpPHISeqNumContext.Id + "']", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.210034"} } };
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR180", Value = rpPHISeqNumContext.IITR180 });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR181", Value = rpPHISeqNumContext.IITR181 });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR185", Value = rpPHISeqNumContext.IITR185 });
						response.Add(newMsg);
					}
				}
			}
		// Runs four checks for each super lump sum context. The three withholding checks regroup
		// the collection on every pass, so each context in a group can produce its own message.
		if (report.RPSLSPSeqNumContextCollection != null)
			{
				foreach (var rpslspSeqNumContext in report.RPSLSPSeqNumContextCollection)
				{
					// Check 100052 needs IITR29 present, an IITR99 above 0, an IITR102 that is
					// null or false, and IITR97 on or after IITR29 plus 60 years. A payment dated
					// exactly on that day counts. AddYears moves a 29 February to 28 February in a
					// non-leap target year.
					if (report.IITR29 != null && rpslspSeqNumContext.IITR97 >= report.IITR29.Value.AddYears(60) && rpslspSeqNumContext.IITR99.GetValueOrDefault() > 0 && (rpslspSeqNumContext.IITR102==null || rpslspSeqNumContext.IITR102==false))
					{
						newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.100052", Severity = ProcessMessageSeverity.Warning, Description = "Taxed elements paid on or after the taxpayers 60th birthday must not be declared", LongDescription = "Life benefit superannuation lump sums containing taxed elements paid on or after the taxpayer's 60th birthday are non-assessable and non-exempt income, and must not be declared in the tax return", Location = "/xbrli:xbrl/tns:Income.Superannuation.LumpSumPayment.Date[@contextRef='" + rpslspSeqNumContext.Id + "']", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.100052"} } };
						// Dates and flags go through GetValueOrEmpty instead of ToString.
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR97", Value = GetValueOrEmpty(rpslspSeqNumContext.IITR97) });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR29", Value = GetValueOrEmpty(report.IITR29) });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR99", Value = rpslspSeqNumContext.IITR99.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR102", Value = GetValueOrEmpty(rpslspSeqNumContext.IITR102) });
						response.Add(newMsg);
					}
					// The group holds every context whose IITR99 is null or 0 and whose IITR101
					// equals this context's IITR101, which includes this context when it qualifies
					// itself. The variable named NonPreserved sums IITR98 and the one named
					// Preserved sums IITR100.
					List<IITR2019.RPSLSPSeqNumContext> superContextList = report.RPSLSPSeqNumContextCollection.FindAll(iterationContext => (iterationContext.IITR99 == null || iterationContext.IITR99 == default(decimal)) && iterationContext.IITR101 == rpslspSeqNumContext.IITR101);
					decimal additionRestrictedNonPreservedTotal = superContextList.Count > 0 ? superContextList.Sum(iterationContext => iterationContext.IITR98 ?? 0) : 0;
					decimal additionRestrictedPreservedTotal = superContextList.Count > 0 ? superContextList.Sum(iterationContext => iterationContext.IITR100 ?? 0) : 0;
					
					// Check 630011 needs IITR29 and IITR10 present, IITR29 later than
					// ConvertToDate(30, 6, IITR10 − 55), a non-null IITR101, and this context's
					// IITR99 null or 0. If the IITR100 total is at most
					// SlsUntaxedPlanCapThreshold, it fires when the IITR98 total exceeds 0.32
					// times it. Otherwise it fires above 473600 plus 47% of the excess over the
					// cap. Example: totals of 10000 and 4000 give 4000 > 3200, which fires.
					// 47360000 / 100 is exact integer division.
					if (report.IITR29 != null && report.IITR10 != null && report.IITR29 > ConvertToDate(30,6,report.IITR10.Value - 55) && rpslspSeqNumContext.IITR101 != null && (rpslspSeqNumContext.IITR99 == null || rpslspSeqNumContext.IITR99 == default(decimal)) && ((additionRestrictedPreservedTotal <= SlsUntaxedPlanCapThreshold && additionRestrictedNonPreservedTotal > additionRestrictedPreservedTotal * new decimal(0.32)) || (additionRestrictedPreservedTotal > SlsUntaxedPlanCapThreshold && additionRestrictedNonPreservedTotal > 47360000 / 100 + (additionRestrictedPreservedTotal - SlsUntaxedPlanCapThreshold) * 47 / 100)))
					{
						newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.630011", Severity = ProcessMessageSeverity.Information, Description = "Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary.", LongDescription = "Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary; if payment is from a taxed or untaxed element and taxpayer's age when payment was received.", Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldSuperannuationLumpSumPayment.Amount[@contextRef='" + rpslspSeqNumContext.Id + "']", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.630011"} } };
						// IITR10 and IITR29 are echoed through GetValueOrDefault().ToString(), not
						// GetValueOrEmpty as in check 100052.
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR10", Value = report.IITR10.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR29", Value = report.IITR29.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR98", Value = rpslspSeqNumContext.IITR98.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR99", Value = rpslspSeqNumContext.IITR99.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR100", Value = rpslspSeqNumContext.IITR100.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR101", Value = rpslspSeqNumContext.IITR101 });
						response.Add(newMsg);
					}
					// Rebuilds the same group and totals as above, with the same filter and the
					// same summed fields, for use by check 630012.
					List<IITR2019.RPSLSPSeqNumContext> superContextList1 = report.RPSLSPSeqNumContextCollection.FindAll(iterationContext => (iterationContext.IITR99 == null || iterationContext.IITR99 == default(decimal)) && iterationContext.IITR101 == rpslspSeqNumContext.IITR101);
					decimal additionRestrictedNonPreservedTotal1 = superContextList1.Count > 0 ? superContextList1.Sum(iterationContext => iterationContext.IITR98 ?? 0) : 0;
					decimal additionRestrictedPreservedTotal1 = superContextList1.Count > 0 ? superContextList1.Sum(iterationContext => iterationContext.IITR100 ?? 0) : 0;
					
					// Check 630012 uses the bound ConvertToDate(30, 6, IITR10 − 60) and requires
					// IITR29 to be on or before it. Below the cap, the check fires when the IITR98
					// total exceeds 17% of the IITR100 total. Above the cap it fires beyond 251600
					// plus 47% of the excess. Example: totals of 10000 and 2000 give 2000 > 1700,
					// which fires.
					if (report.IITR29 != null && report.IITR10 != null && report.IITR29 <= ConvertToDate(30,6,report.IITR10.Value - 60) && rpslspSeqNumContext.IITR101 != null && (rpslspSeqNumContext.IITR99 == null || rpslspSeqNumContext.IITR99 == default(decimal)) && ((additionRestrictedPreservedTotal1 <= SlsUntaxedPlanCapThreshold && additionRestrictedNonPreservedTotal1 > additionRestrictedPreservedTotal1 * new decimal(0.17)) || (additionRestrictedPreservedTotal1 > SlsUntaxedPlanCapThreshold && additionRestrictedNonPreservedTotal1 > 25160000 / 100 + (additionRestrictedPreservedTotal1 - SlsUntaxedPlanCapThreshold) * 47 / 100)))
					{
						newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.630012", Severity = ProcessMessageSeverity.Information, Description = "Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary.", LongDescription = "Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary; if payment is from a taxed or untaxed element and taxpayer's age when payment was received.", Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldSuperannuationLumpSumPayment.Amount[@contextRef='" + rpslspSeqNumContext.Id + "']", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.630012"} } };
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR10", Value = report.IITR10.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR29", Value = report.IITR29.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR98", Value = rpslspSeqNumContext.IITR98.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR99", Value = rpslspSeqNumContext.IITR99.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR100", Value = rpslspSeqNumContext.IITR100.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR101", Value = rpslspSeqNumContext.IITR101 });
						response.Add(newMsg);
					}
					// Uses the same filter again, but here the variable named NonPreserved sums
					// IITR100 and the one named Preserved sums IITR98, the reverse of the two
					// groups above.
					List<IITR2019.RPSLSPSeqNumContext> superContextList2 = report.RPSLSPSeqNumContextCollection.FindAll(iterationContext => (iterationContext.IITR99 == null || iterationContext.IITR99 == default(decimal)) && iterationContext.IITR101 == rpslspSeqNumContext.IITR101);
					decimal additionRestrictedNonPreservedTotal2 = superContextList2.Count > 0 ? superContextList2.Sum(iterationContext => iterationContext.IITR100 ?? 0) : 0;
					decimal additionRestrictedPreservedTotal2 = superContextList2.Count > 0 ? superContextList2.Sum(iterationContext => iterationContext.IITR98 ?? 0) : 0;
					
					// Check 630013 needs IITR29 later than the bound for IITR10 − 60 and on or
					// before the bound for IITR10 − 55. A null IITR29 fails both lifted
					// comparisons. The IITR100 total falls into three bands. Up to
					// SlsLifetimeCapThreshold, the check fires when the IITR98 total exceeds 17%
					// of it. Up to SlsUntaxedPlanCapThreshold, it fires above 34850 plus 32% of
					// the excess over the lifetime cap. Beyond that, it fires above 442850 plus
					// 47% of the excess over the untaxed cap.
					if (report.IITR10 != null && report.IITR29 > ConvertToDate(30,6,report.IITR10.Value - 60) && report.IITR29 <= ConvertToDate(30,6,report.IITR10.Value - 55) && rpslspSeqNumContext.IITR101 != null && (rpslspSeqNumContext.IITR99 == null || rpslspSeqNumContext.IITR99 == default(decimal)) && ((additionRestrictedNonPreservedTotal2 <= SlsLifetimeCapThreshold && additionRestrictedPreservedTotal2 > additionRestrictedNonPreservedTotal2 * new decimal(0.17)) || (additionRestrictedNonPreservedTotal2 > SlsLifetimeCapThreshold && additionRestrictedNonPreservedTotal2 <= SlsUntaxedPlanCapThreshold && additionRestrictedPreservedTotal2 > 3485000 / 100 + (additionRestrictedNonPreservedTotal2 - SlsLifetimeCapThreshold) * new decimal(0.32)) || (additionRestrictedNonPreservedTotal2 > SlsUntaxedPlanCapThreshold && additionRestrictedPreservedTotal2 > 44285000 / 100 + (additionRestrictedNonPreservedTotal2 - SlsUntaxedPlanCapThreshold) * 47 / 100)))
					{
						newMsg = new ProcessMessageDocument { Code = "CMN.PRIBEZA.IITR.630013", Severity = ProcessMessageSeverity.Information, Description = "Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary.", LongDescription = "Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary; if payment is from a taxed or untaxed element and taxpayer's age when payment was received.", Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldSuperannuationLumpSumPayment.Amount[@contextRef='" + rpslspSeqNumContext.Id + "']", Parameters = new ProcessMessageParameters{ new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IITR.630013"} } };
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR10", Value = report.IITR10.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR29", Value = report.IITR29.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR98", Value = rpslspSeqNumContext.IITR98.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR99", Value = rpslspSeqNumContext.IITR99.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR100", Value = rpslspSeqNumContext.IITR100.GetValueOrDefault().ToString() });
						newMsg.Parameters.Add(new ProcessMessageParameter { Name = "IITR101", Value = rpslspSeqNumContext.IITR101 });
						response.Add(newMsg);
					}
				}
			}
			// The caller's list comes back with this method's messages appended after anything it
			// already held.
			return response;
		}
	}
}
