/*
 * Checks an INCDTLS2021 report against instance-count limits and duplicate lump-sum-year rules,
 * and returns a list of error messages. ValidateReport stores the report and passes one shared
 * response list through each rule in a fixed order. Each rule adds at most one
 * ProcessMessageDocument when its check fails. When the rules finish, every parameter name and
 * value in the collected messages is replaced if empty and cut to a length limit. Static helpers
 * walk the income, foreign income and foreign pensions or annuities collections to count tuples
 * and lump-sum payment groups, and the rules compare those counts against their limits.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationINCDTLS
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;


    using DataContracts;
    using DocumentInterfaces;

    #endregion

    public partial class INCDTLS2021Validator
    {
        #region Private member variables

        /// <summary>
        /// Upper bound for a message parameter name. ValidateReport cuts a longer name down to its
        /// first (this value minus one) characters.
        /// </summary>
        private int _maxParameterNameLength = 0;
        /// <summary>
        /// Upper bound for a message parameter value. ValidateReport cuts a longer value the same
        /// way as names, to its first (this value minus one) characters.
        /// </summary>
        private int _maxParameterValueLength = 0;
        /// <summary>
        /// Put in place of any parameter name or value that is null or empty, so the length checks
        /// that follow never read Length on null.
        /// </summary>
        private string _emptyParameterValue = "";

        /// <summary>
        /// list of australian country codes
        /// </summary>
        private static readonly string[] _australianCountryCodes = { "au", "cc", "cx", "nf" };

        /// <summary>
        /// dictionary containing australian and hm country codes
        /// </summary>
        private static readonly Dictionary<string, string> _australianAndHmCountryCodesDictionary = new List<string>(_australianCountryCodes) { "hm" }.ToDictionary(c => c);

        #endregion

        #region Entry point

        /// <summary>
        /// Runs every rule of the class on the report, then brings each message parameter within
        /// the limits given to the constructor.
        /// </summary>
        public List<ProcessMessageDocument> ValidateReport(INCDTLS2021 report)
        {
            // One list shared by every rule. Each rule appends to it, so messages come back in the
            // order the rules are called below.
            List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();
            // Stored on the instance before any rule runs, so the report can be read through this
            // property while the rules execute.
            ConsumedReport = report;

            // Each rule defined below reads only the report and appends to response. Reordering
            // these calls therefore changes only the order of the returned messages, not which
            // messages appear.
            VRATOINCDTLS000019(response, report);
            VRATOINCDTLS000023(response, report);
            VRATOINCDTLS000100(response, report);
            VRATOINCDTLS000123(response, report);
            VRATOINCDTLS000129(response, report);
            VRATOINCDTLS000274(response, report);
            VRATOINCDTLS000275(response, report);
            VRATOINCDTLS000276(response, report);
            VRATOINCDTLS000277(response, report);
            VRATOINCDTLS000308(response, report);
            VRATOINCDTLS000309(response, report);
            VRATOINCDTLS000316(response, report);
            VRATOINCDTLS000317(response, report);
            VRATOINCDTLS000318(response, report);
            VRATOINCDTLS000321(response, report);
            VRATOINCDTLS000323(response, report);
            VRATOINCDTLS000333(response, report);
            VRATOINCDTLS000362(response, report);
            VRATOINCDTLS000363(response, report);
            VRATOINCDTLSW00311(response, report);
            VRATOINCDTLS000278(response, report);
            VRATOINCDTLS000364(response, report);
            VRATOINCDTLS000412(response, report);

            // Post-processing pass over every collected message, whichever rule produced it,
            // applied after all rules have run.
            foreach (ProcessMessageDocument item in response)
            {
                // A message with no parameter collection is left exactly as the rule built it.
                if (item.Parameters != null)
                {
                    foreach (ProcessMessageParameter p in item.Parameters)
                    {
                        // The empty check comes before the length check so the Length comparison
                        // never sees a null name.
                        if (string.IsNullOrEmpty(p.Name))
                        {
                            p.Name = _emptyParameterValue;
                        }
                        if (p.Name.Length > _maxParameterNameLength)
                        {
                            // Keeps the first (_maxParameterNameLength - 1) characters. For
                            // example, with a limit of 10, a 15-character name becomes its first 9
                            // characters, while a 10-character name is left alone.
                            p.Name = p.Name.Substring(0, (_maxParameterNameLength - 1));
                        }
                        // Same replacement as for names, done before the length check so Length is
                        // never read on a null value.
                        if (string.IsNullOrEmpty(p.Value))
                        {
                            p.Value = _emptyParameterValue;
                        }
                        if (p.Value.Length > _maxParameterValueLength)
                        {
                            // Same cut as for names. With a limit of 50, a 60-character value is
                            // reduced to its first 49 characters.
                            p.Value = p.Value.Substring(0, (_maxParameterValueLength - 1));
                        }
                    }
                }
            }

            // The list is empty when no rule fired, and never null.
            return response;
        }

        #endregion


        #region Business Rules - Version Tolerant Validation

        /// <summary>
        /// Gathers every government benefit tuple from all income entries into one flat list, which
        /// VRATOINCDTLS000023 uses. It returns an empty list, not null, when the report is null or
        /// the shared Count helper reports no income entries, so callers can loop over the result
        /// without checks.
        /// </summary>
        internal static List<INCDTLS2021.Rp_Income.Rp_Income_GovernmentBenefit> GetAllGovernmentBenefitTuples(INCDTLS2021 report)
        {
            List<INCDTLS2021.Rp_Income.Rp_Income_GovernmentBenefit> response = new List<INCDTLS2021.Rp_Income.Rp_Income_GovernmentBenefit>();

            if ((report != null) && (Count(report.Rp_IncomeCollection) > 0))
            {
                // A null benefit collection on an income is swapped for an empty list so
                // SelectMany does not fail on it. Distinct then drops repeats under the tuple
                // type's default equality before the list is built.
                response = report.Rp_IncomeCollection.SelectMany(
                                income => income.Rp_Income_GovernmentBenefitCollection ?? new List<INCDTLS2021.Rp_Income.Rp_Income_GovernmentBenefit>())
                                .Distinct()
                                .ToList();
            }

            return response;
        }

        /// <summary>
        /// Counts lump-sum-in-arrears groups from five sources and returns their sum. The report
        /// must not be null, because its collections are read directly. The sources are not counted
        /// the same way. For salary or wages, each lump-sum tuple whose payment collection is
        /// present counts once. For foreign employment, superannuation income stream, foreign
        /// income, and foreign pensions or annuities, each parent entry with a non-null payment
        /// collection counts once, however many payments it holds.
        /// </summary>
        internal static int GetTotalNumberOfLumpSumInArrears(INCDTLS2021 report)
        {
            // Initialise totals
            int totalLumpSumsInArrears = 0;

            // Payments are contained in income blocks, get count from these.
            int lumpSumInArrearsCountSalaryOrWages = 0;
            int lumpSumInArrearsCountForeignEmployment = 0;
            int lumpSumInArrearsCountForeignSuperannuationIncomeStream = 0;

            // Non-Payments contain their counts in the root report structure
            int lumpSumInArrearsCountForeignIncome = 0;
            int lumpSumInArrearsCountForeignPensionsOrAnnuities = 0;

            if (report.Rp_IncomeCollection != null)
            {
                // Count Payments
                if (report.Rp_IncomeCollection.Any(income => income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection != null))
                {
                    // Count the lump sum collections to count instances of Salary Or Wages - Lump Sum In Arrears
                    foreach (INCDTLS2021.Rp_Income income in report.Rp_IncomeCollection)
                    {
                        // Each income is still null-checked, because the Any test above only shows
                        // that at least one income has a salary or wages lump-sum collection.
                        if(income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection != null)
                            lumpSumInArrearsCountSalaryOrWages += income.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection.Count(lumpSumTuple => lumpSumTuple.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPaymentCollection != null);
                    }
                }

                // Count the lump sum collections within each foreign employment
                lumpSumInArrearsCountForeignEmployment = report.Rp_IncomeCollection.Count(income => income.Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollection != null);

                // Count the lump sum collections within each superannuation
                lumpSumInArrearsCountForeignSuperannuationIncomeStream = report.Rp_IncomeCollection.Count(income => income.Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollection != null);
            }

            // Count Non-Payments
            if (report.Rp_ForeignIncomeCollection != null)
            {
                // Counts foreign income entries that carry a payment collection, not the payments
                // inside them.
                lumpSumInArrearsCountForeignIncome = report.Rp_ForeignIncomeCollection.Count(foreignIncome => foreignIncome.Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollection != null);
            }

            if (report.Rp_ForeignPensionsOrAnnuitiesCollection != null)
            {
                // Counts foreign pensions or annuities entries that carry a payment collection,
                // not the payments inside them.
                lumpSumInArrearsCountForeignPensionsOrAnnuities = report.Rp_ForeignPensionsOrAnnuitiesCollection.Count(foreignPA => foreignPA.Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollection != null);
            }

            // Example: one income holds two salary lump-sum tuples that both have payments. Two
            // incomes have foreign employment payments, and one foreign income has payments. The
            // total is 2 + 2 + 0 + 1 + 0 = 5.
            totalLumpSumsInArrears = lumpSumInArrearsCountSalaryOrWages + lumpSumInArrearsCountForeignEmployment + lumpSumInArrearsCountForeignSuperannuationIncomeStream + lumpSumInArrearsCountForeignIncome + lumpSumInArrearsCountForeignPensionsOrAnnuities;

            return totalLumpSumsInArrears;
        }

        /// <summary>
        /// Totals the salary or wages lump-sum tuples over all incomes. Each tuple counts whether
        /// or not it has payments, and a null income collection gives 0.
        /// </summary>
        internal static int GetCountOfAllINCDTLS150Tuples(INCDTLS2021 reportIn)
        {
            // Example: incomes holding 2 tuples, a null collection and 3 tuples sum to 2 + 0 + 3 =
            // 5.
            int INCDTLS150ForeachCount = reportIn.Rp_IncomeCollection == null ? 0 :
                reportIn.Rp_IncomeCollection.Sum(INCDTLS150Repeat => (INCDTLS150Repeat.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection == null ? 0 : INCDTLS150Repeat.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection.Count()));

            return INCDTLS150ForeachCount;
        }

        /// <summary>
        /// Counts incomes, not payments. An income is counted once when the shared Count helper
        /// returns more than zero for its foreign employment lump-sum payment count property. A
        /// null income collection gives 0.
        /// </summary>
        internal static int GetCountOfAllINCDTLS160TuplesContainingINCDTLS522Tuples(INCDTLS2021 reportIn)
        {
            int INCDTLS160WithForeachCount = reportIn.Rp_IncomeCollection == null ? 0 :
                reportIn.Rp_IncomeCollection.Count(INCDTLS160Repeat => Count(INCDTLS160Repeat.Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollectionCount) > 0);

            return INCDTLS160WithForeachCount;
        }

        /// <summary>
        /// Same pattern as the foreign employment count, applied to the superannuation income
        /// stream lump-sum payment count on each income. A null income collection gives 0.
        /// </summary>
        internal static int GetCountOfAllINCDTLS108TuplesContainingINCDTLS525Tuples(INCDTLS2021 reportIn)
        {
            int INCDTLS108WithForeachCount = reportIn.Rp_IncomeCollection == null ? 0 :
                reportIn.Rp_IncomeCollection.Count(INCDTLS108Repeat => Count(INCDTLS108Repeat.Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollectionCount) > 0);

            return INCDTLS108WithForeachCount;
        }

        /// <summary>
        /// Same pattern, applied to the foreign income collection and its lump-sum payment count
        /// property. A null foreign income collection gives 0.
        /// </summary>
        internal static int GetCountOfAllINCDTLS185TuplesContainingINCDTLS528Tuples(INCDTLS2021 reportIn)
        {
            int INCDTLS185WithForeachCount = reportIn.Rp_ForeignIncomeCollection == null ? 0 :
                reportIn.Rp_ForeignIncomeCollection.Count(INCDTLS185Repeat => Count(INCDTLS185Repeat.Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollectionCount) > 0);

            return INCDTLS185WithForeachCount;
        }

        /// <summary>
        /// Same pattern, applied to the foreign pensions or annuities collection and its lump-sum
        /// payment count property. A null collection gives 0.
        /// </summary>
        internal static int GetCountOfAllINCDTLS207TuplesContainingINCDTLS531Tuples(INCDTLS2021 reportIn)
        {
            int INCDTLS207WithForeachCount = reportIn.Rp_ForeignPensionsOrAnnuitiesCollection == null ? 0 :
                reportIn.Rp_ForeignPensionsOrAnnuitiesCollection.Count(INCDTLS207Repeat => Count(INCDTLS207Repeat.Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollectionCount) > 0);

            return INCDTLS207WithForeachCount;
        }

        #endregion

        #region Version-Tolerant Rules

        /// <summary>
        /// Raises one error when more than 20 income entries have the annuities and superannuation
        /// flag set, so 20 passes and 21 fails. Income entries are counted, not items inside them,
        /// and a null income collection skips the rule.
        /// </summary>
        protected void VRATOINCDTLS000019(List<ProcessMessageDocument> response, INCDTLS2021 report)
        {
            if (report.Rp_IncomeCollection != null)
            {
                if (report.Rp_IncomeCollection.Count(t => t.Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuationCollectionExists) > 20)
                {
                    // Error

                    ProcessMessageDocument newProcessMessage = new ProcessMessageDocument()
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000019",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "The number of Australian superannuation income stream payment summary instances must not exceed 20",
                        Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:AnnuitiesAndSuperannuation",
                        Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter() 
                            {
                                // The rule identifier is the only parameter. Like all parameters,
                                // it is later held to the length limits in ValidateReport.
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.INCDTLS.000019"
                            }
                        }
                    };
                    // Only one message is added, however far the count is over the limit.
                    response.Add(newProcessMessage);
                }
            }
        }

        /// <summary>
        /// Counts government benefit tuples by payment type and raises a single error when any one
        /// type goes over 10. Unlike the other count rules, it accepts a null report or a null
        /// income collection, because the helper returns an empty list for both.
        /// </summary>
        protected void VRATOINCDTLS000023(List<ProcessMessageDocument> response, INCDTLS2021 report)
        {
            // Get list of government benefit tuples, removing duplicated Soc Sec payments
            List<INCDTLS2021.Rp_Income.Rp_Income_GovernmentBenefit> tupleList =
                GetAllGovernmentBenefitTuples(report);

            // Count the number of occurrences of each PaymentType value.
            int allowanceCount = 0, pensionCount = 0, specialCount = 0;
            // Example: 11 Allowance, 4 Pension and 0 Special tuples give an allowanceCount of 11,
            // so the condition below is true and one message is added. Counts of 10, 10 and 10 add
            // no message.
            foreach (INCDTLS2021.Rp_Income.Rp_Income_GovernmentBenefit t in tupleList)
            {
                // The comparison is ordinal and case-sensitive, so a missing payment type or any
                // value other than these three exact strings is not counted under any type.
                if (string.Equals(t.INCDTLS126, "Allowance"))
                    allowanceCount = allowanceCount + 1;
                else if (string.Equals(t.INCDTLS126, "Pension"))
                    pensionCount = pensionCount + 1;
                else if (string.Equals(t.INCDTLS126, "Special"))
                    specialCount = specialCount + 1;
            }

            // Check if each count is not greater than 10. If true, pass. If false, error.
            // This checks if allowanceCount AND pensionCount AND specialCount are not greater than 10.
            if (allowanceCount > 10 || pensionCount > 10 || specialCount > 10)
            {
                // Error

                ProcessMessageDocument newProcessMessage = new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.INCDTLS.000023",
                    Severity = ProcessMessageSeverity.Error,
                    Description =
                        "The number of Australian government benefit types must not exceed 10 per benefit type",
                    LongDescription =
                        "Where an Australian government benefit payment summary instance is present, Australian government benefit type must be provided",
                    Location =
                        "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:GovernmentBenefitCollection/tns:GovernmentBenefit/tns:PaymentTypeC",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter() 
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.INCDTLS.000023"
                        }
                    }
                };
                // Only this one message is added, even when several payment types exceed the limit
                // at once.
                response.Add(newProcessMessage);
            }
        }

        /// <summary>
        /// The two flag counts are added together before the comparison, so the limit of 57 applies
        /// to the combined total. For example, 30 salary or wages entries and 28 annuities entries
        /// give 58, which fails. An income with both flags set is counted in both terms. A null
        /// income collection skips the rule.
        /// </summary>
        protected void VRATOINCDTLS000100(List<ProcessMessageDocument> response, INCDTLS2021 report)
        {
            if (report.Rp_IncomeCollection != null)
            {
                if (report.Rp_IncomeCollection.Count(t => t.Rp_Income_OrganisationNameDetails_SalaryOrWagesCollectionExists) +
                    report.Rp_IncomeCollection.Count(t => t.Rp_Income_OrganisationNameDetails_AustralianAnnuitiesCollectionExists) > 57)
                {
                    // Error

                    ProcessMessageDocument newProcessMessage = new ProcessMessageDocument()
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000100",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Total number of Salary or wages and Australian annuities payment summary instances is incorrect",
                        LongDescription = "The total number of Salary or wages payment summary instances plus Australian annuities payment summary instances must not exceed 57",
                        Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:SalaryOrWages",
                        Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter() 
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.INCDTLS.000100"
                            }
                        }
                    };
                    response.Add(newProcessMessage);
                }
            }
        }

        /// <summary>
        /// Fails when more than 25 incomes have the superannuation lump sum payment flag, so 25
        /// passes and 26 fails. Incomes are counted, not payments, and a null income collection
        /// skips the rule.
        /// </summary>
        protected void VRATOINCDTLS000123(List<ProcessMessageDocument> response, INCDTLS2021 report)
        {
            if (report.Rp_IncomeCollection != null)
            {
                if (report.Rp_IncomeCollection.Count(t => t.Rp_Income_OrganisationNameDetails_SuperannuationLumpSumPaymentCollectionExists) > 25)
                {
                    // Error

                    ProcessMessageDocument newProcessMessage = new ProcessMessageDocument()
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000123",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "The number of Australian Superannuation lump sum (SLS) payments instances must not exceed 25",
                        Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:SuperannuationLumpSumPayment",
                        Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter() 
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.INCDTLS.000123"
                            }
                        }
                    };
                    response.Add(newProcessMessage);
                }
            }
        }

        /// <summary>
        /// Fails when more than 10 incomes have the attributed personal services income flag, so 10
        /// passes and 11 fails. A null income collection skips the rule.
        /// </summary>
        protected void VRATOINCDTLS000129(List<ProcessMessageDocument> response, INCDTLS2021 report)
        {
            if (report.Rp_IncomeCollection != null)
            {
                if (report.Rp_IncomeCollection.Count(t => t.Rp_Income_OrganisationNameDetails_AttributedPersonalServicesIncomeCollectionExists) > 10)
                {
                    // Error

                    ProcessMessageDocument newProcessMessage = new ProcessMessageDocument()
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000129",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "The number of Attributed personal services (Attributed PSI) payments instances must not exceed 10",
                        Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:AttributedPersonalServicesIncome",
                        Parameters = new ProcessMessageParameters()
                        {
                            new ProcessMessageParameter() 
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.INCDTLS.000129"
                            }
                        }
                    };
                    response.Add(newProcessMessage);
                }
            }
        }

        /// <summary>
        /// Looks for a repeated lump-sum year among the foreign employment payments of a single
        /// income. Each income's list is checked on its own, so the same year on payments in two
        /// different incomes does not trigger the rule.
        /// </summary>
        protected void VRATOINCDTLS000274(List<ProcessMessageDocument> response, INCDTLS2021 reportIn)
        {
            // Duplicated lump sums in arrears for foreign employment
            bool hasDuplicatedLumpSumForeignEmployment = false;
            if (reportIn.Rp_IncomeCollection != null)
            {
                foreach (INCDTLS2021.Rp_Income t in reportIn.Rp_IncomeCollection)
                {
                    // Once a duplicate is found, the flag stays true. The negated flag
                    // short-circuits this condition, so later incomes are not checked and cannot
                    // reset it.
                    if (!hasDuplicatedLumpSumForeignEmployment && t.Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollection != null)
                    {
                        // The year values are boxed into an object array so the shared
                        // HasDuplicateValues helper can take them.
                        hasDuplicatedLumpSumForeignEmployment = HasDuplicateValues(
                            t.Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollection.Select(f => f.INCDTLS523).Cast<object>().ToArray());
                    }
                }
            }

            // Only one message is added, however many incomes hold duplicates.
            if (hasDuplicatedLumpSumForeignEmployment)
            {
                // Error

                ProcessMessageDocument newProcessMessage = new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.INCDTLS.000274",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The Foreign employment income payment summary lump sum in arrears year must not be duplicated",
                    LongDescription = "The Foreign employment income payment summary lump sum in arrears year within the Foreign employment income payment summary instance must not be duplicated",
                    Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:ForeignEmployment/tns:FEIPSLumpSumArrearsPaymentCollection/tns:FEIPSLumpSumArrearsPayment/tns:TargetFinancialY",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter() 
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.INCDTLS.000274"
                        }
                    }
                };
                response.Add(newProcessMessage);
            }
        }

        /// <summary>
        /// Same per-income duplicate-year check as the foreign employment rule, applied to
        /// superannuation income stream lump-sum payments. Years repeated across different incomes
        /// are not compared.
        /// </summary>
        protected void VRATOINCDTLS000275(List<ProcessMessageDocument> response, INCDTLS2021 reportIn)
        {
            // Duplicated lump sums in arrears for superannuation income stream
            bool hasDuplicatedLumpSumForSuperannuationStream = false;
            if (reportIn.Rp_IncomeCollection != null)
            {
                foreach (INCDTLS2021.Rp_Income t in reportIn.Rp_IncomeCollection)
                {
                    // The short-circuit on the flag keeps a found duplicate from being overwritten
                    // by a later income that has none.
                    if (!hasDuplicatedLumpSumForSuperannuationStream && t.Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollection != null)
                    {
                        hasDuplicatedLumpSumForSuperannuationStream = HasDuplicateValues(
                            t.Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollection.Select(f => f.INCDTLS526).Cast<object>().ToArray());
                    }
                }
            }

            if (hasDuplicatedLumpSumForSuperannuationStream)
            {
                // Error

                ProcessMessageDocument newProcessMessage = new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.INCDTLS.000275",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The Superannuation income stream lump sum in arrears year must not be duplicated",
                    LongDescription = "The Superannuation income stream lump sum in arrears year within the Australian superannuation income stream payment summary instance must not be duplicated",
                    Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:AnnuitiesAndSuperannuation/tns:SISLumpSumArrearsPaymentCollection/tns:SISLumpSumArrearsPayment/tns:TargetFinancialY",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter() 
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.INCDTLS.000275"
                        }
                    }
                };
                response.Add(newProcessMessage);
            }
        }

        /// <summary>
        /// Same per-entry duplicate-year check, applied to each foreign income entry's lump-sum
        /// payments. A null foreign income collection leaves the flag false.
        /// </summary>
        protected void VRATOINCDTLS000276(List<ProcessMessageDocument> response, INCDTLS2021 reportIn)
        {
            // Duplicated lump sums in arrears for foreign income NPS
            bool hasDuplicatedLumpSumForeignIncomeNPS = false;
            if (reportIn.Rp_ForeignIncomeCollection != null)
            {
                foreach (INCDTLS2021.Rp_ForeignIncome t in reportIn.Rp_ForeignIncomeCollection)
                {
                    // Once a duplicate is found, the negated flag stops further entries from being
                    // checked.
                    if (!hasDuplicatedLumpSumForeignIncomeNPS && t.Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollection != null)
                    {
                        hasDuplicatedLumpSumForeignIncomeNPS = HasDuplicateValues(
                            t.Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollection.Select(f => f.INCDTLS529).Cast<object>().ToArray());
                    }
                }
            }

            if (hasDuplicatedLumpSumForeignIncomeNPS)
            {
                // Error

                ProcessMessageDocument newProcessMessage = new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.INCDTLS.000276",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The Foreign employment income non-payment summary lump sum in arrears year must not be duplicated",
                    LongDescription = "The Foreign employment income non-payment summary lump sum in arrears year within the Foreign employment income non-payment summary instance must not be duplicated",
                    Location = "/tns:INCDTLS/tns:Rp/tns:ForeignIncomeCollection/tns:ForeignIncome/tns:FEINPSLumpSumArrearsPaymentCollection/tns:FEINPSLumpSumArrearsPayment/tns:TargetFinancialY",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter() 
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.INCDTLS.000276"
                        }
                    }
                };
                response.Add(newProcessMessage);
            }
        }

        /// <summary>
        /// Same per-entry duplicate-year check, applied to each foreign pensions or annuities
        /// entry's lump-sum payments. A null collection leaves the flag false.
        /// </summary>
        protected void VRATOINCDTLS000277(List<ProcessMessageDocument> response, INCDTLS2021 reportIn)
        {
            // Duplicated lump sums in arrears for foreign pensions and annuities
            bool hasDuplicatedLumpSumForeignPA = false;
            if (reportIn.Rp_ForeignPensionsOrAnnuitiesCollection != null)
            {
                foreach (INCDTLS2021.Rp_ForeignPensionsOrAnnuities t in reportIn.Rp_ForeignPensionsOrAnnuitiesCollection)
                {
                    // Once a duplicate is found, the negated flag stops further entries from being
                    // checked, so the result stays true.
                    if (!hasDuplicatedLumpSumForeignPA && t.Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollection != null)
                    {
                        hasDuplicatedLumpSumForeignPA = HasDuplicateValues(
                            t.Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollection.Select(f => f.INCDTLS532).Cast<object>().ToArray());
                    }
                }
            }

            // Only one message is added, however many entries hold duplicated years.
            if (hasDuplicatedLumpSumForeignPA)
            {
                // Error

                ProcessMessageDocument newProcessMessage = new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.INCDTLS.000277",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The Foreign pensions or annuities lump sum in arrears year must not be duplicated",
                    LongDescription = "The Foreign pensions or annuities lump sum in arrears year within the Foreign pensions or annuities instance must not be duplicated",
                    Location = "/tns:INCDTLS/tns:Rp/tns:ForeignPensionsOrAnnuitiesCollection/tns:ForeignPensionsOrAnnuities/tns:FPALumpSumArrearsPaymentCollection/tns:FPALumpSumArrearsPayment/tns:TargetFinancialY",
                    Parameters = new ProcessMessageParameters()
                    {
                        new ProcessMessageParameter() 
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.INCDTLS.000277"
                        }
                    }
                };
                response.Add(newProcessMessage);
            }
        }

        #endregion

    }
}
