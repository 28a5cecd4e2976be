using System;
using DataContracts;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace Pribeza.EN.IntegrationServices.CodeGenerationINCDTLS
{
	public partial class INCDTLS2020Validator
	{
		/// <summary>
		/// Warns once per income entry whose ETP code (INCDTLS138) is "N". Its totals are summed
		/// over every "N" entry that shares its INCDTLS308 value, or its INCDTLS307 value. So
		/// several entries in one group can each raise their own warning.
		/// </summary>
		protected void VRATOINCDTLSW00311(List<ProcessMessageDocument> response, INCDTLS2020 report)
		{
			if (report.Rp_IncomeCollection != null)
			if (report.Rp_IncomeCollection.Any(tuple=> tuple.Rp_Income_OrganisationNameDetails_EmploymentTerminationPaymentCollectionExists))
			{
                // The outer entry is the one being tested and reported on. The inner loop rebuilds
                // its two groups from the whole collection, so the cost grows with the square of
                // the entry count.
                foreach(var ocCheckRepeatsForW00311 in report.Rp_IncomeCollection)
				{
                    var pensionListINCDTLS307 = new List<INCDTLS2020.Rp_Income>();
                    var pensionListINCDTLS308 = new List<INCDTLS2020.Rp_Income>();
                    foreach(var tuple_INCDTLS2020_Rp_Income_INCDTLS307_Repeat in report.Rp_IncomeCollection)
                    {
                        // Only "N" entries go into a group, even when the outer entry is not "N".
                        // This keeps entries with other codes out of the totals.
                        if (tuple_INCDTLS2020_Rp_Income_INCDTLS307_Repeat.INCDTLS138 == "N")
                        {
                            // A null INCDTLS307 never groups. Without the null test, two entries
                            // that both lack the value would compare equal and be pooled.
                            if (tuple_INCDTLS2020_Rp_Income_INCDTLS307_Repeat.INCDTLS307 != null && tuple_INCDTLS2020_Rp_Income_INCDTLS307_Repeat.INCDTLS307 == ocCheckRepeatsForW00311.INCDTLS307)
                            pensionListINCDTLS307.Add(tuple_INCDTLS2020_Rp_Income_INCDTLS307_Repeat);

                            if (tuple_INCDTLS2020_Rp_Income_INCDTLS307_Repeat.INCDTLS308 != null && tuple_INCDTLS2020_Rp_Income_INCDTLS307_Repeat.INCDTLS308 == ocCheckRepeatsForW00311.INCDTLS308)
                            pensionListINCDTLS308.Add(tuple_INCDTLS2020_Rp_Income_INCDTLS307_Repeat);
                        }
                    }

                    // Missing amounts count as zero, so an entry with no INCDTLS140 adds nothing
                    // to its group's total.
                    var totalwithholdingamountINCDTLS140 = pensionListINCDTLS308.Count > 0 ? pensionListINCDTLS308.Sum(t=> t.INCDTLS140 ?? 0): 0;
                    var totaltaxfree2020INCDTLS139 = pensionListINCDTLS308.Count > 0 ? pensionListINCDTLS308.Sum(t=> t.INCDTLS139 ?? 0): 0;
                    var totalwithholdingamountINCDTLS140p = pensionListINCDTLS307.Count > 0 ? pensionListINCDTLS307.Sum(t=> t.INCDTLS140 ?? 0): 0;
                    var totaltaxfree2020INCDTLS139p = pensionListINCDTLS307.Count > 0 ? pensionListINCDTLS307.Sum(t=> t.INCDTLS139 ?? 0): 0;

                    // Per the long description, 210000 is the low cap and 0.32 is 30% plus 2%.
                    // Example: a group totalling 250000 needs at least 80000 (250000 × 0.32) in
                    // INCDTLS139, or the warning is raised. A total of exactly 210000 never warns.
                    // Either grouping alone can trigger the warning.
                    if (ocCheckRepeatsForW00311.INCDTLS138 == "N" && (ocCheckRepeatsForW00311.INCDTLS308 != null && totalwithholdingamountINCDTLS140 > EtpCapForLifeDeathBenefitThreshold && totaltaxfree2020INCDTLS139 < totalwithholdingamountINCDTLS140 * EtpTaxableComponent || ocCheckRepeatsForW00311.INCDTLS307 != null && totalwithholdingamountINCDTLS140p > EtpCapForLifeDeathBenefitThreshold && totaltaxfree2020INCDTLS139p < totalwithholdingamountINCDTLS140p * EtpTaxableComponent))
					{
                        ProcessMessageDocument vr = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.INCDTLS.W00311",
                            Severity = ProcessMessageSeverity.Warning,
                            Description = "Check the ETP tax withheld amount and ETP code provided",
                            LongDescription = "Where the total ETP payments for Death benefit ETP paid to a non-dependant of the deceased, from the same payer ABN, is greater than $210,000 (low CAP rate), and total tax withheld from ETP payments for Death benefit ETP paid to a non-dependant of the deceased from the same payer ABN is less than ETP taxable component * 32% (30% is ETP rate 2 + 2% Medicare), check ETP Tax withheld amount",
							Location= "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income" + OccurrenceIndex(ocCheckRepeatsForW00311.OccurrenceIndex) + "/tns:OrganisationNameDetails/tns:EmploymentTerminationPayment/tns:TaxPayAsYouGoWithholdingCreditTaxWithheldEmploymentTerminationPaymentA",
							Parameters = new ProcessMessageParameters{
							new ProcessMessageParameter{Name="RuleIdentifier",Value="VR.PRIBEZA.INCDTLS.W00311"}}
                        };

                        // The parameters report the outer entry's own values, not the group totals
                        // that triggered the warning. A missing amount is shown as 0.
                        vr.Parameters.Add( new ProcessMessageParameter { Name = "INCDTLS139", Value = ocCheckRepeatsForW00311.INCDTLS139.GetValueOrDefault().ToString()});
                        vr.Parameters.Add( new ProcessMessageParameter { Name = "INCDTLS140", Value = ocCheckRepeatsForW00311.INCDTLS140.GetValueOrDefault().ToString()});
                        vr.Parameters.Add( new ProcessMessageParameter { Name = "INCDTLS138", Value = ocCheckRepeatsForW00311.INCDTLS138});
                        vr.Parameters.Add( new ProcessMessageParameter { Name = "INCDTLS307", Value = ocCheckRepeatsForW00311.INCDTLS307});
                        vr.Parameters.Add( new ProcessMessageParameter { Name = "INCDTLS308", Value = ocCheckRepeatsForW00311.INCDTLS308});

                        response.Add(vr);
					}
				}
			}
		}
		/// <summary>
		/// The duplicate check runs within each income entry's lump-sum-arrears list, not across
		/// entries. Null payment type codes are ignored, and only one error is raised however many
		/// entries repeat a code.
		/// </summary>
		protected void VRATOINCDTLS000278(List<ProcessMessageDocument> response, INCDTLS2020 reportIn)
		{
			if (reportIn.Rp_IncomeCollection != null)
			if (reportIn.Rp_IncomeCollection.Any(tuple=> HasDuplicateValues(tuple.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection == null ? null : tuple.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection.Select(t=> t.INCDTLS151).Cast<object>().ToArray())))
			{
				ProcessMessageDocument vr = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.INCDTLS.000278",
					Severity = ProcessMessageSeverity.Error,
					Description = "The Lump sum in arrears payment type code within the Salary or wages payment summary instance must not be duplicated",
					Location= "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:SalaryOrWages/tns:LumpSumArrearsCollection/tns:LumpSumArrears/tns:PaymentTypeC",
					Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name="RuleIdentifier",Value="VR.PRIBEZA.INCDTLS.000278"}}
				};
				response.Add(vr);
			}
		}
		protected void VRATOINCDTLS000364(List<ProcessMessageDocument> response, INCDTLS2020 reportIn)
		{
			// A missing or zero INCDTLS213 never counts. Only a positive amount on an entry with
			// no arrears payment instances sets this flag.
			var exists = (reportIn.Rp_ForeignPensionsOrAnnuitiesCollection != null && reportIn.Rp_ForeignPensionsOrAnnuitiesCollection.Any(tuple=> (tuple.INCDTLS213 ?? 0) > 0 && tuple.Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollectionCount == 0));
			if (exists)
			{
				var Count_INCDTLS150 = GetCountOfAllINCDTLS150Tuples(reportIn);
				var CountOccurrence_INCDTLS160_Count_INCDTLS522 = GetCountOfAllINCDTLS160TuplesContainingINCDTLS522Tuples(reportIn);
				var CountOccurrence_INCDTLS108_Count_INCDTLS525 = GetCountOfAllINCDTLS108TuplesContainingINCDTLS525Tuples(reportIn);
				var CountOccurrence_INCDTLS185_Count_INCDTLS528 = GetCountOfAllINCDTLS185TuplesContainingINCDTLS528Tuples(reportIn);
				var CountOccurrence_INCDTLS207_Count_INCDTLS531 = GetCountOfAllINCDTLS207TuplesContainingINCDTLS531Tuples(reportIn);
				// The error is raised only while the combined count of these tuples stays below
				// 15. Once 15 or more exist, a missing arrears payment instance is not reported.
				if (Count_INCDTLS150 + CountOccurrence_INCDTLS160_Count_INCDTLS522 + CountOccurrence_INCDTLS108_Count_INCDTLS525 + CountOccurrence_INCDTLS185_Count_INCDTLS528 + CountOccurrence_INCDTLS207_Count_INCDTLS531 < 15)
				{
					var vr = new ProcessMessageDocument();
					vr = new ProcessMessageDocument
					{
						Code = "CMN.PRIBEZA.INCDTLS.000364",
						Severity = ProcessMessageSeverity.Error,
						Description = "Foreign pensions or annuities lump sum in arrears payment details must be provided",
						LongDescription = "Where a positive Foreign pension or annuity lump sum in arrears amount is present for a Foreign pensions or annuities, at least one Foreign pensions or annuities lump sum in arrears payment instance must be provided",
						Location= "/tns:INCDTLS/tns:Rp/tns:ForeignPensionsOrAnnuitiesCollection/tns:ForeignPensionsOrAnnuities/tns:FPALumpSumArrearsPaymentCollection/tns:FPALumpSumArrearsPayment",
						Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name="RuleIdentifier",Value="VR.PRIBEZA.INCDTLS.000364"}}
					};
					// The parameter names spell out the rule's expression, so the reported values
					// line up with each term of the condition.
					vr.Parameters.Add( new ProcessMessageParameter{Name="(^INCDTLS207 <> NULL AND ^INCDTLS213 > 0 AND Count(^INCDTLS531) = 0)", Value=exists.ToString()});
					vr.Parameters.Add( new ProcessMessageParameter{Name="Count(^INCDTLS150)", Value=Count_INCDTLS150.ToString()});
					vr.Parameters.Add( new ProcessMessageParameter{Name="CountOccurrence(^INCDTLS160, Count(^INCDTLS522) > 0)", Value=CountOccurrence_INCDTLS160_Count_INCDTLS522.ToString()});
					vr.Parameters.Add( new ProcessMessageParameter{Name="CountOccurrence(^INCDTLS108, Count(^INCDTLS525) > 0)", Value=CountOccurrence_INCDTLS108_Count_INCDTLS525.ToString()});
					vr.Parameters.Add( new ProcessMessageParameter{Name="CountOccurrence(^INCDTLS185, Count(^INCDTLS528) > 0)", Value=CountOccurrence_INCDTLS185_Count_INCDTLS528.ToString()});
					vr.Parameters.Add( new ProcessMessageParameter{Name="CountOccurrence(^INCDTLS207, Count(^INCDTLS531) > 0)", Value=CountOccurrence_INCDTLS207_Count_INCDTLS531.ToString()});
					response.Add(vr);
				}
			}
		}
		protected void VRATOINCDTLS000412(List<ProcessMessageDocument> response, INCDTLS2020 report)
		{
			// Only an amount of exactly zero fails. A null INCDTLS140 does not match, so an absent
			// component passes this rule.
			if(report.Rp_IncomeCollection != null && report.Rp_IncomeCollection.Any(INCDTLS140Repeat => (INCDTLS140Repeat.INCDTLS140 == 0)))
			{
				ProcessMessageDocument vr = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.INCDTLS.000412",
					Severity = ProcessMessageSeverity.Error,
					Description = "A positive ETP taxable component amount must be provided",
					LongDescription = "A positive ETP taxable component amount must be provided. When the Employment Termination Payment (ETP) only includes an ETP tax free component, it must not to be included in the lodgment.",
					Location= "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:EmploymentTerminationPayment/tns:TaxableA",
					Parameters = new ProcessMessageParameters{ new ProcessMessageParameter{Name="RuleIdentifier",Value="VR.PRIBEZA.INCDTLS.000412"}}
				};
				vr.Parameters.Add( new ProcessMessageParameter{Name="INCDTLS140", Value="INCDTLS140"});
				response.Add(vr);
			}
		}
		/// <summary>
		/// These limits and the placeholder for empty values are only stored here. The default
		/// maximum name length is 20.
		/// </summary>
		public INCDTLS2020Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
		{
			_maxParameterNameLength = maxParameterNameLength;
			_maxParameterValueLength = maxParameterValueLength;
			_emptyParameterValue = emptyParameterValue;
		}

		private int _maxParameterNameLength;
		private int _maxParameterValueLength;
		private string _emptyParameterValue;

		/// <summary>
		/// Runs every rule of the class on the report, then brings each message parameter within
		/// the limits given to the constructor.
		/// </summary>
		public List<ProcessMessageDocument> ValidateReport(INCDTLS2020 report)
		{
			List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();
			ConsumedReport = report;

			VRATOINCDTLS000339(response, report);
			VRATOINCDTLS000341(response, report);
			VRATOINCDTLS000350(response, report);
			VRATOINCDTLS000352(response, report);
			VRATOINCDTLS000362(response, report);
			VRATOINCDTLS000363(response, report);
			VRATOINCDTLSW00311(response, report);
			VRATOINCDTLS000278(response, report);
			VRATOINCDTLS000364(response, report);
			VRATOINCDTLS000412(response, report);

			foreach (ProcessMessageDocument item in response)
			{
				if (item.Parameters != null)
				{
					foreach (ProcessMessageParameter p in item.Parameters)
					{
						if (string.IsNullOrEmpty(p.Name))
							p.Name = _emptyParameterValue;
						if (p.Name.Length > _maxParameterNameLength)
							p.Name = p.Name.Substring(0, (_maxParameterNameLength - 1));
						if (string.IsNullOrEmpty(p.Value))
							p.Value = _emptyParameterValue;
						if (p.Value.Length > _maxParameterValueLength)
							p.Value = p.Value.Substring(0, (_maxParameterValueLength - 1));
					}
				}
			}
			return response;
		}

		/// <summary>
		/// The number of lump-sum-in-arrears groups across the five sources of the report. A null
		/// collection at any level adds 0.
		/// </summary>
		static int GetTotalNumberOfLumpSumInArrears(INCDTLS2020 report)
		{
			int lumpSumInArrearsCountSalaryOrWages = 0;
			int lumpSumInArrearsCountForeignEmployment = 0;
			int lumpSumInArrearsCountForeignSuperannuationIncomeStream = 0;
			int lumpSumInArrearsCountForeignIncome = 0;
			int lumpSumInArrearsCountForeignPensionsOrAnnuities = 0;

			if (report.Rp_IncomeCollection != null)
			{
				foreach (INCDTLS2020.Rp_Income income in report.Rp_IncomeCollection)
				{
					if (income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection != null)
						lumpSumInArrearsCountSalaryOrWages += income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection.Count(lumpSumTuple => lumpSumTuple.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPaymentCollection != null);
				}
				lumpSumInArrearsCountForeignEmployment = report.Rp_IncomeCollection.Count(income => income.Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollection != null);
				lumpSumInArrearsCountForeignSuperannuationIncomeStream = report.Rp_IncomeCollection.Count(income => income.Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollection != null);
			}
			if (report.Rp_ForeignIncomeCollection != null)
				lumpSumInArrearsCountForeignIncome = report.Rp_ForeignIncomeCollection.Count(foreignIncome => foreignIncome.Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollection != null);
			if (report.Rp_ForeignPensionsOrAnnuitiesCollection != null)
				lumpSumInArrearsCountForeignPensionsOrAnnuities = report.Rp_ForeignPensionsOrAnnuitiesCollection.Count(foreignPA => foreignPA.Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollection != null);

			return lumpSumInArrearsCountSalaryOrWages + lumpSumInArrearsCountForeignEmployment + lumpSumInArrearsCountForeignSuperannuationIncomeStream + lumpSumInArrearsCountForeignIncome + lumpSumInArrearsCountForeignPensionsOrAnnuities;
		}

		/// <summary>
		/// The salary-or-wages lump-sum-arrears entries of every income block.
		/// </summary>
		static int GetCountOfAllINCDTLS150Tuples(INCDTLS2020 reportIn)
		{
			return reportIn.Rp_IncomeCollection == null ? 0 :
				reportIn.Rp_IncomeCollection.Sum(INCDTLS150Repeat => (INCDTLS150Repeat.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection == null ? 0 : INCDTLS150Repeat.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection.Count()));
		}

		/// <summary>
		/// The income blocks (not the payments) that hold a foreign employment arrears payment.
		/// </summary>
		static int GetCountOfAllINCDTLS160TuplesContainingINCDTLS522Tuples(INCDTLS2020 reportIn)
		{
			return reportIn.Rp_IncomeCollection == null ? 0 :
				reportIn.Rp_IncomeCollection.Count(INCDTLS160Repeat => Count(INCDTLS160Repeat.Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollectionCount) > 0);
		}

		static int GetCountOfAllINCDTLS108TuplesContainingINCDTLS525Tuples(INCDTLS2020 reportIn)
		{
			return reportIn.Rp_IncomeCollection == null ? 0 :
				reportIn.Rp_IncomeCollection.Count(INCDTLS108Repeat => Count(INCDTLS108Repeat.Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollectionCount) > 0);
		}

		static int GetCountOfAllINCDTLS185TuplesContainingINCDTLS528Tuples(INCDTLS2020 reportIn)
		{
			return reportIn.Rp_ForeignIncomeCollection == null ? 0 :
				reportIn.Rp_ForeignIncomeCollection.Count(INCDTLS185Repeat => Count(INCDTLS185Repeat.Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollectionCount) > 0);
		}

		static int GetCountOfAllINCDTLS207TuplesContainingINCDTLS531Tuples(INCDTLS2020 reportIn)
		{
			return reportIn.Rp_ForeignPensionsOrAnnuitiesCollection == null ? 0 :
				reportIn.Rp_ForeignPensionsOrAnnuitiesCollection.Count(INCDTLS207Repeat => Count(INCDTLS207Repeat.Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollectionCount) > 0);
		}

        /// <summary>
        /// Returns null only when both lists are null. Otherwise the result is de-duplicated,
        /// because Union itself removes repeats.
        /// </summary>
        static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            if (list1 == null && list2 == null)
                return null;
            else if (list1 == null)
                return list2.Distinct();
            else if (list2 == null)
                return list1.Distinct();
            return list1.Union(list2);
        }

        /// <summary>
        /// The integer is matched in its plain string form, with no separators. A null value never
        /// matches.
        /// </summary>
        static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue)
                return false;
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;
            return Regex.IsMatch(field, expression, options);
        }

        static int Count(int count)
        {
            return count;
        }

        /// <summary>
        /// Null elements are not counted, so a list of nulls counts as 0, the same as a null list.
        /// </summary>
        static int Count<T>(IEnumerable<T> values)
        {
            if (values != null)
                return values.Where(f => f != null).Count();
            return 0;
        }

        static int Count<T>(ICollection<T> values)
        {
            if (values != null)
                return values.Where(f => f != null).Count();
            return 0;
        }

        static bool exists(bool value)
        {
            return value;
        }

        /// <summary>
        /// A bool is lowercased to "true" or "false". Dates and decimals use the current culture's
        /// ToString.
        /// </summary>
        static string GetValueOrEmpty(bool? val) { if (!val.HasValue) return string.Empty; return val.ToString().ToLower(); }
        static string GetValueOrEmpty(DateTime? val) { if (!val.HasValue) return string.Empty; return val.ToString(); }
        /// <summary>
        /// Whitespace-only text is treated as empty.
        /// </summary>
        static string GetValueOrEmpty(string val) { if (string.IsNullOrWhiteSpace(val)) return string.Empty; return val; }
        static string GetValueOrEmpty(decimal? val) { if (!val.HasValue) return string.Empty; return val.ToString(); }
        static string GetValueOrEmpty(int? val) { if (!val.HasValue) return string.Empty; return val.ToString(); }

        /// <summary>
        /// Takes the text between the first occurrence of a and the last occurrence of b. If either
        /// is missing, or they overlap or touch, the result is "".
        /// </summary>
        public static string Between(string value, string a, string b)
        {
        int posA = value.IndexOf(a);
        int posB = value.LastIndexOf(b);
        if (posA == -1)
            return "";

        if (posB == -1)
            return "";
        int adjustedPosA = posA + a.Length;
        if (adjustedPosA >= posB)
            return "";
        return value.Substring(adjustedPosA, posB - adjustedPosA);
        }
        public static string Before(string value, string a)
        {
        int posA = value.IndexOf(a);
        if (posA == -1)
            return "";
        return value.Substring(0, posA);
        }

        /// <summary>
        /// Uses the last occurrence of a. Example: After("--07", "--") gives "07". If a is the
        /// final text, or is absent, the result is "".
        /// </summary>
        public static string After(string value, string a)
        {
        int posA = value.LastIndexOf(a);
        if (posA == -1)
            return "";
        int adjustedPosA = posA + a.Length;
        if (adjustedPosA >= value.Length)
            return "";
        return value.Substring(adjustedPosA);
        }

        /// <summary>
        /// Surrounding whitespace is not counted, so "  ab " has length 2.
        /// </summary>
        static int Length(object field)
        {
            if (field == null)
                return 0;
            
            return field.ToString().Trim().Length;
        }

        static bool NotSameValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
                return false;
            return NotSameValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// An empty array gives true, since its distinct count is 0, not 1. Nulls count as a value
        /// here.
        /// </summary>
        static bool NotSameValues(params object[] nodes)
        {
            if (nodes == null)
                return false;
            return nodes.Select(x=>x).Distinct().Count() != 1;
        }

        static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            if (nodes == null)
                return false;
            return HasDuplicateValues(nodes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Nulls are removed first, so several null entries never count as a duplicate of each
        /// other.
        /// </summary>
        static bool HasDuplicateValues(params object[] nodes)
        {
            if (nodes == null)
                return false;
            nodes = nodes.Where(x=>x != null).ToArray();
            return nodes.Select(x => x).Distinct().Count() != nodes.Count();
        }

        /// <summary>
        /// Returns the index of the first value already seen. If there is no repeat, it returns the
        /// total count, so a result equal to the length means "none".
        /// </summary>
        int DuplicateValueIndex(IEnumerable<object> values)
        {
            var index = 0;
            var set = new HashSet<object>();
            foreach(var value in values)
            {
                if (!set.Add(value))
                    return index;
                index++;
            }
            return index;
        }

        int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
        {
            var index = 0;
            var set = new HashSet<T?>();
            foreach(var value in values)
            {
                if (!set.Add(value))
                    return index;
                index++;
            }
            return index;
        }

        static bool IsDate(object value)
        {
            DateTime d;
            return value != null &&  DateTime.TryParse(value.ToString(), out d);
        }

        /// <summary>
        /// Text that cannot be parsed gives DateTime.MinValue, never null.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            var d = DateTime.MinValue;
            DateTime convertedDate;
            if (DateTime.TryParse(dateAsString, out convertedDate))
                d = convertedDate;
            return d;
        }

        /// <summary>
        /// A null date gives DateTime.MinValue.
        /// </summary>
        public DateTime Date(DateTime? datetime)
        {
            return datetime.GetValueOrDefault().Date;
        }

        /// <summary>
        /// A zero part counts as absent and makes the result null. The dashed prefixes match the
        /// form that After strips in the string overload.
        /// </summary>
        public DateTime? ConvertToDate(int day, int month, int year)
        {
            return ConvertToDate(day == 0 ? null : "---" + day.ToString(), month == 0 ? null : "--" + month.ToString(), year == 0 ? null : year.ToString());
        }

        public DateTime? ConvertToDate(string day, string month, string year)
        {
            if (year == null || month == null || day == null)
                return null;
            DateTime d;
            // Example: year "2020", month "--07", day "---01" build "2020-07-01". Input without
            // the dashes yields empty parts, so parsing fails and the result is null.
            return DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out d) ? d : null as DateTime?;
        }

        public DateTime? ConvertToDate(string day, string month, int year)
        {
            if (year == 0 || month == null || day == null)
                return null;
            DateTime d;
            return DateTime.TryParse(year.ToString() + "-" + After(month, "--") + "-" + After(day, "---"), out d) ? d : null as DateTime?;
        }

        static int Day(string dateAsString)
        {
            var day = 0;
            DateTime d;
            if (DateTime.TryParse(dateAsString, out d))
                day = d.Day;
            return day;
        }

        static int Day(DateTime? date)
        {
            if (!date.HasValue)
                return 0;
            return date.Value.Day;
        }

        /// <summary>
        /// An unparsable or null date gives the marker "NotAMonth" rather than null. The month name
        /// follows the current culture.
        /// </summary>
        static string Month(string dateAsString)
        {
            string month = null;
            DateTime d;
            if (DateTime.TryParse(dateAsString, out d))
                month = d.ToString("MMMM");
            else
                return "NotAMonth";
            return month;
        }

        static string Month(DateTime? date)
        {
            if (!date.HasValue)
                return "NotAMonth";
            return date.Value.ToString("MMMM");
        }

        static int MonthAsInt(string dateAsString)
        {
            var month = 0;
            DateTime d;
            if (DateTime.TryParse(dateAsString, out d))
                month = d.Month;
            return month;
        }

        static int MonthAsInt(DateTime? date)
        {
            if (!date.HasValue)
                return 0;
            return date.Value.Month;
        }

        static int Year(string dateAsString)
        {
            var year = 0;
            DateTime d;
            if (DateTime.TryParse(dateAsString, out d))
                year = d.Year;
            return year;
        }

        static int Year(DateTime? date)
        {
            if (!date.HasValue)
                return 0;
            return date.Value.Year;
        }

        /// <summary>
        /// Depends on the machine clock, so results change at the July boundary.
        /// </summary>
        static int CurrentFinancialYear()
        {
            return DateToFinancialYear(DateTime.Now, 7);
        }

        static int FinancialYear(string dateAsString)
        {
            return DateToFinancialYear(dateAsString, 7);
        }

        static int FinancialYear(DateTime? date)
        {
            return DateToFinancialYear(date, 7);
        }

        static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            var year = 0;
            DateTime d;
            if (DateTime.TryParse(dateAsString, out d))
                year = DateToFinancialYear(d, startingMonth);
            return year;
        }

        /// <summary>
        /// The financial year is named by the year it ends in. With startingMonth 7, 30 June 2020
        /// gives 2020 and 1 July 2020 gives 2021. A null date gives 0.
        /// </summary>
        static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            if (!date.HasValue)
                return 0;
            var year = date.Value.Year;
            var month = date.Value.Month;
            if (startingMonth > month)
                return year;
            else
                return year + 1; //otherwise the month is greater or equal to the starting month
        }

        static int FBTYear(string dateAsString)
        {
            var year = 0;
            DateTime d;
            if (DateTime.TryParse(dateAsString, out d))
                year = FBTYear(d);
            return year;
        }

        /// <summary>
        /// The year runs April to March. April 2019 gives 2020, and March 2020 also gives 2020.
        /// </summary>
        static int FBTYear(DateTime? date)
        {
            if (!date.HasValue)
                return 0;
            if (date.Value.Month > 3)
                return (date.Value.Year + 1);
            return date.Value.Year;
        }

        static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
        {
            if (dateTime.HasValue)
                return dateTime.Value.AddMonths(months);
            return null;
        }

        static bool IsNumeric(object value)
        {
            decimal result;
            return value != null && decimal.TryParse(value.ToString(), out result);
        }

        /// <summary>
        /// Fails when the value has more than digits minus decimals whole digits, or more than
        /// decimals fraction digits. Example: digits 13 and decimals 2 allow 11 whole digits and up
        /// to 2 decimals. "U" forbids a minus sign. A null value never fails.
        /// </summary>
        static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue)
                return false;
            var leftTotal = digits - decimals;
            string leading = sign == "U" ? "^" : "^-?";
            string trailing = decimals > 0 ? @"(\.\d{1," + decimals + @"})?$" : "$";
            // The format drops trailing zeros, so 12.50 is checked as 12.5.
            return !Regex.IsMatch(field.Value.ToString("0.#########################"), leading + @"\d{1," + leftTotal + @"}" + trailing);
        }

        static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            if (!field.HasValue)
                return false;
            var leftTotal = digits - decimals;
            string leading = sign == "U" ? "^" : "^-?";
            string trailing = decimals > 0 ? @"(\.\d{1," + decimals + @"})?$" : "$";
            return !Regex.IsMatch(field.Value.ToString("0.#########################"), leading + @"\d{1," + leftTotal + @"}" + trailing);
        }

        static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue)
                return false;
            string leading = sign == "U" ? "^" : "^-?";
            // The digits limit applies to the whole integer, since an integer has no fraction
            // part.
            return !Regex.IsMatch(field.Value.ToString(), leading + @"\d{1," + digits + @"}$");
        }

        static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (!field.HasValue)
                return false;
            string leading = sign == "U" ? "^" : "^-?";
            return !Regex.IsMatch(field.Value.ToString(), leading + @"\d{1," + digits + @"}$");
        }

        /// <summary>
        /// The bounds are inclusive. A field exactly range away from expression is still inside.
        /// </summary>
        static bool OutsideRange(decimal field, decimal expression, int range)
        {
            return field < (expression - range) || field > (expression + range);
        }

        /// <summary>
        /// Returns false when the USI is 14 characters long, its first 11 characters equal the ABN,
        /// and its last 3 are digits. It also returns false for the 9-character
        /// letters-digits-letters pattern. Any other value, or a null input, fails.
        /// </summary>
        static bool FailsUSIAlgorithm(string usi, string abn)
        {
            var pass = true;
            if (usi == null || abn == null)
                pass = false;
            else
            {
                usi = usi.Trim();
                abn = abn.Trim();
                if (usi.Length == 14)
                {
                    int number;
                    if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 3), out number))
                        pass = false;
                }
                else if (usi.Length == 9 && Regex.IsMatch(usi, @"^([a-zA-Z]{3}\d{4}[a-zA-Z]{2})$"))
                    pass = false;
            }
            return pass;
        }

        /// <summary>
        /// A null TAN does not fail. Any other value must be exactly 8 characters and numeric.
        /// </summary>
        static bool FailsTANAlgorithm(string tan)
        {
            if (tan == null)
                return false;
            tan = tan.Trim();

            decimal outNumber;
            if (!decimal.TryParse(tan, out outNumber) || tan.Any(c => c < '0' || c > '9'))
                return true;

            if (tan.Length != 8)
                return true;

            // Weighted checksum: each digit is multiplied by its weight (7, 9, 8, 4, 6, 3, 5, 1),
            // and the sum must divide by 11.
            return (7 * int.Parse(tan[0] + "") + 9 * int.Parse(tan[1] + "") + 8 * int.Parse(tan[2] + "") + 4 * int.Parse(tan[3] + "") + 6 * int.Parse(tan[4] + "") + 3 * int.Parse(tan[5] + "") + 5 * int.Parse(tan[6] + "") + int.Parse(tan[7] + "")) % 11 != 0;
        }
	}
}
