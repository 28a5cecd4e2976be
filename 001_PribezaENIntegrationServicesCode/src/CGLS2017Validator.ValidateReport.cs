/*
 * Checks one CGLS2017 report against a fixed set of rules and returns a list of
 * ProcessMessageDocument errors, one for each rule that fires. ValidateReport first stores the
 * report on the instance. It then runs cross-field arithmetic rules, single-occurrence and
 * identifier rules for each named context, format rules through NotMonetary and NotNumeric, and
 * finally per-item rules while looping over the repeating JE and TRFR contexts. No check returns
 * early and none gates another, so one report can collect many messages, and one bad value can
 * raise both a format message and a cross-field message. Once every check has run, the parameters
 * of each message are trimmed and filled in place before the list is returned.
 */
using System.Linq;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCGLS
{
	public partial class CGLS2017Validator
	{
		/// <summary>
		/// The attribute only asks the JIT to inline calls to this method. It changes no validation
		/// result. With a body this large, the runtime is free to decline the request.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public System.Collections.Generic.List<DataContracts.ProcessMessageDocument> ValidateReport(CGLS2017 report)
		{
			// Collects one message for each failing rule, in the order the checks run below.
			// Nothing is ever removed or reordered, so callers see messages in source order, with
			// JE context messages and then TRFR context messages at the end. An empty list means
			// no rule fired. The list is created fresh on each call and handed to the caller.
			System.Collections.Generic.List<DataContracts.ProcessMessageDocument> results = new System.Collections.Generic.List<DataContracts.ProcessMessageDocument>();
			// Stores the report on the instance before any check runs, so other members of this
			// partial class that read ConsumedReport see the report being checked. It keeps
			// holding this report after the call returns. The report must not be null: the first
			// rule reads its members straight away, so a null argument ends in
			// NullReferenceException rather than a message.
			ConsumedReport = report;
			// One variable is reused by every block. Each block assigns a newly built object
			// before adding it, so a message already in results is never altered by a later block.
			DataContracts.ProcessMessageDocument result;
			 // Absent amounts count as zero through ?? 0.0M. The rule fires when at least one of
			 // CGLS6, CGLS9, CGLS21 and CGLS24 is positive while every one of CGLS39 to CGLS43 is
			 // zero or absent. Example: CGLS6 = 5000 with CGLS39 to CGLS43 all absent makes both
			 // groups true, so the message is added. Setting CGLS41 = 1 makes the second group
			 // false and suppresses it. Negative or zero values in the first group never trigger
			 // the rule.
			 if (((report.CGLS6 ?? 0.0M) > 0.0M || (report.CGLS9 ?? 0.0M) > 0.0M || (report.CGLS21 ?? 0.0M) > 0.0M || (report.CGLS24 ?? 0.0M) > 0.0M) && ((report.CGLS39 ?? 0.0M) == 0.0M && (report.CGLS40 ?? 0.0M) == 0.0M && (report.CGLS41 ?? 0.0M) == 0.0M && (report.CGLS42 ?? 0.0M) == 0.0M && (report.CGLS43 ?? 0.0M) == 0.0M)) {
				// Location pins the error to the amount in the RPCOTF context by placing
				// report.RPCOTFId in the contextRef predicate. A null id gives an empty predicate
				// value rather than an exception, because string concatenation treats null as
				// empty. Every amount the condition compared is echoed as a parameter, absent ones
				// as zero, so the receiver sees the same values the test used.
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404235", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Net capital loss transferred from joining entities present has been applied incorrect.", LongDescription = "If any labels have been completed that relate to tax losses or net capital losses that have satisfied the business continuity test, then an amount must be entered against at least one of the financial years listed showing the year ownership test failed.", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredFromJoiningEntitiesIncludingHeadCompany.Amount[@contextRef='" + report.RPCOTFId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404000"}, new DataContracts.ProcessMessageParameter{Name = "CGLS6", Value = (report.CGLS6 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS9", Value = (report.CGLS9 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS21", Value = (report.CGLS21 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS24", Value = (report.CGLS24 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS39", Value = (report.CGLS39 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS40", Value = (report.CGLS40 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS41", Value = (report.CGLS41 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS42", Value = (report.CGLS42 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS43", Value = (report.CGLS43 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Both Any calls sit behind a null check, because Any on a null source throws. The
			 // rule fires when any TRFR context has a positive CGLS109 or a positive CGLS114 while
			 // CGLS35 is absent. Only HasValue is tested, so any present CGLS35 value satisfies
			 // the rule. Example: two TRFR contexts with CGLS109 = 0 and 250 and no CGLS35 fire
			 // once. The same contexts with CGLS35 set pass.
			 if (((report.TRFRContextCollection != null && report.TRFRContextCollection.Any(CGLS109Repeat => (CGLS109Repeat.CGLS109 ?? 0.0M) > 0.0M)) || (report.TRFRContextCollection != null && report.TRFRContextCollection.Any(CGLS114Repeat => (CGLS114Repeat.CGLS114 ?? 0.0M) > 0.0M))) && !report.CGLS35.HasValue) {
				// This Location has no contextRef predicate, so it names the element without
				// choosing a context. CGLS35 is passed through GetValueOrEmpty instead of the ??
				// 0.0M pattern used for amounts.
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404222", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Details of transferred tax/net capital losses deducted/applied. Apportionment rules applied not indicated", LongDescription = "If transferred tax losses deducted or transferred net capital losses applied fields completed then (Were the apportionment rules applied?) must equal yes or no", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredDeducted.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404008"}, new DataContracts.ProcessMessageParameter{Name = "CGLS109", Value = "CGLS109"}, new DataContracts.ProcessMessageParameter{Name = "CGLS114", Value = "CGLS114"}, new DataContracts.ProcessMessageParameter{Name = "CGLS35", Value = GetValueOrEmpty(report.CGLS35)}}};
				results.Add(result);
			}

			// This is the counterpart of the previous rule: CGLS35 is present but the TRFR
			// collection counts as zero. How a null collection counts is decided by the class's
			// Count method. If TRFR contexts exist but every CGLS109 and CGLS114 in them is zero
			// or absent, neither this rule nor the previous one fires, whatever CGLS35 holds.
			if (report.CGLS35.HasValue && Count(report.TRFRContextCollection) == 0) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404223", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Apportionment rules applied indicated. Details of transferred tax/net capital losses deducted absent", LongDescription = "(Were the apportionment rules applied?) equals yes or no however transferred tax losses deducted or transferred net capital losses applied fields have not been completed", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredDeducted.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404009"}, new DataContracts.ProcessMessageParameter{Name = "CGLS35", Value = GetValueOrEmpty(report.CGLS35)}}};
				results.Add(result);
			}

			 // Absent parts count as zero, so a report with none of the three values passes (0 + 0
			 // == 0). Example: CGLS17 = 1200, CGLS18 = 300 and CGLS19 = 1400 give 1500 != 1400, so
			 // the rule fires. CGLS19 = 1500 passes. Decimal arithmetic keeps the equality exact.
			 // This check runs whether or not any of the three also fails the format rules further
			 // down.
			 if ((report.CGLS17 ?? 0.0M) + (report.CGLS18 ?? 0.0M) != (report.CGLS19 ?? 0.0M)) {
				// Location uses the RPGRP context id, the context of CGLS17. The parameters repeat
				// all three operands, so the receiver can recompute the sum.
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404010", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Sum of tax losses carried forward must equal total tax losses carried forward", LongDescription = "The sum of (Tax losses carried forward to later income years - Group) and (Tax losses carried forward to later income years - Transferred) must equal (Tax losses carried forward to later income years - Total)", Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.Total.Amount[@contextRef='" + report.RPGRPId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404010"}, new DataContracts.ProcessMessageParameter{Name = "CGLS17", Value = (report.CGLS17 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS18", Value = (report.CGLS18 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS19", Value = (report.CGLS19 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			    // Fires only when CGLS117 is present. An absent CGLS19 is taken as zero, so any
			    // positive CGLS117 with no CGLS19 fails. Example: CGLS117 = 800 and CGLS19 = 600
			    // fire. CGLS117 = 600 passes, because the test is strictly greater. The ?? on
			    // CGLS117 never supplies its zero, since HasValue has already been checked.
			    if (report.CGLS117.HasValue && (report.CGLS117 ?? 0.0M) > (report.CGLS19 ?? 0.0M)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404231", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Tax losses carried forward to later income years incorrect.", LongDescription = "The amount of tax losses carried forward to later income years for which the business continuity test must be satisfied before they can be deducted cannot exceed the total amount of tax losses carried forward to later income years.", Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.Total.Amount[@contextRef='" + report.RPTOTId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404012"}, new DataContracts.ProcessMessageParameter{Name = "CGLS117", Value = (report.CGLS117 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS19", Value = (report.CGLS19 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			    // Skipped only when both values are absent. If one is present, the other is taken
			    // as zero. Example: CGLS19 = 900 with CGLS93 absent gives 900 != 0 and fires. Both
			    // at 900 pass. CGLS93 is also pinned by the reconciliation equation further down,
			    // so one wrong value can make both rules fire.
			    if ((report.CGLS19.HasValue || report.CGLS93.HasValue) && (report.CGLS19 ?? 0.0M) != (report.CGLS93 ?? 0.0M)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404013", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "(Tax losses carried forward to later income years - Total) must equal Part F label K", LongDescription = "(Tax losses carried forward to later income years - Total) must be equal to (Tax losses reconciliation for consolidated groups - Total tax losses carried forward to later income years)", Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.Total.Amount[@contextRef='" + report.RPTOTId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404013"}, new DataContracts.ProcessMessageParameter{Name = "CGLS19", Value = (report.CGLS19 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS93", Value = (report.CGLS93 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Same shape as the tax-loss sum above, applied to CGLS32 + CGLS33 against CGLS34.
			 // Location uses the RPGRPInstant context id rather than RPGRP. Example: 40 + 60
			 // against 90 fires, and all three absent passes.
			 if ((report.CGLS32 ?? 0.0M) + (report.CGLS33 ?? 0.0M) != (report.CGLS34 ?? 0.0M)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404019", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Sum of net capital losses carried forward must equal total net capital losses carried forward", LongDescription = "The sum of (Net capital losses carried forward to later income years - Group) and (Net capital losses carried forward to later income years - Transferred) must equal (Net capital losses carried forward to later income years - Total)", Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount[@contextRef='" + report.RPGRPInstantId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404019"}, new DataContracts.ProcessMessageParameter{Name = "CGLS32", Value = (report.CGLS32 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS33", Value = (report.CGLS33 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS34", Value = (report.CGLS34 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			    // Mirror of the CGLS117 rule for CGLS118 against CGLS34, located in the
			    // RPTOTInstant context. Example: CGLS118 = 10 with CGLS34 absent fires, because
			    // absent counts as zero. Equal values pass.
			    if (report.CGLS118.HasValue && (report.CGLS118 ?? 0.0M) > (report.CGLS34 ?? 0.0M)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404232", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Net capital losses carried forward to later income years is incorrect.", LongDescription = "Amount of net capital losses carried forward to later income years for which the business continuity test must be satisfied before they can be applied, cannot exceed the total amount of net capital losses carried forward to later income years.", Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount[@contextRef='" + report.RPTOTInstantId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404021"}, new DataContracts.ProcessMessageParameter{Name = "CGLS118", Value = (report.CGLS118 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS34", Value = (report.CGLS34 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			    // CGLS36 == true is false for a null CGLS36, so this fires only for an explicit
			    // true with no JE contexts. The opposite case, an explicit false with JE details
			    // present, is checked per context in the JE loop near the end. An absent CGLS36 is
			    // reported by the mandatory-field rule instead.
			    if (report.CGLS36 == true && Count(report.JEContextCollection) == 0) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404022", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Head company has cancelled the transfer of a loss. Details of cancellation are absent or incomplete", LongDescription = "The head company has cancelled the transfer of a loss however (Details of cancellation of transfer of losses - Joining entity TFN) and (Details of cancellation of transfer of losses - Amount) are absent or incomplete", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredLossCancelledByHeadCompany.Indicator", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404022"}, new DataContracts.ProcessMessageParameter{Name = "CGLS36", Value = GetValueOrEmpty(report.CGLS36)}}};
				results.Add(result);
			}

			 // More than 12 TRFR contexts is an error. Location points at the LastOccurrenceIndex
			 // of the last TRFR context, formatted by OccurrenceIndex. Last() throws on a null or
			 // empty source, which is why the ternary guards it. This branch is reached only after
			 // Count returned more than 12. Example: 13 contexts give one message, located at the
			 // thirteenth.
			 if (Count(report.TRFRContextCollection) > 12) {
				// Location and Parameters are set after construction rather than in the
				// initializer, because Location needs the ternary and Last() call on the next
				// line. The finished object has the same shape as the others.
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404038", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The total number of transferor details that can be supplied is 12"};
				result.Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.TRFRContextCollection == null ? 0 : report.TRFRContextCollection.Last().LastOccurrenceIndex);
				result.Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404038"}};
				results.Add(result);
			}

			 // Same shape as the TRFR limit, with a ceiling of 4 JE contexts. Example: 5 contexts
			 // give one message, located at the last JE context's final occurrence. Exactly 4
			 // pass.
			 if (Count(report.JEContextCollection) > 4) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404039", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The total number of joining entity details that can be supplied is 4"};
				result.Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.JEContextCollection == null ? 0 : report.JEContextCollection.Last().LastOccurrenceIndex);
				result.Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404039"}};
				results.Add(result);
			}

			 // Each single-occurrence check tests a count kept on the report for one named context
			 // and raises a schema-level error when it exceeds 1. An absent context, count 0,
			 // passes here. These messages share the same Code and description, so only the
			 // RuleIdentifier parameter tells them apart. Location uses that context's last
			 // occurrence, which for a count above 1 is a repeat.
			 if (Count(report.RPCOTTCount) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCOTTLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404040"}}};
				results.Add(result);
			}

			 // Same single-occurrence rule for the RPCOTP context, identified by RuleIdentifier
			 // 404041. It runs independently, so two repeated contexts yield two messages.
			 if (Count(report.RPCOTPCount) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCOTPLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404041"}}};
				results.Add(result);
			}

			 // Same single-occurrence rule for the RPCOTF context, RuleIdentifier 404042.
			 if (Count(report.RPCOTFCount) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCOTFLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404042"}}};
				results.Add(result);
			}

			 // Same rule for the RPGRP context, RuleIdentifier 404043. The instant variant of this
			 // context is checked separately further down.
			 if (Count(report.RPGRPCount) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPGRPLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404043"}}};
				results.Add(result);
			}

			 // Same rule for the RPTRFD context, RuleIdentifier 404044.
			 if (Count(report.RPTRFDCount) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTRFDLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404044"}}};
				results.Add(result);
			}

			 // Same rule for the RPTOT context, RuleIdentifier 404045. Its instant variant has its
			 // own check near the end.
			 if (Count(report.RPTOTCount) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTOTLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404045"}}};
				results.Add(result);
			}

			 // Format checks start here. Every NotMonetary call below passes the same arguments,
			 // "U", 11 and 0, so all these amount fields are held to one format, whose meaning is
			 // defined by NotMonetary. They run after the cross-field checks and do not gate them,
			 // so a malformed CGLS17 can raise both this message and the sum message above. Each
			 // parameter echoes the amount, with absent shown as zero.
			 if (NotMonetary(report.CGLS5, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredFromJoiningEntitiesIncludingHeadCompany.Amount[@contextRef='" + report.RPCOTPId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404047"}, new DataContracts.ProcessMessageParameter{Name = "CGLS5", Value = (report.CGLS5 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS5, CGLS6 and CGLS7 share one element name and differ only in contextRef (the
			 // RPCOTP, RPCOTF and RPCOTT ids). The id placed in Location is therefore what tells
			 // the receiver which of the three amounts is malformed.
			 if (NotMonetary(report.CGLS6, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredFromJoiningEntitiesIncludingHeadCompany.Amount[@contextRef='" + report.RPCOTFId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404048"}, new DataContracts.ProcessMessageParameter{Name = "CGLS6", Value = (report.CGLS6 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Third of that trio, in the RPCOTT context. Each member of the trio has its own
			 // RuleIdentifier, 404047 to 404049.
			 if (NotMonetary(report.CGLS7, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredFromJoiningEntitiesIncludingHeadCompany.Amount[@contextRef='" + report.RPCOTTId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404049"}, new DataContracts.ProcessMessageParameter{Name = "CGLS7", Value = (report.CGLS7 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // The next trio, CGLS8, CGLS9 and CGLS10, shares another element under the RPCOTP,
			 // RPCOTF and RPCOTT contexts in that order. CGLS9 is one of the four amounts the
			 // first rule tests.
			 if (NotMonetary(report.CGLS8, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount[@contextRef='" + report.RPCOTPId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404050"}, new DataContracts.ProcessMessageParameter{Name = "CGLS8", Value = (report.CGLS8 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Middle of the CGLS8 to CGLS10 trio, in the RPCOTF context, RuleIdentifier 404051.
			 if (NotMonetary(report.CGLS9, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount[@contextRef='" + report.RPCOTFId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404051"}, new DataContracts.ProcessMessageParameter{Name = "CGLS9", Value = (report.CGLS9 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Last of the trio, in the RPCOTT context, RuleIdentifier 404052.
			 if (NotMonetary(report.CGLS10, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount[@contextRef='" + report.RPCOTTId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404052"}, new DataContracts.ProcessMessageParameter{Name = "CGLS10", Value = (report.CGLS10 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS17, CGLS18 and CGLS19 share the CarriedForward.Total element under the RPGRP,
			 // RPTRFD and RPTOT contexts. These are the same three values the sum rule compares,
			 // so a bad format here often comes with a sum message.
			 if (NotMonetary(report.CGLS17, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.Total.Amount[@contextRef='" + report.RPGRPId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404057"}, new DataContracts.ProcessMessageParameter{Name = "CGLS17", Value = (report.CGLS17 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS18, the middle operand of that sum, is located in the RPTRFD context.
			 if (NotMonetary(report.CGLS18, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.Total.Amount[@contextRef='" + report.RPTRFDId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404058"}, new DataContracts.ProcessMessageParameter{Name = "CGLS18", Value = (report.CGLS18 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS19 is also the bound in the CGLS117 rule and one side of the CGLS93 equality,
			 // so a malformed value here can raise up to three other messages.
			 if (NotMonetary(report.CGLS19, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.Total.Amount[@contextRef='" + report.RPTOTId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404059"}, new DataContracts.ProcessMessageParameter{Name = "CGLS19", Value = (report.CGLS19 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS20 to CGLS22 form another trio over the RPCOTP, RPCOTF and RPCOTT contexts.
			 // CGLS21 is one of the positive triggers in the first rule.
			 if (NotMonetary(report.CGLS20, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredFromJoiningEntitiesIncludingHeadCompanyNet.Amount[@contextRef='" + report.RPCOTPId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404060"}, new DataContracts.ProcessMessageParameter{Name = "CGLS20", Value = (report.CGLS20 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS21 in the RPCOTF context, RuleIdentifier 404061.
			 if (NotMonetary(report.CGLS21, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredFromJoiningEntitiesIncludingHeadCompanyNet.Amount[@contextRef='" + report.RPCOTFId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404061"}, new DataContracts.ProcessMessageParameter{Name = "CGLS21", Value = (report.CGLS21 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS22 in the RPCOTT context, RuleIdentifier 404062.
			 if (NotMonetary(report.CGLS22, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredFromJoiningEntitiesIncludingHeadCompanyNet.Amount[@contextRef='" + report.RPCOTTId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404062"}, new DataContracts.ProcessMessageParameter{Name = "CGLS22", Value = (report.CGLS22 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS23 to CGLS25 follow the same context pattern on a further element. CGLS24 is
			 // the last of the first rule's positive triggers.
			 if (NotMonetary(report.CGLS23, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount[@contextRef='" + report.RPCOTPId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404063"}, new DataContracts.ProcessMessageParameter{Name = "CGLS23", Value = (report.CGLS23 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS24 in the RPCOTF context, RuleIdentifier 404064.
			 if (NotMonetary(report.CGLS24, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount[@contextRef='" + report.RPCOTFId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404064"}, new DataContracts.ProcessMessageParameter{Name = "CGLS24", Value = (report.CGLS24 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS25 in the RPCOTT context, RuleIdentifier 404065.
			 if (NotMonetary(report.CGLS25, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredFromJoiningEntitiesAfterConsolidation.Amount[@contextRef='" + report.RPCOTTId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404065"}, new DataContracts.ProcessMessageParameter{Name = "CGLS25", Value = (report.CGLS25 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS32 to CGLS34 use the instant variants of the RPGRP, RPTRFD and RPTOT contexts,
			 // matching the capital-loss sum rule that compares them.
			 if (NotMonetary(report.CGLS32, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount[@contextRef='" + report.RPGRPInstantId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404070"}, new DataContracts.ProcessMessageParameter{Name = "CGLS32", Value = (report.CGLS32 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS33 in the RPTRFDInstant context, RuleIdentifier 404071.
			 if (NotMonetary(report.CGLS33, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount[@contextRef='" + report.RPTRFDInstantId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404071"}, new DataContracts.ProcessMessageParameter{Name = "CGLS33", Value = (report.CGLS33 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS34 in the RPTOTInstant context. It is also the bound for the CGLS118 rule.
			 if (NotMonetary(report.CGLS34, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount[@contextRef='" + report.RPTOTInstantId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404072"}, new DataContracts.ProcessMessageParameter{Name = "CGLS34", Value = (report.CGLS34 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS39 to CGLS43 share one element spread over the RPY0 context and the RPY0Minus1,
			 // RPY0Minus2, RPY0Minus3 and RPY0Minus4P contexts. These are the five amounts of
			 // which the first rule needs at least one to be nonzero.
			 if (NotMonetary(report.CGLS39, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredContinuityTestFail.Amount[@contextRef='" + report.RPY0Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404074"}, new DataContracts.ProcessMessageParameter{Name = "CGLS39", Value = (report.CGLS39 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS40 in the RPY0Minus1 context, RuleIdentifier 404075.
			 if (NotMonetary(report.CGLS40, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredContinuityTestFail.Amount[@contextRef='" + report.RPY0Minus1Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404075"}, new DataContracts.ProcessMessageParameter{Name = "CGLS40", Value = (report.CGLS40 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS41 in the RPY0Minus2 context, RuleIdentifier 404076.
			 if (NotMonetary(report.CGLS41, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredContinuityTestFail.Amount[@contextRef='" + report.RPY0Minus2Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404076"}, new DataContracts.ProcessMessageParameter{Name = "CGLS41", Value = (report.CGLS41 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS42 in the RPY0Minus3 context, RuleIdentifier 404077.
			 if (NotMonetary(report.CGLS42, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredContinuityTestFail.Amount[@contextRef='" + report.RPY0Minus3Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404077"}, new DataContracts.ProcessMessageParameter{Name = "CGLS42", Value = (report.CGLS42 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS43 in the RPY0Minus4P context, RuleIdentifier 404078.
			 if (NotMonetary(report.CGLS43, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredContinuityTestFail.Amount[@contextRef='" + report.RPY0Minus4PId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404078"}, new DataContracts.ProcessMessageParameter{Name = "CGLS43", Value = (report.CGLS43 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // From here on, most amount checks build Location without a contextRef predicate,
			 // because no context id is placed in the path for these fields.
			 if (NotMonetary(report.CGLS69, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.ControlledForeignCompanyDeducted.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404089"}, new DataContracts.ProcessMessageParameter{Name = "CGLS69", Value = (report.CGLS69 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS70, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.ControlledForeignCompany.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404090"}, new DataContracts.ProcessMessageParameter{Name = "CGLS70", Value = (report.CGLS70 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS82, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.ControlledForeignCompany.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404100"}, new DataContracts.ProcessMessageParameter{Name = "CGLS82", Value = (report.CGLS82 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS85 is one of the amounts added in the reconciliation equation further down.
			 if (NotMonetary(report.CGLS85, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredFromJoiningEntitiesUnderSubdivision707A.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404102"}, new DataContracts.ProcessMessageParameter{Name = "CGLS85", Value = (report.CGLS85 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS86 is subtracted in the reconciliation equation and counted on the left side of
			 // the reconciliation bound.
			 if (NotMonetary(report.CGLS86, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.ForgivenDebtNet.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404103"}, new DataContracts.ProcessMessageParameter{Name = "CGLS86", Value = (report.CGLS86 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS87 and CGLS88 are added in the reconciliation equation and appear only on the
			 // right side of the bound.
			 if (NotMonetary(report.CGLS87, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.Incurred.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404104"}, new DataContracts.ProcessMessageParameter{Name = "CGLS87", Value = (report.CGLS87 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS88, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.ConversionOfExcessFrankingOffsets.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404105"}, new DataContracts.ProcessMessageParameter{Name = "CGLS88", Value = (report.CGLS88 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS89, CGLS90, CGLS91 and CGLS92 are all subtracted in the reconciliation
			 // equation.
			 if (NotMonetary(report.CGLS89, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.ExemptIncomeNet.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404106"}, new DataContracts.ProcessMessageParameter{Name = "CGLS89", Value = (report.CGLS89 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS90, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.Forgone.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404107"}, new DataContracts.ProcessMessageParameter{Name = "CGLS90", Value = (report.CGLS90 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS91, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.Total.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404108"}, new DataContracts.ProcessMessageParameter{Name = "CGLS91", Value = (report.CGLS91 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS92, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredOut.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404109"}, new DataContracts.ProcessMessageParameter{Name = "CGLS92", Value = (report.CGLS92 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS93 is the total that both the CGLS19 equality rule and the reconciliation
			 // equation compare against.
			 if (NotMonetary(report.CGLS93, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404110"}, new DataContracts.ProcessMessageParameter{Name = "CGLS93", Value = (report.CGLS93 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Single-occurrence checks for the five year contexts. They follow the same pattern
			 // and Code as the RPCOT ones above and are told apart by RuleIdentifier 404113 to
			 // 404117.
			 if (Count(report.RPY0Count) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPY0LastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404113"}}};
				results.Add(result);
			}

			 // RPY0Minus1 context, RuleIdentifier 404114.
			 if (Count(report.RPY0Minus1Count) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPY0Minus1LastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404114"}}};
				results.Add(result);
			}

			 // RPY0Minus2 context, RuleIdentifier 404115.
			 if (Count(report.RPY0Minus2Count) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPY0Minus2LastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404115"}}};
				results.Add(result);
			}

			 // RPY0Minus3 context, RuleIdentifier 404116.
			 if (Count(report.RPY0Minus3Count) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPY0Minus3LastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404116"}}};
				results.Add(result);
			}

			 // RPY0Minus4P context, RuleIdentifier 404117.
			 if (Count(report.RPY0Minus4PCount) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPY0Minus4PLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404117"}}};
				results.Add(result);
			}

			 // CGLS94 is subtracted in the reconciliation equation and counted in the bound's left
			 // side and its guard.
			 if (NotMonetary(report.CGLS94, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredWithNilAvailableFractionApplied.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404123"}, new DataContracts.ProcessMessageParameter{Name = "CGLS94", Value = (report.CGLS94 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS83 is the first amount added in the reconciliation equation, but it is not one
			 // of the fields that enable the reconciliation bound.
			 if (NotMonetary(report.CGLS83, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.BalanceOfTaxLossesBroughtForwardFromPriorYear.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404124"}, new DataContracts.ProcessMessageParameter{Name = "CGLS83", Value = (report.CGLS83 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Only presence is tested, so an explicit false passes. When CGLS36 is absent, this
			 // is the only rule on it that can fire, because the == true test above and the ==
			 // false test in the JE loop are both false for null.
			 if (!(report.CGLS36.HasValue)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Mandatory field not supplied", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredLossCancelledByHeadCompany.Indicator", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404130"}, new DataContracts.ProcessMessageParameter{Name = "CGLS36", Value = GetValueOrEmpty(report.CGLS36)}}};
				results.Add(result);
			}

			 // Identifier consistency checks. For each optional context, the comparison runs only
			 // if that context exists, so an absent context produces nothing. String != compares
			 // by ordinal value, and two null identifiers count as equal and pass. All these
			 // messages share RuleIdentifier 404134, so several mismatching contexts give several
			 // messages that differ only in order.
			 if (report.RPCOTFExists && report.RPCOTFIdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // Same identifier comparison for the RPCOTP context.
			 if (report.RPCOTPExists && report.RPCOTPIdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // Same comparison for the RPCOTT context.
			 if (report.RPCOTTExists && report.RPCOTTIdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // Same comparison for the RPGRP context. Its instant variant is checked next as a
			 // separate context.
			 if (report.RPGRPExists && report.RPGRPIdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // The instant variant has its own Exists flag and identifier, so it is checked
			 // separately even if RPGRP passes.
			 if (report.RPGRPInstantExists && report.RPGRPInstantIdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // Same comparison for the RPTOT context.
			 if (report.RPTOTExists && report.RPTOTIdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // Same comparison for the RPTOTInstant context.
			 if (report.RPTOTInstantExists && report.RPTOTInstantIdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // Same comparison for the RPTRFD context.
			 if (report.RPTRFDExists && report.RPTRFDIdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // Same comparison for the RPTRFDInstant context.
			 if (report.RPTRFDInstantExists && report.RPTRFDInstantIdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // The five year contexts follow, each guarded by its own Exists flag.
			 if (report.RPY0Exists && report.RPY0IdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // RPY0Minus1 context.
			 if (report.RPY0Minus1Exists && report.RPY0Minus1IdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // RPY0Minus2 context.
			 if (report.RPY0Minus2Exists && report.RPY0Minus2IdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // RPY0Minus3 context.
			 if (report.RPY0Minus3Exists && report.RPY0Minus3IdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // RPY0Minus4P context, the last of the year set.
			 if (report.RPY0Minus4PExists && report.RPY0Minus4PIdentifierTFN != report.RPIdentifierTFN) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Unexpected TFN mismatch with Reporting Party", LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404134"}}};
				results.Add(result);
			}

			 // HasDuplicateValues receives null when the collection is null, so that case is left
			 // to that method. On a hit, DuplicateValueIndex runs over the same IdentifierTFN
			 // projection to choose which context's Id goes into Location. That index is used
			 // directly on the list, so both projections must keep the list's order for it to name
			 // the right item. Only one message is added, however many duplicates exist.
			 if (HasDuplicateValues(report.TRFRContextCollection == null ? null : report.TRFRContextCollection.Select(f => f.IdentifierTFN))) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404053", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "TRFR context TFN duplicated. Unique TFN required", LongDescription = "TRFR context TFN duplicated. Unique TFN required"};
				// The indexer requires TRFRContextCollection to support positional access. It is
				// reached only when HasDuplicateValues returned true, which cannot happen for the
				// null case that passed null in.
				result.Location = "/xbrli:xbrl/xbrli:context[@id='" + report.TRFRContextCollection[DuplicateValueIndex(report.TRFRContextCollection.Select(f => f.IdentifierTFN))].Id + "']/xbrli:entity/xbrli:identifier";
				result.Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404139"}};
				results.Add(result);
			}

			 // Same duplicate-identifier rule over the JE contexts, with its own code 404054 and
			 // RuleIdentifier 404140.
			 if (HasDuplicateValues(report.JEContextCollection == null ? null : report.JEContextCollection.Select(f => f.IdentifierTFN))) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404054", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "JE context TFN duplicated. Unique TFN required", LongDescription = "JE context TFN duplicated. Unique TFN required"};
				result.Location = "/xbrli:xbrl/xbrli:context[@id='" + report.JEContextCollection[DuplicateValueIndex(report.JEContextCollection.Select(f => f.IdentifierTFN))].Id + "']/xbrli:entity/xbrli:identifier";
				result.Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404140"}};
				results.Add(result);
			}

			 // Reconciliation bound. It runs only if at least one of CGLS94, 86, 89, 90, 91, 92 or
			 // 104 is present. CGLS83, 85, 87 and 88 appear only on the right-hand side and are
			 // not in the guard. The rule fires when the six-amount left sum exceeds the
			 // five-amount right sum. Example: 94 = 100 and 86 = 200 give 300, while 104 = 50 and
			 // 83 = 200 give 250, and 300 > 250 fires. Equal sums pass.
			 if ((report.CGLS94.HasValue || report.CGLS86.HasValue || report.CGLS89.HasValue || report.CGLS90.HasValue || report.CGLS91.HasValue || report.CGLS92.HasValue || report.CGLS104.HasValue) && (report.CGLS94 ?? 0.0M) + (report.CGLS86 ?? 0.0M) + (report.CGLS89 ?? 0.0M) + (report.CGLS90 ?? 0.0M) + (report.CGLS91 ?? 0.0M) + (report.CGLS92 ?? 0.0M) > (report.CGLS104 ?? 0.0M) + (report.CGLS83 ?? 0.0M) + (report.CGLS85 ?? 0.0M) + (report.CGLS87 ?? 0.0M) + (report.CGLS88 ?? 0.0M)) {
				// All eleven operands are echoed as parameters, absent as zero, so the receiver
				// can recompute both sums.
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404145", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Amounts in the tax losses reconciliation statement for consolidated groups are incorrect", Location = "/xbrli:xbrl/tns:Tax.Losses.BalanceOfTaxLossesBroughtForwardFromPriorYear.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404145"}, new DataContracts.ProcessMessageParameter{Name = "CGLS94", Value = (report.CGLS94 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS86", Value = (report.CGLS86 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS89", Value = (report.CGLS89 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS90", Value = (report.CGLS90 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS91", Value = (report.CGLS91 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS92", Value = (report.CGLS92 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS104", Value = (report.CGLS104 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS83", Value = (report.CGLS83 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS85", Value = (report.CGLS85 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS87", Value = (report.CGLS87 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS88", Value = (report.CGLS88 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Full equation: CGLS83 + 104 + 85 + 87 + 88, minus 94, 86, 89, 90, 91 and 92, must
			 // equal CGLS93. It runs if any of the twelve is present. Example: 83 = 1000, 85 =
			 // 200, 86 = 50 and 90 = 100, with the rest absent, give 1000 + 200 - 50 - 100 = 1050,
			 // so CGLS93 must be 1050. A CGLS93 of 1000 fires.
			 if ((report.CGLS83.HasValue || report.CGLS104.HasValue || report.CGLS85.HasValue || report.CGLS94.HasValue || report.CGLS86.HasValue || report.CGLS87.HasValue || report.CGLS88.HasValue || report.CGLS89.HasValue || report.CGLS90.HasValue || report.CGLS91.HasValue || report.CGLS92.HasValue || report.CGLS93.HasValue) && (report.CGLS83 ?? 0.0M) + (report.CGLS104 ?? 0.0M) + (report.CGLS85 ?? 0.0M) - (report.CGLS94 ?? 0.0M) - (report.CGLS86 ?? 0.0M) + (report.CGLS87 ?? 0.0M) + (report.CGLS88 ?? 0.0M) - (report.CGLS89 ?? 0.0M) - (report.CGLS90 ?? 0.0M) - (report.CGLS91 ?? 0.0M) - (report.CGLS92 ?? 0.0M) != (report.CGLS93 ?? 0.0M)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404146", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Total tax losses carried forward to later income years is incorrect", Location = "/xbrli:xbrl/tns:Tax.Losses.BalanceOfTaxLossesBroughtForwardFromPriorYear.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404146"}, new DataContracts.ProcessMessageParameter{Name = "CGLS83", Value = (report.CGLS83 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS104", Value = (report.CGLS104 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS85", Value = (report.CGLS85 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS94", Value = (report.CGLS94 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS86", Value = (report.CGLS86 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS87", Value = (report.CGLS87 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS88", Value = (report.CGLS88 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS89", Value = (report.CGLS89 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS90", Value = (report.CGLS90 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS91", Value = (report.CGLS91 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS92", Value = (report.CGLS92 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS93", Value = (report.CGLS93 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Limit of 6 applied to the CGLS108 projection of the TRFR contexts. Select keeps one
			 // element per context whether CGLS108 is present or null, so what counts toward 6 is
			 // decided by Count. Location names the last context through Last().Id, which needs a
			 // non-empty collection. A null collection passes null into Count.
			 if (Count(report.TRFRContextCollection == null ? null : System.Linq.Enumerable.Select(report.TRFRContextCollection, f => f.CGLS108)) > 6) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404200", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Transferor TFNs supplied for transferred tax losses deducted cannot exceed 6", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredDeducted.Fraction[@contextRef='" + report.TRFRContextCollection.Last().Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404200"}}};
				results.Add(result);
			}

			 // Same limit applied to the CGLS113 projection, so one oversized collection can raise
			 // both messages. Location here points at the capital-loss fraction element.
			 if (Count(report.TRFRContextCollection == null ? null : System.Linq.Enumerable.Select(report.TRFRContextCollection, f => f.CGLS113)) > 6) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404201", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Transferor TFNs supplied for transferred capital losses applied cannot exceed 6", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredApplied.Fraction[@contextRef='" + report.TRFRContextCollection.Last().Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404201"}}};
				results.Add(result);
			}

			 // CGLS115 is also bounded by CGLS107 in a later rule.
			 if (NotMonetary(report.CGLS115, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.DeductedOwnershipTestFailContinuityTestPass.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404202"}, new DataContracts.ProcessMessageParameter{Name = "CGLS115", Value = (report.CGLS115 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS116 is also bounded by CGLS112 in a later rule.
			 if (NotMonetary(report.CGLS116, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.DeductedOwnershipTestFailContinuityTestPass.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404203"}, new DataContracts.ProcessMessageParameter{Name = "CGLS116", Value = (report.CGLS116 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS117, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.BusinessContinuityTestPassed.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404204"}, new DataContracts.ProcessMessageParameter{Name = "CGLS117", Value = (report.CGLS117 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS118, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.BusinessContinuityTestPassedNet.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404205"}, new DataContracts.ProcessMessageParameter{Name = "CGLS118", Value = (report.CGLS118 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // CGLS104 is added in the reconciliation equation and is part of the bound's guard.
			 if (NotMonetary(report.CGLS104, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.Uplift.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404206"}, new DataContracts.ProcessMessageParameter{Name = "CGLS104", Value = (report.CGLS104 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Tax-losses-deducted sum, with absent parts as zero. Example: CGLS105 = 500 and
			 // CGLS106 = 250 against CGLS107 = 700 gives 750 != 700 and fires. CGLS107 = 750
			 // passes.
			 if ((report.CGLS105 ?? 0.0M) + (report.CGLS106 ?? 0.0M) != (report.CGLS107 ?? 0.0M)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404207", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Sum of group and transferred tax losses deducted must equal tax losses deducted total", LongDescription = "The sum of (Tax losses deducted - Group) and (Tax losses deducted - Transferred) must equal (Tax losses deducted - Total)", Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount[@contextRef='" + report.RPGRPId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404207"}, new DataContracts.ProcessMessageParameter{Name = "CGLS105", Value = (report.CGLS105 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS106", Value = (report.CGLS106 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS107", Value = (report.CGLS107 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Format checks for CGLS105, CGLS107 and CGLS106 share RuleIdentifier 404208 and
			 // differ only in contextRef (RPGRP, RPTOT and RPTRFD). CGLS107 is checked before
			 // CGLS106, so messages appear in that order.
			 if (NotMonetary(report.CGLS105, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount[@contextRef='" + report.RPGRPId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404208"}, new DataContracts.ProcessMessageParameter{Name = "CGLS105", Value = (report.CGLS105 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS107, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount[@contextRef='" + report.RPTOTId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404208"}, new DataContracts.ProcessMessageParameter{Name = "CGLS107", Value = (report.CGLS107 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS106, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount[@contextRef='" + report.RPTRFDId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404208"}, new DataContracts.ProcessMessageParameter{Name = "CGLS106", Value = (report.CGLS106 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Net-capital-losses-applied sum: CGLS110 + CGLS111 must equal CGLS112. Example: 30 +
			 // 20 against 45 fires, and all three absent passes.
			 if ((report.CGLS110 ?? 0.0M) + (report.CGLS111 ?? 0.0M) != (report.CGLS112 ?? 0.0M)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404209", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The sum of net capital losses applied fields must equal the total of net capital losses applied", LongDescription = "The sum of (Net capital losses applied - Group) and (Net capital losses applied - Transferred) must equal (Net capital losses applied - Total)", Location = "/xbrli:xbrl/tns:Capital.Losses.AppliedNet.Amount[@contextRef='" + report.RPGRPId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404209"}, new DataContracts.ProcessMessageParameter{Name = "CGLS110", Value = (report.CGLS110 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS111", Value = (report.CGLS111 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS112", Value = (report.CGLS112 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // The three format checks that follow share RuleIdentifier 404210 and are located by
			 // the RPGRP, RPTOT and RPTRFD ids in that order.
			 if (NotMonetary(report.CGLS110, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.AppliedNet.Amount[@contextRef='" + report.RPGRPId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404210"}, new DataContracts.ProcessMessageParameter{Name = "CGLS110", Value = (report.CGLS110 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS112, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.AppliedNet.Amount[@contextRef='" + report.RPTOTId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404210"}, new DataContracts.ProcessMessageParameter{Name = "CGLS112", Value = (report.CGLS112 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS111, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.AppliedNet.Amount[@contextRef='" + report.RPTRFDId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404210"}, new DataContracts.ProcessMessageParameter{Name = "CGLS111", Value = (report.CGLS111 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Fires only when CGLS115 is present, with an absent CGLS107 taken as zero. Example:
			 // CGLS115 = 300 against CGLS107 = 250 fires. Equal values pass.
			 if (report.CGLS115.HasValue && (report.CGLS115 ?? 0.0M) > (report.CGLS107 ?? 0.0M)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404234", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Tax losses deducted after consolidation applied incorrect.", LongDescription = "Amount of tax losses deducted after consolidation which failed the continuity of ownership test but satisfied the business continuity test cannot exceed the Total Tax losses deducted.", Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount[@contextRef='" + report.RPTOTId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404211"}, new DataContracts.ProcessMessageParameter{Name = "CGLS115", Value = (report.CGLS115 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS107", Value = (report.CGLS107 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Same bound for CGLS116 against CGLS112. Example: CGLS116 = 5 with CGLS112 absent
			 // fires.
			 if (report.CGLS116.HasValue && (report.CGLS116 ?? 0.0M) > (report.CGLS112 ?? 0.0M)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404233", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Net capital losses applied after consolidation incorrect.", LongDescription = "Amount of net capital losses applied after consolidation (which the continuity of ownership test failed but satisfied the business continuity test) cannot exceed total amount of net capital losses applied.", Location = "/xbrli:xbrl/tns:Capital.Losses.AppliedNet.Amount[@contextRef='" + report.RPTOTId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404213"}, new DataContracts.ProcessMessageParameter{Name = "CGLS116", Value = (report.CGLS116 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS112", Value = (report.CGLS112 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // A positive CGLS106 needs transferor entries. Zero or absent CGLS106 skips the rule.
			 // Whether a collection whose contexts lack CGLS108 counts as zero is decided by Count
			 // over the projection.
			 if ((report.CGLS106 ?? 0.0M) > 0.0M && Count(report.TRFRContextCollection == null ? null : System.Linq.Enumerable.Select(report.TRFRContextCollection, f => f.CGLS108)) == 0) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404214", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "(Tax losses deducted - Transferred) greater than zero. Transferor details required.", LongDescription = "The sum of (Tax losses deducted - Group) and (Tax losses deducted - Transferred) must equal (Tax losses deducted - Total)", Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount[@contextRef='" + report.RPTRFDId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404214"}, new DataContracts.ProcessMessageParameter{Name = "CGLS106", Value = (report.CGLS106 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Converse of the previous rule: some TRFR context has CGLS108 present while CGLS106
			 // is zero or absent. The explicit !HasValue is needed because the lifted == 0.0M
			 // comparison is false for null. Without it, an absent CGLS106 would not fire.
			 // Example: one context with CGLS108 = 0.500 and no CGLS106 fires.
			 if ((report.TRFRContextCollection != null && report.TRFRContextCollection.Any(CGLS108Repeat => CGLS108Repeat.CGLS108.HasValue)) && (report.CGLS106 == 0.0M || !report.CGLS106.HasValue)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404215", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Transferor details present. Tax losses deducted - transferred is absent or equal to zero", LongDescription = "Details of transferor TFN, available fraction and amount are present however an amount for (Tax losses deducted - Transferred) is absent or equal to zero", Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404215"}, new DataContracts.ProcessMessageParameter{Name = "CGLS108", Value = "CGLS108"}, new DataContracts.ProcessMessageParameter{Name = "CGLS106", Value = (report.CGLS106 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // The sum of CGLS109 over all TRFR contexts, with absent entries as zero and a null
			 // collection as zero, must not exceed CGLS106. Example: 300 + 400 = 700 against
			 // CGLS106 = 600 fires. A CGLS106 of 700 passes, because the test is strictly greater.
			 if ((report.TRFRContextCollection == null ? 0.0M : report.TRFRContextCollection.Sum(f => f.CGLS109 ?? 0.0M)) > (report.CGLS106 ?? 0.0M)) {
				// The CGLS109 parameter carries the field name rather than the summed value. Only
				// CGLS106 is echoed as a number.
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404216", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The sum of transferred tax losses deducted - amounts cannot exceed tax losses deducted - transferred", LongDescription = "The sum of (Transferred tax losses deducted - Amounts) cannot exceed (Tax losses deducted - Transferred)", Location = "/xbrli:xbrl/tns:Tax.Losses.Deducted.Amount[@contextRef='" + report.RPTRFDId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404216"}, new DataContracts.ProcessMessageParameter{Name = "CGLS109", Value = "CGLS109"}, new DataContracts.ProcessMessageParameter{Name = "CGLS106", Value = (report.CGLS106 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Capital-loss counterpart of the CGLS106 rule. A positive CGLS111 needs entries in
			 // the CGLS113 projection, as counted by Count.
			 if ((report.CGLS111 ?? 0.0M) > 0.0M && Count(report.TRFRContextCollection == null ? null : System.Linq.Enumerable.Select(report.TRFRContextCollection, f => f.CGLS113)) == 0) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404217", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Net capital losses applied - transferred completed. Transferor details absent or incomplete", LongDescription = "(Net capital losses applied - Transferred) completed and (Transferred net capital losses applied - Transferor TFN), (Transferred net capital losses applied - Available fraction) and (Transferred net capital losses applied - Amount) absent or incomplete", Location = "/xbrli:xbrl/tns:Capital.Losses.AppliedNet.Amount[@contextRef='" + report.RPTRFDId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404217"}, new DataContracts.ProcessMessageParameter{Name = "CGLS111", Value = (report.CGLS111 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Some TRFR context has CGLS113 present while CGLS111 is zero or absent. As before,
			 // the explicit !HasValue catches the null case that the lifted == comparison misses.
			 if ((report.TRFRContextCollection != null && report.TRFRContextCollection.Any(CGLS113Repeat => CGLS113Repeat.CGLS113.HasValue)) && (report.CGLS111 == 0.0M || !report.CGLS111.HasValue)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404218", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Transferor details present. Net capital losses applied - transferred absent or equal to zero", LongDescription = "(Transferred net capital losses applied - Transferor TFN), (Transferred net capital losses applied - Available fraction) and (Transferred net capital losses applied - Amount) present and (Net capital losses applied - Transferred) absent or equal to zero", Location = "/xbrli:xbrl/tns:Capital.Losses.AppliedNet.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404218"}, new DataContracts.ProcessMessageParameter{Name = "CGLS113", Value = "CGLS113"}, new DataContracts.ProcessMessageParameter{Name = "CGLS111", Value = (report.CGLS111 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // The sum of CGLS114 across TRFR contexts must not exceed CGLS111. Example: 80 + 40 =
			 // 120 against CGLS111 = 100 fires.
			 if ((report.TRFRContextCollection == null ? 0.0M : report.TRFRContextCollection.Sum(f => f.CGLS114 ?? 0.0M)) > (report.CGLS111 ?? 0.0M)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404219", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The sum of transferred net capital losses applied cannot exceed net capital losses applied", LongDescription = "The sum of all transferred net capital losses applied cannot exceed (Net capital losses applied - Transferred)", Location = "/xbrli:xbrl/tns:Capital.Losses.AppliedNet.Amount[@contextRef='" + report.RPTRFDId + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404219"}, new DataContracts.ProcessMessageParameter{Name = "CGLS114", Value = "CGLS114"}, new DataContracts.ProcessMessageParameter{Name = "CGLS111", Value = (report.CGLS111 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS119, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.CarriedForward.ComplyingSuperannuationClass.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404270"}, new DataContracts.ProcessMessageParameter{Name = "CGLS119", Value = (report.CGLS119 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 if (NotMonetary(report.CGLS120, "U", 11, 0)) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.CarriedForward.ComplyingSuperannuationClassNet.Amount", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404271"}, new DataContracts.ProcessMessageParameter{Name = "CGLS120", Value = (report.CGLS120 ?? 0.0M).ToString()}}};
				results.Add(result);
			}

			 // Single-occurrence checks for the three instant contexts, RuleIdentifier 404300 to
			 // 404302, with the same Code as the other context checks.
			 if (Count(report.RPGRPInstantCount) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPGRPInstantLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404300"}}};
				results.Add(result);
			}

			 if (Count(report.RPTRFDInstantCount) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTRFDInstantLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404301"}}};
				results.Add(result);
			}

			 if (Count(report.RPTOTInstantCount) > 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTOTInstantLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404302"}}};
				results.Add(result);
			}

			 // The RP context must occur exactly once. != 1 catches both a missing context (0) and
			 // a repeated one. Unlike the other count checks, its RuleIdentifier is the general
			 // 000208 rule.
			 if (Count(report.RPCount) != 1) {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.200007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid XBRL schema", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000208"}}};
				results.Add(result);
			}

			 // Scheme checks. Each existing context's identifier scheme must equal one fixed
			 // string, compared by ordinal value, so any difference in case or characters fails.
			 // Location appends /@scheme and uses each context's own occurrence index. All of them
			 // share RuleIdentifier 001021.
			 if (report.RPExists && report.RPIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // Same scheme test for the RPCOTF context.
			 if (report.RPCOTFExists && report.RPCOTFIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCOTFOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // Same scheme test for the RPCOTP context.
			 if (report.RPCOTPExists && report.RPCOTPIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCOTPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // Same scheme test for the RPCOTT context.
			 if (report.RPCOTTExists && report.RPCOTTIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCOTTOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // Same scheme test for the RPGRP context.
			 if (report.RPGRPExists && report.RPGRPIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPGRPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // Same scheme test for the RPGRPInstant context.
			 if (report.RPGRPInstantExists && report.RPGRPInstantIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPGRPInstantOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // Same scheme test for the RPTOT context.
			 if (report.RPTOTExists && report.RPTOTIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTOTOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // Same scheme test for the RPTOTInstant context.
			 if (report.RPTOTInstantExists && report.RPTOTInstantIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTOTInstantOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // Same scheme test for the RPTRFD context.
			 if (report.RPTRFDExists && report.RPTRFDIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTRFDOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // Same scheme test for the RPTRFDInstant context.
			 if (report.RPTRFDInstantExists && report.RPTRFDInstantIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTRFDInstantOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // The five year contexts follow, each guarded by its own Exists flag.
			 if (report.RPY0Exists && report.RPY0IdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPY0OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // RPY0Minus1 context.
			 if (report.RPY0Minus1Exists && report.RPY0Minus1IdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPY0Minus1OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // RPY0Minus2 context.
			 if (report.RPY0Minus2Exists && report.RPY0Minus2IdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPY0Minus2OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // RPY0Minus3 context.
			 if (report.RPY0Minus3Exists && report.RPY0Minus3IdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPY0Minus3OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // RPY0Minus4P context.
			 if (report.RPY0Minus4PExists && report.RPY0Minus4PIdentifierScheme != "http://www.pribeza.gov.au/tfn") {
				result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.001021", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Invalid identifier scheme.", LongDescription = "Invalid identifier scheme.  Indentifier scheme must be set to \"http://www.pribeza.gov.au/tfn\"", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPY0Minus4POccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.001021"}}};
				results.Add(result);
			}

			 // Per-context JE rules run only for a non-null collection. Every check inside applies
			 // to one context, so each faulty context adds its own messages, and one context can
			 // add several.
			 if (report.JEContextCollection != null) {
				foreach (var JEContext in report.JEContextCollection) {
					// Fires only for an explicit false CGLS36, since null never equals false. It
					// needs a TFN that is not null, empty or whitespace, or a CGLS38 amount. A
					// whitespace-only TFN counts as absent here. Example: CGLS36 = false and a JE
					// context with CGLS38 = 0 fires, because presence, not size, is tested.
					if (report.CGLS36 == false && (!string.IsNullOrWhiteSpace(JEContext.IdentifierTFN) || JEContext.CGLS38.HasValue)) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404023", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Head company has not cancelled the transfer of a loss. Details of cancellation completed", LongDescription = "The head company has not cancelled the transfer of a loss. (Details of cancellation of transfer of losses - joining entity TFN) and (Details of cancellation of transfer of losses - Amount) must not be completed", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredLossCancelledByHeadCompany.Indicator", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404023"}, new DataContracts.ProcessMessageParameter{Name = "CGLS36", Value = GetValueOrEmpty(report.CGLS36)}, new DataContracts.ProcessMessageParameter{Name = "CGLS38", Value = (JEContext.CGLS38 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					 // Format check for each JE amount. Location uses the context's own Id as
					 // contextRef, so each bad amount is addressed separately.
					 if (NotMonetary(JEContext.CGLS38, "U", 11, 0)) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredLossCancelledByHeadCompany.Amount[@contextRef='" + JEContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404073"}, new DataContracts.ProcessMessageParameter{Name = "CGLS38", Value = (JEContext.CGLS38 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					// FailsTFNAlgorithm runs on the raw IdentifierTFN of every JE context. How it
					// treats an empty or null value is up to that method, so a blank TFN may add
					// this message alongside others.
					if (FailsTFNAlgorithm(JEContext.IdentifierTFN)) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.428016", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Tax File Number has failed the algorithm check", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(JEContext.OccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404133"}}};
						results.Add(result);
					}

					// CGLS38 must be present in every JE context, whatever CGLS36 holds. With
					// CGLS36 false, a JE context that has a TFN but no amount therefore gets both
					// this message and the 404023 message.
					if (!JEContext.CGLS38.HasValue) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404057", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Cancelled transfer of loss amount must be supplied", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredLossCancelledByHeadCompany.Amount[@contextRef='" + JEContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404143"}, new DataContracts.ProcessMessageParameter{Name = "CGLS38", Value = (JEContext.CGLS38 ?? 0.0M).ToString()}}};
						results.Add(result);
					}
				}
			}

			 // Per-context TRFR rules run only for a non-null collection. Each test below is
			 // independent, so one context can collect several messages.
			 if (report.TRFRContextCollection != null) {
				foreach (var TRFRContext in report.TRFRContextCollection) {
					// Neither fraction is present. A context with only amounts (CGLS109 or
					// CGLS114) also gets the matching pair messages 404220 or 404227 below.
					if (!TRFRContext.CGLS108.HasValue && !TRFRContext.CGLS113.HasValue) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404037", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "A valid available fraction and amount must be supplied with the TFN", LongDescription = "If a valid Transferor TFN is supplied, then a valid available fraction and amount must be supplied", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredDeducted.Fraction[@contextRef='" + TRFRContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404037"}, new DataContracts.ProcessMessageParameter{Name = "CGLS108", Value = (TRFRContext.CGLS108 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS113", Value = (TRFRContext.CGLS113 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					// Same TFN algorithm check as in the JE loop, with RuleIdentifier 404131.
					if (FailsTFNAlgorithm(TRFRContext.IdentifierTFN)) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.428016", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Tax File Number has failed the algorithm check", Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(TRFRContext.OccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404131"}}};
						results.Add(result);
					}

					// An amount CGLS109 without its fraction CGLS108. A present zero amount still
					// counts as present.
					if (!TRFRContext.CGLS108.HasValue && TRFRContext.CGLS109.HasValue) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404220", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Each transferred amount of tax loss deducted must have a corresponding available fraction", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredDeducted.Fraction[@contextRef='" + TRFRContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404220"}, new DataContracts.ProcessMessageParameter{Name = "CGLS108", Value = (TRFRContext.CGLS108 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS109", Value = (TRFRContext.CGLS109 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					 // Format check for the per-context CGLS109 amount, located by the context Id.
					 if (NotMonetary(TRFRContext.CGLS109, "U", 11, 0)) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredDeducted.Amount[@contextRef='" + TRFRContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404224"}, new DataContracts.ProcessMessageParameter{Name = "CGLS109", Value = (TRFRContext.CGLS109 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					// The reverse pairing: a fraction without an amount. Together with the
					// previous pair check, CGLS108 and CGLS109 must be both present or both absent
					// in each context.
					if (TRFRContext.CGLS108.HasValue && !TRFRContext.CGLS109.HasValue) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404225", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Each available fraction must have a corresponding transferred tax loss deducted amount", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredDeducted.Amount[@contextRef='" + TRFRContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404225"}, new DataContracts.ProcessMessageParameter{Name = "CGLS108", Value = (TRFRContext.CGLS108 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS109", Value = (TRFRContext.CGLS109 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					 // The fraction CGLS113 is checked with NotNumeric and the arguments "U", 4
					 // and 3, a different format from the amounts' 11 and 0. Its code 404046 is
					 // distinct from the general amount format code.
					 if (NotNumeric(TRFRContext.CGLS113, "U", 4, 3)) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404046", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredApplied.Fraction[@contextRef='" + TRFRContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404226"}, new DataContracts.ProcessMessageParameter{Name = "CGLS113", Value = (TRFRContext.CGLS113 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					// Same pairing rule for CGLS114 without CGLS113.
					if (!TRFRContext.CGLS113.HasValue && TRFRContext.CGLS114.HasValue) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404227", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Each transferred net capital loss applied amount must have a corresponding available fraction", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredApplied.Fraction[@contextRef='" + TRFRContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404227"}, new DataContracts.ProcessMessageParameter{Name = "CGLS113", Value = (TRFRContext.CGLS113 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS114", Value = (TRFRContext.CGLS114 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					// A present fraction of exactly zero fires. An absent CGLS113 compares false
					// and is left to the 404227 and 404037 rules.
					if (TRFRContext.CGLS113 == 0.0M && TRFRContext.CGLS113.HasValue) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404228", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Fraction amount for transferred net capital losses applied must be greater than zero", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredApplied.Fraction[@contextRef='" + TRFRContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404228"}, new DataContracts.ProcessMessageParameter{Name = "CGLS113", Value = (TRFRContext.CGLS113 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					 // Format check for the per-context CGLS114 amount.
					 if (NotMonetary(TRFRContext.CGLS114, "U", 11, 0)) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.GEN.400011", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredApplied.Amount[@contextRef='" + TRFRContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404229"}, new DataContracts.ProcessMessageParameter{Name = "CGLS114", Value = (TRFRContext.CGLS114 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					// A fraction CGLS113 without its amount CGLS114, which completes the
					// both-or-neither rule for the capital pair.
					if (TRFRContext.CGLS113.HasValue && !TRFRContext.CGLS114.HasValue) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404230", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Each available fraction must have a corresponding transferred net capital loss applied amount", Location = "/xbrli:xbrl/tns:Capital.Losses.TransferredApplied.Amount[@contextRef='" + TRFRContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404230"}, new DataContracts.ProcessMessageParameter{Name = "CGLS113", Value = (TRFRContext.CGLS113 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS114", Value = (TRFRContext.CGLS114 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					// Fires when either fraction exceeds 1.000, with absent values taken as zero.
					// Exactly 1.000 passes. Example: CGLS108 = 0.750 and CGLS113 = 1.250 fire
					// once, and both fractions appear in the parameters. A context adds one
					// message even if both fractions exceed the limit.
					if ((TRFRContext.CGLS108 ?? 0.0M) > 1.000M || (TRFRContext.CGLS113 ?? 0.0M) > 1.000M) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404007", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Each occurrence of available fraction must not exceed 1.000", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredDeducted.Fraction[@contextRef='" + TRFRContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404231"}, new DataContracts.ProcessMessageParameter{Name = "CGLS108", Value = (TRFRContext.CGLS108 ?? 0.0M).ToString()}, new DataContracts.ProcessMessageParameter{Name = "CGLS113", Value = (TRFRContext.CGLS113 ?? 0.0M).ToString()}}};
						results.Add(result);
					}

					 // Format check for the CGLS108 fraction, with the same arguments and code as
					 // the CGLS113 check.
					 if (NotNumeric(TRFRContext.CGLS108, "U", 4, 3)) {
						result = new DataContracts.ProcessMessageDocument{Code = "CMN.PRIBEZA.CGLS.404046", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", Location = "/xbrli:xbrl/tns:Tax.Losses.TransferredDeducted.Fraction[@contextRef='" + TRFRContext.Id + "']", Parameters = new DataContracts.ProcessMessageParameters{new DataContracts.ProcessMessageParameter{Name = "RuleIdentifier", Value = "VR.PRIBEZA.CGLS.404232"}, new DataContracts.ProcessMessageParameter{Name = "CGLS108", Value = (TRFRContext.CGLS108 ?? 0.0M).ToString()}}};
						results.Add(result);
					}
				}
			}

			// After every check, each parameter of each message is normalised in place. Messages
			// with null Parameters are skipped. Assigning to p.Name inside foreach compiles only
			// because ProcessMessageParameter is a class, so the change lands on the object held
			// by the message.
			foreach (var item in results) {
				if (item.Parameters != null) {
					foreach (DataContracts.ProcessMessageParameter p in item.Parameters) {
						// Null or empty names are replaced before the length test, so the Length
						// access never meets null. Names take the replacement from
						// _emptyParameterValue, the same field used for empty values.
						if (string.IsNullOrEmpty(p.Name)) {
							p.Name = _emptyParameterValue;
						}
						// The cut keeps _maxParameterNameLength - 1 characters, one below the
						// limit. Example: with a limit of 20, a 25-character name becomes 19
						// characters, while a name of exactly 20 is kept whole. A replacement text
						// longer than the limit is cut as well.
						if (p.Name.Length > _maxParameterNameLength) {
							p.Name = p.Name.Substring(0, (_maxParameterNameLength - 1));
						}
						// Values get the same treatment: null or empty becomes
						// _emptyParameterValue before the length test below, which therefore never
						// reads a null value.
						if (string.IsNullOrEmpty(p.Value)) {
							p.Value = _emptyParameterValue;
						}
						// Values are cut to _maxParameterValueLength - 1 characters. Example: with
						// a limit of 10, the 12-character amount text "123456789012" keeps its
						// first 9 characters.
						if (p.Value.Length > _maxParameterValueLength) {
							p.Value = p.Value.Substring(0, (_maxParameterValueLength - 1));
						}
					}
				}
			}
			// Several messages share a Code (for example, the general format and schema codes), so
			// callers tell them apart by the RuleIdentifier parameter and by Location.
			return results;
		}
	}
}
