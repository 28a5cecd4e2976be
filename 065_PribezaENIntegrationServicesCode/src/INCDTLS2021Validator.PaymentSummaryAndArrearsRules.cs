using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationINCDTLS
{
    /// <summary>
    /// PRIBEZA extension of the INCDTLS validator business rules
    /// </summary>
    public partial class INCDTLS2021Validator
    {
        /// <summary>
        /// VR.PRIBEZA.INCDTLS.000308 maximum number of Employment termination payment summary instances for Australian ETP payments
        /// </summary>
        /// <param name="response">List of process message documents</param>
        /// <param name="report">The INCDTLS2021 report to validate</param>
        protected void VRATOINCDTLS000308(List<ProcessMessageDocument> response, INCDTLS2021 report)
        {
            //INCDTLS2021VALBusinessRules v5.0.0 INCDTLS5
            //count of INCDTLS002[){INCDTLS136 = ‘AUS’ v INCDTLS136 = ‘HM’} ^ INCDTLS Employment termination payment sub-payment summary provided)) ≤ 25 E INCDTLS002 – INCDTLS5
            #region INCDTLS2021VALBusinessRules

            if (report.Rp_IncomeCollection != null)
            {
                // A null INCDTLS136 is counted with the Australian and HM entries. Only entries
                // that have an ETP collection are counted.
                bool validationErrorDetected = (from t 
                        in report.Rp_IncomeCollection 
                        where t.Rp_Income_OrganisationNameDetails_EmploymentTerminationPaymentCollectionExists 
                          && (t.INCDTLS136 == null || _australianAndHmCountryCodesDictionary.ContainsKey(t.INCDTLS136)) 
                        select t).Count() > 25;

                // The limit is inclusive: 25 matching entries pass and 26 fail.
                if (validationErrorDetected)
                {
                    ProcessMessageDocument ps = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000308",
                        Severity = ProcessMessageSeverity.Error,
                        Description =
                            "The number of Employment termination payment (ETP) summary instances must not exceed 25 for Australian ETP payments",
                        Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:EmploymentTerminationPayment/tns:AddressDetailsCountryC"
                    };

                    // The RuleIdentifier parameter carries the VR code, while Code carries the
                    // matching CMN code.
                    ps.Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.INCDTLS.000308"
                        }
                    };

                    // At most one message is added per report, however far the count exceeds 25.
                    response.Add(ps);
                }
            }

            #endregion
        }

        /// <summary>
        /// VR.PRIBEZA.INCDTLS.000309 maximum number of Employment termination payment summary instances for Foreign ETP payments
        /// </summary>
        /// <param name="response">List of process message documents</param>
        /// <param name="report">The INCDTLS2021 report to validate</param>
        protected void VRATOINCDTLS000309(List<ProcessMessageDocument> response, INCDTLS2021 report)
        {
            //INCDTLS2021VALBusinessRules v5.0.0 INCDTLS6
            //count of (INCDTLS002[){INCDTLS136 is any OTHER country code v INCDTLS136 not provided)} ^ INCDTLS Employment termination payment sub-payment summary provided)) ≤ 25 E INCDTLS002 – INCDTLS6
            #region INCDTLS2021VALBusinessRules

            if (report.Rp_IncomeCollection != null)
            {
                // Only entries with a provided INCDTLS136 that is not in the Australian and HM set
                // are counted. Null codes fall under the Australian cap instead.
                bool validationErrorDetected = (from t 
                        in report.Rp_IncomeCollection 
                        where (t.INCDTLS136 != null && !_australianAndHmCountryCodesDictionary.ContainsKey(t.INCDTLS136)) 
                        select t).Count() > 25;

                // The limit is inclusive: 25 entries pass and the 26th triggers the error.
                if (validationErrorDetected)
                {
                    ProcessMessageDocument ps = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000309",
                        Severity = ProcessMessageSeverity.Error,
                        Description =
                            "The number of Employment termination payment (ETP) summary instances must not exceed 25 for Foreign ETP payments",
                        Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:EmploymentTerminationPayment/tns:AddressDetailsCountryC"
                    };

                    ps.Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.INCDTLS.000309"
                        }
                    };

                    // At most one message is added per report.
                    response.Add(ps);
                }
            }

            #endregion
        }

        /// <summary>
        /// VR.PRIBEZA.INCDTLS.000316 maximum number of salary or wages in arrears period details instances
        /// </summary>
        /// <param name="response">List of process message documents</param>
        /// <param name="reportIn">The INCDTLS2021 report to validate</param>
        protected void VRATOINCDTLS000316(List<ProcessMessageDocument> response, INCDTLS2021 reportIn)
        {
            //INCDTLS2021VALBusinessRules v5.0.0 INCDTLS XX
            //((count of (INCDTLS002 [){Count(^ INCDTLS150) > 0)} ^ INCDTLS Salary or wage lump sum in arrears provided)) + 
            //count of (INCDTLS002 [){Count(^ INCDTLS522) > 0)} ^ INCDTLS Foreign employment income lump sum in arrears sub-payment summary provided)) +
            //count of (INCDTLS002 [){Count(^ INCDTLS525) > 0)} ^ INCDTLS Australian SIS lump sum in arrears sub-payment summary provided)) +
            //count of (INCDTLS002 [){Count(^ INCDTLS528) > 0)} ^ INCDTLS FEI NPS lump sum in arrears provided)) +
            //count of (INCDTLS002 [){Count(^ INCDTLS531) > 0)} ^ INCDTLS Foreign pension or annuity lump sum in arrears sub-payment summary provided)) ≤ 15 E INCDTLS002 – INCDTLS XX
            #region INCDTLS2021VALBusinessRules

            var count = 0;
            var countLumpSumIncomePayments = 0;
            var countOfForeignIncomePayments = 0;
            var countSuperannuationPayments = 0;
            var countForeignIncomePayments = 0;
            var countForeignPensionsPayments = 0;

            if (reportIn.Rp_IncomeCollection != null)
            {
                // The salary or wages arrears loop runs only if at least one income entry has that
                // collection. Otherwise the count stays 0.
                if (reportIn.Rp_IncomeCollection.Any(income =>
                    income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection != null))
                {
                    foreach (var income in reportIn.Rp_IncomeCollection)
                    {
                        if (income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection != null)
                        {
                            // Within each entry, only arrears sets that carry a payment collection
                            // are counted. A set whose payment collection is null adds nothing.
                            countLumpSumIncomePayments += income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection
                                .Count(lumpSumTuple => lumpSumTuple.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPaymentCollection != null);
                        }
                        
                    }
                }

                // This counts income entries, not individual payments. An entry with several
                // foreign employment arrears payments adds 1.
                countOfForeignIncomePayments = reportIn.Rp_IncomeCollection
                    .Count(income => income.Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollection != null);

                // As with foreign employment, each income entry with any SIS arrears payment
                // collection adds 1, whatever the number of payments.
                countSuperannuationPayments = reportIn.Rp_IncomeCollection
                    .Count(income => income.Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollection != null);
            }

            if (reportIn.Rp_ForeignIncomeCollection != null)
            {
                // Each foreign income entry with an arrears payment collection adds 1. A null
                // collection on the report leaves this at 0.
                countForeignIncomePayments = reportIn.Rp_ForeignIncomeCollection.Count(foreignIncome =>
                    foreignIncome.Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollection != null);
            }

            if (reportIn.Rp_ForeignPensionsOrAnnuitiesCollection != null)
            {
                // Each foreign pension or annuity entry with an arrears payment collection adds 1.
                countForeignPensionsPayments = reportIn.Rp_ForeignPensionsOrAnnuitiesCollection.Count(foreignPA =>
                    foreignPA.Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollection != null);
            }

            // For example 10 + 2 + 1 + 1 + 1 = 15 passes, while one more makes 16 and fails.
            count = countLumpSumIncomePayments + countOfForeignIncomePayments
                + countSuperannuationPayments + countForeignIncomePayments + countForeignPensionsPayments;

            // The limit is inclusive: a total of 15 passes.
            var validationErrorDetected = count > 15;

            if (validationErrorDetected)
            {
                ProcessMessageDocument ps = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.INCDTLS.000316",
                    Severity = ProcessMessageSeverity.Error,
                    Description =
                        "The total number of sets of lump sum in arrear details across all payment types must not exceed 15",
                    LongDescription = "The total number of sets of lump sum in arrear details across all payment types must not exceed 15 - this includes the following payment summaries/types; Salary or wages payment summary, Foreign employment income payment summary, Australian superannuation income stream payment summary, Foreign employment income non-payment summary, and Foreign pensions or annuities",
                    Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:SalaryOrWages/tns:LumpSumArrearsCollection/tns:LumpSumArrears"
                };

                // Each component count is reported next to the total so that the figure which
                // pushed the sum over 15 can be seen.
                ps.Parameters = new ProcessMessageParameters
                {
                    new ProcessMessageParameter
                    {
                        Name = "RuleIdentifier",
                        Value = "VR.PRIBEZA.INCDTLS.000316"
                    },
                    new ProcessMessageParameter
                    {
                        Name = "Total of Lump Sum In Arrears",
                        Value = count.ToString()
                    },
                    new ProcessMessageParameter
                    {
                        Name = "Count(^ INCDTLS150)",
                        Value = countLumpSumIncomePayments.ToString()
                    },
                    new ProcessMessageParameter
                    {
                        Name = "CountOccurrence(^ INCDTLS160, Count(^ INCDTLS522) > 0))",
                        Value = countOfForeignIncomePayments.ToString()
                    },
                    new ProcessMessageParameter
                    {
                        Name = "CountOccurrence(^ INCDTLS108, Count(^ INCDTLS525) > 0))",
                        Value = countSuperannuationPayments.ToString()
                    },
                    new ProcessMessageParameter
                    {
                        Name = "CountOccurrence(^ INCDTLS185, Count(^ INCDTLS528) > 0))",
                        Value = countForeignIncomePayments.ToString()
                    },
                    new ProcessMessageParameter
                    {
                        Name = "CountOccurrence(^ INCDTLS207, Count(^ INCDTLS531) > 0))",
                        Value = countForeignPensionsPayments.ToString()
                    }
                };

                // A single message is added, carrying the total and all five component counts.
                response.Add(ps);
            }

            #endregion
        }

        /// <summary>
        /// VR.PRIBEZA.INCDTLS.000317 Duplicate Salary or wages lump sum in arrears year
        /// </summary>
        /// <param name="response">List of process message documents</param>
        /// <param name="report">The INCDTLS2021 report to validate</param>
        protected void VRATOINCDTLS000317(List<ProcessMessageDocument> response, INCDTLS2021 report)
        {
            //INCDTLS2021VALBusinessRules v28.2.1 INCDTLS YY
            //no instances of INCDTLS152 are provided more than once within an instance of INCDTLS150, where count of (INCDTLS002 [){Count(^ INCDTLS150) > 0)}) > 0 AND INCDTLS YY
            //no instances of INCDTLS523 are provided more than once within an instance of INCDTLS522, where count of (INCDTLS002 [){Count(^ INCDTLS522) > 0)}) > 0

            var validationErrorDetected = false;
            //Salary or wages lump sum
            if (report.Rp_IncomeCollection != null)
            {
                // The check stops at the first duplicate found. Later entries are not examined
                // once the flag is true.
                foreach (var income in report.Rp_IncomeCollection)
                {
                    if (!validationErrorDetected && income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection != null)
                    {
                        foreach (var t in income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection)
                        {
                            // Only arrears sets with a payment collection are checked. Duplicates
                            // are looked for within a single set, not across sets.
                            if (!validationErrorDetected && t.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPaymentCollection != null)
                            {
                                // The INCDTLS153 values are boxed to object so that the shared
                                // duplicate check can take them. Duplicates are compared only
                                // within this one payment collection.
                                validationErrorDetected = HasDuplicateValues(t.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPaymentCollection
                                    .Select(f => f.INCDTLS153).Cast<object>().ToArray());
                            }
                        }
                    }

                    // Foreign employment arrears years (INCDTLS523) are checked per income entry.
                    // A duplicate here raises the same salary or wages message.
                    if (!validationErrorDetected && income.Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollection != null)
                    {
                        validationErrorDetected = HasDuplicateValues(income.Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollection
                                    .Select(f => f.INCDTLS523).Cast<object>().ToArray());
                    }
                }
            }

            // At most one message is added, however many duplicates exist.
            if (validationErrorDetected)
            {
                ProcessMessageDocument ps = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.INCDTLS.000317",
                    Severity = ProcessMessageSeverity.Error,
                    Description =
                        "The Salary or wages lump sum in arrears year must not be duplicated",
                    LongDescription = "The Salary or wages lump sum in arrears year within the Salary or wages lump sum in arrears instance must not be duplicated"
                };

                ps.Parameters = new ProcessMessageParameters
                {
                    new ProcessMessageParameter
                    {
                        Name = "RuleIdentifier",
                        Value = "VR.PRIBEZA.INCDTLS.000317"
                    }
                };

                // This message has no Location, so it is not tied to a particular element.
                response.Add(ps);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.INCDTLS.000318
        /// </summary>
        /// <param name="response">List of process message documents</param>
        /// <param name="reportIn">The INCDTLS2021 report to validate</param>
        protected void VRATOINCDTLS000318(List<ProcessMessageDocument> response, INCDTLS2021 reportIn)
        {
            // INCDTLS2021VALBusinessRules v33.3.0 INCDTLS WW
            // where positive amount is provided for (INCDTLS117 > 0 v INCDTLS118 > 0), at least 1 instance of INCDTLS518 is provided WHERE count of (INCDTLS002[){Count(^ INCDTLS108) > 0)} ^ INCDTLS Australian superannuation income stream payment summary provided)) > 0
            #region INCDTLS2021VALBusinessRules
            bool positiveAmountProvidedForAnyAmount = reportIn.Rp_IncomeCollection != null &&
                                                      reportIn.Rp_IncomeCollection.Any(INCDTLS002Repeat =>
                                                          INCDTLS002Repeat.Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuationCollectionExists &&
                                                          ((INCDTLS002Repeat.INCDTLS117.HasValue && (INCDTLS002Repeat.INCDTLS117 > 0)) ||
                                                          (INCDTLS002Repeat.INCDTLS118.HasValue && (INCDTLS002Repeat.INCDTLS118 > 0)) ||
                                                          (INCDTLS002Repeat.INCDTLS109.HasValue && INCDTLS002Repeat.INCDTLS109 == true && INCDTLS002Repeat.INCDTLS119.HasValue && (INCDTLS002Repeat.INCDTLS119 > 0)))
                                                              && (INCDTLS002Repeat.Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollectionCount==0));
            // The flag is true only when at least one entry has superannuation data, a positive
            // INCDTLS117 or INCDTLS118 (or a positive INCDTLS119 when INCDTLS109 is true), and no
            // SIS arrears payment instances. Null amounts never count as positive.
            if (positiveAmountProvidedForAnyAmount)
            {
                // Each count comes from a shared helper so that this rule's totals use the same
                // counting as the other arrears rules.
                var t150 = GetCountOfAllINCDTLS150Tuples(reportIn);
                var t160 = GetCountOfAllINCDTLS160TuplesContainingINCDTLS522Tuples(reportIn);
                var t108 = GetCountOfAllINCDTLS108TuplesContainingINCDTLS525Tuples(reportIn);
                var t185 = GetCountOfAllINCDTLS185TuplesContainingINCDTLS528Tuples(reportIn);
                var t207 = GetCountOfAllINCDTLS207TuplesContainingINCDTLS531Tuples(reportIn);

                // The error is raised only while the combined lump sum in arrears count across all
                // five payment types stays below 15. For example 4 + 3 + 2 + 1 + 0 = 10 raises the
                // error, while 15 or more suppresses it.
                var validationErrorDetected = (t150 + t160 + t108 + t185 + t207) < 15;

                if (validationErrorDetected)
                {
                    var ps = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000318",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Superannuation income stream lump sum in arrears payment details must be provided",
                        LongDescription = "Where a positive amount is present for any of the following " +
                                              "Superannuation income stream lump sum in arrears amounts for an Australian superannuation " +
                                              "income stream payment summary, at least one Superannuation income stream lump sum in " +
                                          "arrears payment instance must be provided; Superannuation income stream lump sum in arrears " +
                                          "taxable component taxed element, Superannuation income stream lump sum in arrears taxable" +
                                          " component untaxed element, or Superannuation income stream lump sum in arrears tax free " +
                                          "component where the answer to \"Are you under 60 years of age and a death benefits dependant," +
                                          " where the deceased died at 60 years or over?\" is 'yes' (true)",
                        Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:AnnuitiesAndSuperannuation/tns:SISLumpSumArrearsPaymentCollection/tns:SISLumpSumArrearsPayment"
                    };

                    ps.Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.INCDTLS.000318"
                        },
                        new ProcessMessageParameter
                        {
                            Name = "Positive amount provided for any Superannuation income stream LSA amount",
                            Value = positiveAmountProvidedForAnyAmount.ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "Count(^INCDTLS150)",
                            Value = t150.ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "CountOccurrence(^INCDTLS160, Count(^INCDTLS522) > 0)",
                            Value = t160.ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "CountOccurrence(^INCDTLS108, Count(^INCDTLS525) > 0)",
                            Value = t108.ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "CountOccurrence(^INCDTLS185, Count(^INCDTLS528) > 0)",
                            Value = t185.ToString()
                        },
                        new ProcessMessageParameter
                        {
                            Name = "CountOccurrence(^INCDTLS207, Count(^INCDTLS531) > 0)",
                            Value = t207.ToString()
                        }
                    };

                    // One message at most, together with the flag and the five counts that led to
                    // it.
                    response.Add(ps);
                }
            }
            #endregion
        }

        /// <summary>
        /// VR.PRIBEZA.INCDTLS.000321 Salary or wages lump sum in arrears details must be provided for a positive Salary or wages lump sum E amount
        /// </summary>
        /// <param name="response">List of process message documents</param>
        /// <param name="report">The INCDTLS2021 report to validate</param>
        protected void VRATOINCDTLS000321(List<ProcessMessageDocument> response, INCDTLS2021 report)
        {
            //INCDTLS2021VALBusinessRules v3.1.0 INCDTLS YY = R37
            //where count of (INCDTLS002 [){∑ (INCDTLS299 (INCDTLS300)) +
            //∑ (INCDTLS301 (INCDTLS302)) +
            //∑ (INCDTLS333 (INCDTLS334)) +
            //∑ (INCDTLS544 (INCDTLS545)) > 0 } ^ INCDTLS Salary or wages payment sub payment summary provided) > 0) AND


            //where ∑ (count of(INCDTLS002 [){INCDTLS326 > 0)} ^ INCDTLS Salary or wages payment summary provided)) = 0, INCDTLS YY


            //count of (INCDTLS002 [){INCDTLS326 = 0)} ^ INCDTLS Salary or wages payment summary provided)) = 0 OR 
            //count of (INCDTLS002 [){INCDTLS326 > 0 V (INCDTLS151 = ‘Salary or wage lump sum E’ ) } ^ INCDTLS Salary or wages payment summary provided)) > 0 E INCDTLS002

            var validationErrorDetected = false;
            //Salary or wages lump sum
            bool D326IsGreaterThanZeroAndNoINCDTLS151IsPresent = false;

            var D326GreaterThanZero = false;
            var noINCDTLS151Present = false;
            if (report.Rp_IncomeCollection != null)
            {
                foreach (var income in report.Rp_IncomeCollection)
                {
                    // Once one salary or wages entry meets the condition, later entries are
                    // skipped. The flag therefore reports whether any entry matched, not the last
                    // one.
                    if (!D326IsGreaterThanZeroAndNoINCDTLS151IsPresent)
                    {
                        // Both parts are reset for each entry so that values from an earlier entry
                        // cannot combine with a later one. An entry without salary or wages data
                        // leaves both false.
                        D326GreaterThanZero = false;
                        noINCDTLS151Present = false;
                        if (income.Rp_Income_OrganisationNameDetails_SalaryOrWagesCollectionExists)
                        {
                            // A null INCDTLS326 is read as 0, so it never counts as positive.
                            D326GreaterThanZero = income.INCDTLS326.GetValueOrDefault() > 0;
                            if (income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection != null)
                            {
                                // The code match is exact and case-sensitive. A null INCDTLS151
                                // never counts as a match.
                                noINCDTLS151Present = income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection
                                                          .Count(lumpSum => lumpSum.INCDTLS151 != null && lumpSum.INCDTLS151.Equals("Salary or wage lump sum E")) ==
                                                      0;
                            }
                            else
                            {
                                // With no lump sum arrears collection at all, the required code is
                                // treated as absent. A positive INCDTLS326 then satisfies
                                // Condition 1.
                                noINCDTLS151Present = true;
                            }
                        }

                        D326IsGreaterThanZeroAndNoINCDTLS151IsPresent = D326GreaterThanZero && noINCDTLS151Present;
                    }
                }
            }

            // The total across all payment types is taken once, after the loop, so it does not
            // depend on which income entry set the condition flag.
            var countLumpSumInArrears = GetTotalNumberOfLumpSumInArrears(report);

            // This gate is a strict less-than. At exactly 15 lump sum in arrears sets no error is
            // raised even when Condition 1 holds.
            var lumpSumInArrearsCountIsLessThan15 = (countLumpSumInArrears < 15);

            // Both conditions must hold for the error to be raised.
            validationErrorDetected = D326IsGreaterThanZeroAndNoINCDTLS151IsPresent && lumpSumInArrearsCountIsLessThan15;

            if (validationErrorDetected)
            {
                ProcessMessageDocument ps = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.INCDTLS.000321",
                    Severity = ProcessMessageSeverity.Error,
                    Description =
                        "Salary or wages lump sum in arrears details must be provided",
                    LongDescription =
                        "Where a positive Salary or wages lump sum E amount is present for a Salary or wages payment summary, a Salary or wages lump sum in arrears instance with a Lump sum in arrears payment type code of \"Salary or wage lump sum E\" must be provided"
                };

                // Both condition results and the total are included so that the outcome can be
                // traced.
                ps.Parameters = new ProcessMessageParameters
                {
                    new ProcessMessageParameter
                    {
                        Name = "RuleIdentifier",
                        Value = "VR.PRIBEZA.INCDTLS.000321"
                    },
                    new ProcessMessageParameter
                    {
                        Name = "Condition 1: INCDTLS326 is greater than 0 and no instances of INCDTLS151 equals 'Salary or wage lump sum E'",
                        Value = D326IsGreaterThanZeroAndNoINCDTLS151IsPresent.ToString()
                    },
                    new ProcessMessageParameter
                    {
                        Name = "Condition 2: Count of all instances of Lump Sum In Arrears < 15 ",
                        Value = lumpSumInArrearsCountIsLessThan15.ToString()
                    },
                    new ProcessMessageParameter
                    {
                        Name = "Total Number of Lump Sum In Arrears ",
                        Value = countLumpSumInArrears.ToString()
                    }
                };

                // At most one message is added for the whole report.
                response.Add(ps);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.INCDTLS.000323 Salary or wages lump sum in arrears details must be provided for a positive Exempt foreign employment income lump sum in arrears amount
        /// </summary>
        /// <param name="response">List of process message documents</param>
        /// <param name="report">The INCDTLS2021 report to validate</param>
        protected void VRATOINCDTLS000323(List<ProcessMessageDocument> response, INCDTLS2021 report)
        {
            //INCDTLS2021VALBusinessRules v3.1.0 INCDTLS ZZ = R37

            //count of (INCDTLS002 [){INCDTLS338 > 0 v (INCDTLS151 = ‘Exempt FEI PS lump sum in arrears’ ) } ^ INCDTLS Salary or wages payment summary provided)) > 0 E INCDTLS002


            //where count of (INCDTLS002 [){∑ (INCDTLS299 (INCDTLS300)) +
            //∑ (INCDTLS301 (INCDTLS302)) +
            //∑ (INCDTLS333 (INCDTLS334)) +
            //∑ (INCDTLS544 (INCDTLS545)) > 0 } ^ INCDTLS Salary or wages payment sub payment summary provided) > 0) AND


            //where ∑ (count of(INCDTLS002 [){INCDTLS338 > 0)} ^ INCDTLS Salary or wages payment summary provided)) = 0, INCDTLS YY


            //count of (INCDTLS002 [){INCDTLS338 = 0)} ^ INCDTLS Salary or wages payment summary provided)) = 0 OR 
            //count of (INCDTLS002 [){INCDTLS338 > 0 V (INCDTLS151 = ‘Exempt FEI PS lump sum in arrears’ ) } ^ INCDTLS Salary or wages payment summary provided)) > 0 E INCDTLS002

            var validationErrorDetected = false;
            //Salary or wages lump sum
            bool D338IsGreaterThanZeroAndNoINCDTLS151IsPresent = false;

            var D338GreaterThanZero = false;
            var noINCDTLS151Present = false;
            if (report.Rp_IncomeCollection != null)
            {
                foreach (var income in report.Rp_IncomeCollection)
                {
                    // This stops at the first salary or wages entry that satisfies the condition,
                    // in the same way as the Salary or wage lump sum E rule.
                    if (!D338IsGreaterThanZeroAndNoINCDTLS151IsPresent)
                    {
                        // Both parts are reset for each entry so that values from different income
                        // entries are never combined.
                        D338GreaterThanZero = false;
                        noINCDTLS151Present = false;
                        if (income.Rp_Income_OrganisationNameDetails_SalaryOrWagesCollectionExists)
                        {
                            // A null INCDTLS338 is read as 0, so it never counts as positive.
                            D338GreaterThanZero = income.INCDTLS338.GetValueOrDefault() > 0;
                            if (income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection != null)
                            {
                                // The code match is exact and case-sensitive. A null INCDTLS151
                                // never counts as a match.
                                noINCDTLS151Present = income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection
                                                          .Count(
                                                              lumpSum =>
                                                              lumpSum.INCDTLS151 != null &&
                                                              lumpSum.INCDTLS151.Equals("Exempt FEI PS lump sum in arrears")) == 0;
                            }
                            else
                            {
                                // A missing lump sum arrears collection counts as the required
                                // code being absent.
                                noINCDTLS151Present = true;
                            }
                        }

                        D338IsGreaterThanZeroAndNoINCDTLS151IsPresent = D338GreaterThanZero && noINCDTLS151Present;
                    }
                }
            }

            // This uses the same cross-type total as the Salary or wage lump sum E rule. At 15 or
            // more sets, no error is raised.
            var countLumpSumInArrears = GetTotalNumberOfLumpSumInArrears(report);

            // This is a strict less-than, so exactly 15 sets suppresses the error.
            var lumpSumInArrearsCountIsLessThan15 = (countLumpSumInArrears < 15);

            // Both conditions must hold for the error to be raised.
            validationErrorDetected = D338IsGreaterThanZeroAndNoINCDTLS151IsPresent && lumpSumInArrearsCountIsLessThan15;

            if (validationErrorDetected)
            {
                ProcessMessageDocument ps = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.INCDTLS.000323",
                    Severity = ProcessMessageSeverity.Error,
                    Description =
                        "Salary or wages lump sum in arrears details must be provided",
                    LongDescription =
                        "Where a positive Exempt foreign employment income lump sum in arrears amount is present for a Salary or wages payment summary, a Salary or wages lump sum in arrears instance with a Lump sum in arrears payment type code of \"Exempt FEI PS lump sum in arrears\" must be provided"
                };

                ps.Parameters = new ProcessMessageParameters
                {
                    new ProcessMessageParameter
                    {
                        Name = "RuleIdentifier",
                        Value = "VR.PRIBEZA.INCDTLS.000323"
                    },
                    new ProcessMessageParameter
                    {
                        Name = "Condition 1: INCDTLS338 is greater than 0 and no instances of INCDTLS151 equals 'Exempt FEI PS lump sum in arrears'",
                        Value = D338IsGreaterThanZeroAndNoINCDTLS151IsPresent.ToString()
                    },
                    new ProcessMessageParameter
                    {
                        Name = "Condition 2: Count of all instances of Lump Sum In Arrears < 15 ",
                        Value = lumpSumInArrearsCountIsLessThan15.ToString()
                    },
                    new ProcessMessageParameter
                    {
                        Name = "Total Number of Lump Sum In Arrears ",
                        Value = countLumpSumInArrears.ToString()
                    }
                };

                // At most one message is added for the whole report.
                response.Add(ps);
            }
        }

        /// <summary>
        /// VR.PRIBEZA.INCDTLS.000333 maximum number of Foreign employment payment summary details instances
        /// </summary>
        /// <param name="response">List of process message documents</param>
        /// <param name="report">The INCDTLS2021 report to validate</param>
        protected void VRATOINCDTLS000333(List<ProcessMessageDocument> response, INCDTLS2021 report)
        {
            //INCDTLS2021VALBusinessRules v7.2.0 INCDTLS NN
            //count of (INCDTLS002 [){Count(^ INCDTLS300 + ^ INCDTLS302 + ^ INCDTLS334 + ^ INCDTLS545) > 0)} ^ INCDTLS Foreign employment payment summary provided) ≤ 3 E INCDTLS002
            if (report.Rp_IncomeCollection != null)
            {
                // Every income entry that has foreign employment data counts once. The limit is
                // inclusive, so 3 pass and 4 fail.
                bool validationErrorDetected = (from t 
                        in report.Rp_IncomeCollection 
                        where t.Rp_Income_OrganisationNameDetails_ForeignEmploymentCollectionExists 
                        select t).Count() > 3;

                // An empty income collection counts as 0 and passes.
                if (validationErrorDetected)
                {
                    ProcessMessageDocument ps = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000333",
                        Severity = ProcessMessageSeverity.Error,
                        Description =
                            "The number of Foreign employment payment summary instances must not exceed 3",
                        Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:ForeignEmployment"
                    };

                    ps.Parameters = new ProcessMessageParameters
                    {
                        new ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.INCDTLS.000333"
                        }
                    };

                    // At most one message is added for the whole report.
                    response.Add(ps);
                }
            }
        }
    }
}
