/*
 * Checks an INCDTLS2020 report against a set of business rules about foreign employment income and
 * appends a ProcessMessageDocument error to the caller's response list for each breach. Each
 * protected method reads the report, builds local lambdas for date overlap, period continuity or
 * country-code tests, and then adds a message with a code, severity, location path and a
 * RuleIdentifier parameter. The methods for rules 000350 and 000352 add one message per failing
 * income and put that income's occurrence index into the location. The other methods add at most
 * one message per report. The methods share no state except the class's country-code collections
 * and count helpers, and they only append to response, so calling order changes nothing but the
 * order of messages.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationINCDTLS {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DataContracts;

    /// <summary>
    /// Ruleset for INCDTLS 2020 schema R4.1
	/// </summary>
    public partial class INCDTLS2020Validator
    {
        #region BR Subroutine Methods

        /// <summary>
        /// Adds one error when any income has two or more foreign employment address details whose
        /// date ranges overlap. It stops at the first overlapping pair because Any short-circuits.
        /// </summary>
        protected void VRATOINCDTLS000339(List<ProcessMessageDocument> response, INCDTLS2020 report)
        {
            // Returns true when two address-detail periods share at least one day, counting both
            // end dates as inclusive.
            Func<INCDTLS2020.Rp_Income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetails, INCDTLS2020.Rp_Income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetails, bool> intersects =
                (addressDetails1, addressDetails2) =>
                {
                    // Uses inclusive bounds on both sides, so periods that touch on a single day
                    // count as overlapping. For example, days 1–10 and days 10–20 overlap; days
                    // 1–10 and days 11–20 do not.
                    Func<DateTime, DateTime, DateTime, bool> between = (date, startDate, endDate) => date >= startDate && date <= endDate;
                    // A missing start or end date becomes DateTime.MinValue, so a detail with no
                    // dates behaves as a zero-length period at the earliest possible date.
                    DateTime startPeriod1 = addressDetails1.INCDTLS164 ?? DateTime.MinValue;
                    DateTime endPeriod1 = addressDetails1.INCDTLS165 ?? DateTime.MinValue;

                    DateTime startPeriod2 = addressDetails2.INCDTLS164 ?? DateTime.MinValue;
                    DateTime endPeriod2 = addressDetails2.INCDTLS165 ?? DateTime.MinValue;

                    // Checking whether any endpoint of either period lies inside the other covers
                    // every overlap, including one period fully containing the other. For example,
                    // start1 inside [start2, end2] catches days 5–8 against days 1–10.
                    return
                        between(startPeriod1, startPeriod2, endPeriod2) ||
                        between(startPeriod2, startPeriod1, endPeriod1) ||
                        between(endPeriod1, startPeriod2, endPeriod2) ||
                        between(endPeriod2, startPeriod1, endPeriod1);
                };

            // The null and Count > 1 guards run before the nested Any, so a single address detail
            // can never be reported. The inner != test keeps each element from being paired with
            // itself, which would always count as overlapping.
            if (report.Rp_IncomeCollection != null
                    && report.Rp_IncomeCollection.Any(
                        income =>
                        income.Rp_Income_OrganisationNameDetails_ForeignEmploymentCollectionExists
                        && income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection != null
                        && income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection.Count > 1
                        && income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection.Any(
                            addressDetails1 => income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection.Any(addressDetails2 => ((addressDetails2 != addressDetails1) && (intersects(addressDetails2, addressDetails1)))))))
            {
                // The location points at the generic start-date path without an occurrence index,
                // because the rule is checked across all incomes and one message is raised per
                // report.
                response.Add(new ProcessMessageDocument()
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000339",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Foreign employment income residency period is incorrect",
                        LongDescription = "The Foreign employment income residency period must not overlap with any other Foreign employment income residency period provided within the Foreign employment income payment summary instance",
                        Location =
                            "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:ForeignEmployment/tns:ForeignEmploymentAddressDetailsCollection/tns:ForeignEmploymentAddressDetails/tns:StartD",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.INCDTLS.000339"
                            }
                        }
                    });
            }
        }

        /// <summary>
        /// Adds one error when an income is marked "Changed residence", but its foreign employment
        /// periods run back to back and exactly cover the report period from INCDTLS100 to
        /// INCDTLS101, and all of its address details share a single country.
        /// </summary>
        protected void VRATOINCDTLS000341(List<ProcessMessageDocument> response, INCDTLS2020 report)
        {
            // Returns true only when the list holds one to three periods, the periods follow each
            // other day after day with no gap, the earliest start equals startDate and the latest
            // end equals endDate.
            Func<List<INCDTLS2020.Rp_Income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetails>, DateTime, DateTime, bool> ForeignEmploymentPeriod_Matches_LodgmentPeriod =
                (addressDetailsList, startDate, endDate) =>
                {
                    // A null or empty list can never match, so the rule stays silent for incomes
                    // without address details. This also keeps the GroupBy in the caller from
                    // running on a null collection.
                    if (addressDetailsList == null || !addressDetailsList.Any())
                    {
                        return false;
                    }
                    // A missing start sorts as DateTime.MaxValue, which pushes it last, so First
                    // picks the detail with the earliest real start.
                    INCDTLS2020.Rp_Income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetails startPeriod = addressDetailsList.OrderBy(x => x.INCDTLS164 ?? DateTime.MaxValue).First();
                    // A missing end sorts as DateTime.MinValue, which pushes it first, so Last
                    // picks the detail with the latest real end.
                    INCDTLS2020.Rp_Income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetails endPeriod = addressDetailsList.OrderBy(x => x.INCDTLS165 ?? DateTime.MinValue).Last();
                    bool consecutivePeriods = false;
                    // Continuity is only worked out for one, two or three periods. For any other
                    // count, consecutivePeriods stays false and the lambda returns false.
                    switch (addressDetailsList.Count)
                    {
                        // A single period has nothing to join, so it only has to match the report
                        // bounds.
                        case 1:
                            consecutivePeriods = true;
                            break;
                        case 2:
                            // For two periods, the second must start exactly one day after the
                            // first ends. For example, if the first ends on day 100, the second
                            // must start on day 101.
                            consecutivePeriods = (startPeriod.INCDTLS165 ?? DateTime.MinValue).AddDays(1) == (endPeriod.INCDTLS164 ?? DateTime.MinValue);
                            break;
                        case 3:
                            // The middle period is the one that is neither the earliest-starting
                            // nor the latest-ending element. If the same element fills both roles,
                            // this may pick an unexpected element, or none.
                            var middlePeriod = addressDetailsList.FirstOrDefault(x => (x != startPeriod) && (x != endPeriod));
                            // With no distinct middle element, consecutivePeriods stays false.
                            if (middlePeriod != null)
                            {
                                // Each join must be exactly one day: start's end plus one equals
                                // middle's start, and middle's end plus one equals end's start.
                                consecutivePeriods = ((startPeriod.INCDTLS165 ?? DateTime.MinValue).AddDays(1) == (middlePeriod.INCDTLS164 ?? DateTime.MinValue))
                                                     && ((middlePeriod.INCDTLS165 ?? DateTime.MinValue).AddDays(1) == (endPeriod.INCDTLS164 ?? DateTime.MinValue));
                            }
                            break;
                    }

                    // For example, with a report period of days 1–365 and periods of days 1–100,
                    // 101–200 and 201–365, all three checks hold and the lambda returns true.
                    return consecutivePeriods
                        && (startDate == (startPeriod.INCDTLS164 ?? DateTime.MinValue))
                        && (endDate == (endPeriod.INCDTLS165 ?? DateTime.MinValue));
                };

            // The report's period bounds default to DateTime.MinValue when missing, and then they
            // will not match any real period dates.
            if (report.Rp_IncomeCollection != null
                && report.Rp_IncomeCollection.Any(
                    income =>
                        income.Rp_Income_OrganisationNameDetails_ForeignEmploymentCollectionExists
                        && income.INCDTLS162 == "Changed residence"
                        && ForeignEmploymentPeriod_Matches_LodgmentPeriod(income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection, (report.INCDTLS100 ?? DateTime.MinValue), (report.INCDTLS101 ?? DateTime.MinValue))
                        && income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection.GroupBy(
                            addressDetails => _australianCountryCodes.Contains(addressDetails.INCDTLS166)
                                ? "au"
                                : addressDetails.INCDTLS166).Count() == 1))
            {
                // One message is raised per report even if several incomes fail, and its location
                // has no occurrence index.
                response.Add(new ProcessMessageDocument()
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000341",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Foreign employment income residency status and residency details are incorrect",
                        LongDescription =
                            "When the entire period of all Foreign employment income residency dates matches the Financial year period and the Foreign employment income country of residence is the same across this period, all within the Foreign employment income payment summary instance, the Foreign employment residency status must not be set to \"Changed residence\"",
                        Location =
                            "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:ForeignEmployment/tns:TaxResidencyStatusC",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.INCDTLS.000341"
                            }
                        }
                    });
            }
        }

        /// <summary>
        /// Adds one error for each Joint Petroleum income whose residency status marks it as
        /// non-resident for some period and that still provides INCDTLS178.
        /// </summary>
        protected void VRATOINCDTLS000350(List<ProcessMessageDocument> response, INCDTLS2020 report)
        {
            // True when the address collection exists and none of its INCDTLS166 codes is a key in
            // _australianCountryCodesDictionary. All returns true for an empty collection, so an
            // empty but non-null list also counts as in the set.
            Func<INCDTLS2020.Rp_Income, bool> incdtls166InSet = income =>
                income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection != null &&
                income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection
                    .All(addressDetails => !_australianCountryCodesDictionary.ContainsKey(addressDetails.INCDTLS166));

            // The ?. operator skips the whole rule when the report has no income collection.
            report.Rp_IncomeCollection?.ForEach(
                income =>
                    {
                        // The "Changed residence" branch only passes when every country listed is
                        // outside the Australian code dictionary. The other two statuses pass no
                        // matter which countries are listed.
                        if (income.INCDTLS161 == "Joint Petroleum"
                            && (income.INCDTLS162 == "Timor-Leste resident" || income.INCDTLS162 == "Resident of another country" || (income.INCDTLS162 == "Changed residence" && incdtls166InSet(income)))
                            && income.INCDTLS178 != null)
                        {
                            // OccurrenceIndex adds this income's position to the location, so each
                            // failing income gets its own message.
                            var processMessage = new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.INCDTLS.000350",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Foreign employment income net amount must not be provided",
                                    LongDescription = "Where the Foreign employment income type is \"Joint Petroleum\" and the corresponding Foreign employment residency status indicates the individual was not an Australian resident for tax purposes for any period within the financial year, the Foreign employment income net amount must not be provided",
                                    Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income" + this.OccurrenceIndex(income.OccurrenceIndex) + "/tns:OrganisationNameDetails/tns:ForeignEmployment/tns:InternationalDealingsIncomePaymentSummaryA",
                                    Parameters = new ProcessMessageParameters
                                        {
                                            new ProcessMessageParameter
                                                {
                                                    Name = "RuleIdentifier",
                                                    Value = "VR.PRIBEZA.INCDTLS.000350"
                                                },
                                            new ProcessMessageParameter
                                                {
                                                    Name = nameof(income.INCDTLS161),
                                                    Value = income.INCDTLS161
                                                },
                                            new ProcessMessageParameter
                                                {
                                                    Name = nameof(income.INCDTLS162),
                                                    Value = GetValueOrEmpty(income.INCDTLS162)
                                                },
                                            new ProcessMessageParameter
                                                {
                                                    Name = nameof(income.INCDTLS178),
                                                    Value = GetValueOrEmpty(income.INCDTLS178)
                                                }
                                        }
                                };
                            // After the object initializer, one INCDTLS166 parameter is appended
                            // per address detail, so the message lists every country code on that
                            // income. If the collection is null, nothing is appended.
                            income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection?.ForEach(addressDetails => processMessage.Parameters.Add(new ProcessMessageParameter
                                {
                                    Name = nameof(addressDetails.INCDTLS166),
                                    Value = addressDetails.INCDTLS166
                                }));
                            // The message is added inside the loop, so the response gets one entry
                            // per failing income.
                            response.Add(processMessage);
                        }
                    });
        }

        /// <summary>
        /// Adds one error for each income that provides INCDTLS179 when its type is "Foreign", or
        /// when its type is "Joint Petroleum" and its status shows Australian or Timor-Leste
        /// residence.
        /// </summary>
        protected void VRATOINCDTLS000352(List<ProcessMessageDocument> response, INCDTLS2020 report)
        {
            // True when the address collection exists and every INCDTLS166 code is a key in
            // _australianAndTlCountryCodesDictionary. An empty non-null collection passes because
            // All returns true on no elements.
            Func<INCDTLS2020.Rp_Income, bool> incdtls166InSet = income =>
                income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection != null &&
                income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection
                    .All(addressDetails => _australianAndTlCountryCodesDictionary.ContainsKey(addressDetails.INCDTLS166));

            report.Rp_IncomeCollection?.ForEach(
                income =>
                    {
                        // A "Foreign" income needs only a non-null INCDTLS179 to fail. The
                        // residency tests apply only to "Joint Petroleum", and "Changed residence"
                        // needs every listed country to be in the combined dictionary.
                        if ((income.INCDTLS161 == "Foreign" || (income.INCDTLS161 == "Joint Petroleum" && (income.INCDTLS162 == "Australian resident" || income.INCDTLS162 == "Timor-Leste resident" || (income.INCDTLS162 == "Changed residence" && incdtls166InSet(income)))))
                            && income.INCDTLS179 != null
                            )
                        {
                            // The parameters and the occurrence-indexed location are built the
                            // same way as for rule 000350, so each failing income produces its own
                            // message.
                            var processMessage = new ProcessMessageDocument
                                {
                                    Code = "CMN.PRIBEZA.INCDTLS.000352",
                                    Severity = ProcessMessageSeverity.Error,
                                    Description = "Foreign employment income other non-refundable tax offset must not be provided",
                                    LongDescription = "Where the Foreign employment income type is \"Foreign\", or the Foreign employment income type is \"Joint Petroleum\" and the corresponding Foreign employment residency status indicates the individual was either an Australian or Timor-Leste resident for tax purposes for the entirety of the financial year, the Foreign employment income other non-refundable tax offset amount must not be provided",
                                    Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income" + this.OccurrenceIndex(income.OccurrenceIndex) + "/tns:OrganisationNameDetails/tns:ForeignEmployment/tns:TaxOffsetClaimNonRefundableOtherA",
                                    Parameters = new ProcessMessageParameters
                                        {
                                            new ProcessMessageParameter
                                                {
                                                    Name = "RuleIdentifier",
                                                    Value = "VR.PRIBEZA.INCDTLS.000352"
                                                },
                                            new ProcessMessageParameter
                                                {
                                                    Name = nameof(income.INCDTLS161),
                                                    Value = income.INCDTLS161
                                                },
                                            new ProcessMessageParameter
                                                {
                                                    Name = nameof(income.INCDTLS162),
                                                    Value = GetValueOrEmpty(income.INCDTLS162)
                                                },
                                            new ProcessMessageParameter
                                                {
                                                    Name = nameof(income.INCDTLS179),
                                                    Value = GetValueOrEmpty(income.INCDTLS179)
                                                }
                                        }
                                };
                            // One INCDTLS166 parameter is appended per address detail of this
                            // income, and nothing is appended when the collection is null.
                            income.Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection?.ForEach(addressDetails => processMessage.Parameters.Add(new ProcessMessageParameter
                                {
                                    Name = nameof(addressDetails.INCDTLS166),
                                    Value = addressDetails.INCDTLS166
                                }));
                            // Added once per failing income, inside the ForEach.
                            response.Add(processMessage);
                        }
                    });
        }

        /// <summary>
        /// Adds one error when some income has a positive INCDTLS177 but no lump sum arrears
        /// payments, and the report's total count of lump sums in arrears is below 15.
        /// </summary>
        protected void VRATOINCDTLS000362(List<ProcessMessageDocument> response, INCDTLS2020 report)
        {
            // LumpSumNonExempt(^INCDTLS109)
            bool condition1 = false;
            // Has INCDTLS117 or INCDTLS118 or INCDTLS119 (where INCDTLS109 is true) && No INCDTLS525
            bool condition2 = false;
            bool condition3 = false;
            bool condition4 = false;
            // Count of all INCDTLS526
            int condition5 = 0;

            // With no income collection, condition1 stays false and no message is produced.
            if (report.Rp_IncomeCollection != null)
            {
                foreach (var rpIncome in report.Rp_IncomeCollection)
                {
                    if (!condition1) // Once Condition1 = true, it remains true. Hence check for condition1 only if its false.
                    {
                        // Both flags are reset for each income, so an income without a foreign
                        // employment collection cannot inherit the previous income's values and
                        // wrongly set condition1.
                        condition2 = false;
                        condition3 = false;

                        if (rpIncome.Rp_Income_OrganisationNameDetails_ForeignEmploymentCollectionExists)
                        {
                            // condition2 and condition3 are only evaluated for incomes that have a
                            // foreign employment collection.
                            condition2 = rpIncome.INCDTLS177 > 0;
                            // A count of zero or less means this income has no lump sum arrears
                            // payment instances.
                            condition3 = rpIncome.Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollectionCount <= 0;
                        }

                        // One income meeting both flags is enough to set condition1, and the loop
                        // then stops re-evaluating.
                        condition1 = (condition2 && condition3);
                    }
                }
            }

            if (condition1)
            {
                // The report-wide total is only computed when condition1 holds; otherwise
                // condition5 stays 0.
                condition5 = GetTotalNumberOfLumpSumInArrears(report);

                // The threshold is strict. For example, a total of 14 raises the error and a total
                // of 15 does not.
                condition4 = (condition5 < 15);
                if (condition4)
                {
                    // One message is raised per report. The second parameter carries condition4,
                    // and the third carries the raw total in condition5.
                    var processMessage = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000362",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Foreign employment income payment summary lump sum in arrears payment details must be provided",
                        LongDescription = "Where a positive Foreign employment income lump sum E amount is present for a Foreign employment income payment summary, at least one Foreign employment income payment summary lump sum in arrears payment instance must be provided",
                        Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:ForeignEmployment/tns:FEIPSLumpSumArrearsPaymentCollection/tns:FEIPSLumpSumArrearsPayment",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.INCDTLS.000362"
                            },
                            new ProcessMessageParameter
                            {
                                Name = "Condition 1: INCDTLS117 or INCDTLS118 or INCDTLS119 (where INCDTLS109 is true) is greater than 0 and no instances of INCDTLS525",
                                Value = condition1.ToString()
                            },
                            new ProcessMessageParameter
                            {
                                Name = "Condition 2: Count of all instances of Lump Sum In Arrears < 15 ",
                                Value = condition4.ToString()
                            },
                            new ProcessMessageParameter
                            {
                                Name = "Total Number of Lump Sum In Arrears ",
                                Value = condition5.ToString()
                            }
                        }
                    };
                    response.Add(processMessage);
                }
            }
        }

        /// <summary>
        /// Adds one error when some foreign income has a positive INCDTLS195 and no lump sum
        /// arrears payments, and the combined count of several kinds of lump sum tuples across the
        /// report is below 15.
        /// </summary>
        protected void VRATOINCDTLS000363(List<ProcessMessageDocument> response, INCDTLS2020 reportIn)
        {
            // Count(^INCDTLS185) > 0 && ^INCDTLS195 > 0 && Count(^INCDTLS528) = 0
            bool condition1 = (reportIn.Rp_ForeignIncomeCollection != null && reportIn.Rp_ForeignIncomeCollection.Any(INCDTLS195Repeat => INCDTLS195Repeat.INCDTLS195 > 0 && INCDTLS195Repeat.Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollectionCount == 0));
            // Count(^INCDTLS150)
            int condition2 = 0;
            // CountOccurrence(^INCDTLS160, Count(^INCDTLS522) > 0)
            int condition3 = 0;
            // CountOccurrence(^INCDT108, Count(^INCDTLS525) > 0)
            int condition4 = 0;
            // CountOccurrence(^INCDTLS185, Count(^INCDTLS528) > 0)
            int condition5 = 0;
            // CountOccurrence(^INCDTLS207, Count(^INCDTLS531) > 0)
            int condition6 = 0;

            // The five counts are only gathered when condition1 holds; otherwise they stay 0 and
            // no message is added.
            if (condition1)
            {
                // Counts every INCDTLS150 tuple in the report, whatever its contents.
                condition2 = GetCountOfAllINCDTLS150Tuples(reportIn);

                // Each of the next four helpers counts parent tuples that hold at least one child
                // tuple of the named kind, rather than counting the children themselves.
                condition3 = GetCountOfAllINCDTLS160TuplesContainingINCDTLS522Tuples(reportIn);

                condition4 = GetCountOfAllINCDTLS108TuplesContainingINCDTLS525Tuples(reportIn);

                condition5 = GetCountOfAllINCDTLS185TuplesContainingINCDTLS528Tuples(reportIn);

                condition6 = GetCountOfAllINCDTLS207TuplesContainingINCDTLS531Tuples(reportIn);

                // The counts are summed before the comparison. For example, counts of 3, 2, 4, 1
                // and 0 sum to 10, which is below 15, so the error is raised.
                if ((condition2 + condition3 + condition4 + condition5 + condition6) < 15)
                {
                    // The parameters echo condition1 and every count, so the message shows which
                    // values were used in the sum.
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.INCDTLS.000363",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Foreign employment income non-payment summary lump sum in arrears payment details must be provided",
                        LongDescription = "Where a positive Exempt foreign income lump sum in arrears amount is present for a Foreign employment income non-payment summary, at least one Foreign employment income non-payment summary lump sum in arrears payment instance must be provided",
                        Location = "/tns:INCDTLS/tns:Rp/tns:ForeignIncomeCollection/tns:ForeignIncome/tns:FEINPSLumpSumArrearsPaymentCollection/tns:FEINPSLumpSumArrearsPayment",
                        Parameters = new ProcessMessageParameters
                        {
                            new ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.INCDTLS.000363"
                            },
                            new ProcessMessageParameter
                            {
                                Name = "(^INCDTLS185 <> NULL AND ^INCDTLS195 > 0 AND Count(^INCDTLS528) = 0)",
                                Value = condition1.ToString()
                            },
                            new ProcessMessageParameter
                            {
                                Name = "Count(^INCDTLS150)",
                                Value = condition2.ToString()
                            },
                            new ProcessMessageParameter
                            {
                                Name = "CountOccurrence(^INCDTLS160, Count(^INCDTLS522) > 0)",
                                Value = condition3.ToString()
                            },
                            new ProcessMessageParameter
                            {
                                Name = "CountOccurrence(^INCDTLS108, Count(^INCDTLS525) > 0)",
                                Value = condition4.ToString()
                            },
                            new ProcessMessageParameter
                            {
                                Name = "CountOccurrence(^INCDTLS185, Count(^INCDTLS528) > 0)",
                                Value = condition5.ToString()
                            },
                            new ProcessMessageParameter
                            {
                                Name = "CountOccurrence(^INCDTLS207, Count(^INCDTLS531) > 0)",
                                Value = condition6.ToString()
                            }
                        }
                    });
                }
            }
        }

        #endregion BR Subroutine Methods
    }
}
