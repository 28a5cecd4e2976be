/*
 * Checks an IITR2018 report against a series of cross-field return rules and records each breach
 * as a ProcessMessageDocument appended to the caller's list. The single method runs independent
 * if-blocks in sequence. Each block reads scalar report fields and the child context collections
 * (SLSP, SC, SaW, ETP, LOSS, PHI), derives totals or date comparisons, and adds an error or
 * warning carrying a code, a location path into the XBRL instance, and parameters that echo its
 * inputs. No block uses another block's result, so block order only sets message order. The
 * per-row rules near the end loop over collections and can add one message per offending row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    public partial class IITR2018Validator
    {
        /// <summary>
        /// Both report and response are dereferenced without checks, so both must be non-null.
        /// Messages are added to the given list, which is also the return value, so the caller sees
        /// the additions through either reference. Most amounts are read through GetValueOrDefault,
        /// so an absent nullable counts as zero or as the default date. A missing child collection
        /// is treated as empty, through explicit null tests or through ?. combined with ?? 0.
        /// </summary>
        protected List<ProcessMessageDocument> ValidateManualRules(IITR2018 report, List<ProcessMessageDocument> response)
        {
            // This is the inclusive day count of the reporting period: end minus start plus one,
            // so dates 364 days apart give 365. If either date is null the difference is null,
            // GetValueOrDefault yields a zero TimeSpan, and surchargeDays becomes 1.
            var surchargeDays = (report.RPEndDate - report.RPStartDate).GetValueOrDefault().TotalDays + 1;
            // The flag is true when IITR177 is absent or below surchargeDays and a computed income
            // total passes a threshold. The ternary test chooses the threshold. When IITR213 has
            // text or IITR171 has a value, a longer sum must exceed 180000 plus, when IITR171
            // exceeds 1, 1500 * IITR171 - 1. This sum also adds IITR225, the IITR492/IITR493 pair,
            // IITR227, IITR234 and IITR231, and subtracts IITR236. Otherwise a shorter sum must
            // exceed 90000. With IITR171 = 3 the bound is 180000 + 4499 = 184499; with IITR171 = 1
            // it stays 180000.
            var taxableIncRequired =
                (report.IITR177 == null || Convert.ToDouble(report.IITR177.GetValueOrDefault()) < surchargeDays) &&
                (!string.IsNullOrWhiteSpace(report.IITR213) || report.IITR171.HasValue
                    ? (report.IITR157.GetValueOrDefault() > 0 ? report.IITR157.GetValueOrDefault() : 0) +
                      ((report.IITR490.GetValueOrDefault() + report.IITR491.GetValueOrDefault()) > 3772
                          ? report.IITR490.GetValueOrDefault() + report.IITR491.GetValueOrDefault()
                          : 0) +
                      (report.IITR157.GetValueOrDefault() > 0 ? report.IITR330.GetValueOrDefault() : 0) +
                      report.IITR399.GetValueOrDefault() -
                      ((report.IITR29 > ConvertToDate(30, 6, report.IITR10.GetValueOrDefault() - 55) || report.IITR29 <= ConvertToDate(1, 7, report.IITR10.GetValueOrDefault() - 61)) && report.RPSLSPSeqNumContextCollection != null
                          ? report.RPSLSPSeqNumContextCollection.FindAll(f => f.IITR102 != true).Sum(f => f.IITR99.GetValueOrDefault())
                          : 0) +
                      report.IITR204.GetValueOrDefault() + report.IITR205.GetValueOrDefault() + report.IITR201.GetValueOrDefault() +
                      (report.RPSCSeqNumContextCollection?.Sum(f => f.IITR362.GetValueOrDefault()) ?? 0) +
                      report.IITR225.GetValueOrDefault() +
                      ((report.IITR492.GetValueOrDefault() + report.IITR493.GetValueOrDefault()) > 3772
                          ? report.IITR492.GetValueOrDefault() + report.IITR493.GetValueOrDefault()
                          : 0) + report.IITR227.GetValueOrDefault() + report.IITR234.GetValueOrDefault() + report.IITR231.GetValueOrDefault() -
                      report.IITR236.GetValueOrDefault() > 180000 + (report.IITR171.GetValueOrDefault() > 1
                          ? 1500 * report.IITR171.GetValueOrDefault() - 1
                          : 0)
                    : (report.IITR157.GetValueOrDefault() > 0 ? report.IITR157.GetValueOrDefault() : 0) +
                      ((report.IITR490.GetValueOrDefault() + report.IITR491.GetValueOrDefault()) > 3772
                          ? report.IITR490.GetValueOrDefault() + report.IITR491.GetValueOrDefault()
                          : 0) +
                      (report.IITR157.GetValueOrDefault() > 0 ? report.IITR330.GetValueOrDefault() : 0) +
                      report.IITR399.GetValueOrDefault() -
                      ((report.IITR29 > ConvertToDate(30, 6, report.IITR10.GetValueOrDefault() - 55) || report.IITR29 <= ConvertToDate(1, 7, report.IITR10.GetValueOrDefault() - 61)) && report.RPSLSPSeqNumContextCollection != null
                          ? report.RPSLSPSeqNumContextCollection.FindAll(f => f.IITR102 != true).Sum(f => f.IITR99.GetValueOrDefault())
                          : 0) +
                      report.IITR204.GetValueOrDefault() + report.IITR205.GetValueOrDefault() + report.IITR201.GetValueOrDefault() +
                      (report.RPSCSeqNumContextCollection?.Sum(f => f.IITR362.GetValueOrDefault()) ?? 0) >
                      90000);

            // Both sums behind taxableIncRequired follow the same term rules. IITR157 counts only
            // when it is positive, and IITR330 counts only when IITR157 is positive. IITR490 +
            // IITR491 counts only when together they exceed 3772: 2000 + 2000 = 4000 is added in
            // full, while 1800 + 1800 = 3600 adds nothing. The same rule applies to IITR492 +
            // IITR493 in the longer sum. The IITR99 amounts of SLSP rows whose IITR102 is not true
            // are subtracted only when the collection exists and IITR29 passes either
            // ConvertToDate comparison. A null IITR29 makes both lifted comparisons false.
            if (taxableIncRequired)
            {
                // Warns when IITR201 exceeds 8% of the IITR62 total across all salary and wage
                // rows. With IITR62 totalling 50000 the limit is 4000, so an IITR201 of 4500 fires
                // and 4000 does not. A null SaW collection skips the warning entirely instead of
                // comparing against zero, because the null test short-circuits first.
                if (report.RPSaWSeqNumContextCollection != null && Convert.ToDouble(report.IITR201.GetValueOrDefault()) > Convert.ToDouble(report.RPSaWSeqNumContextCollection.Sum(f => f.IITR62.GetValueOrDefault())) * 0.08)
                {
                    // The location path targets the reporting party's own context through RPId.
                    // The parameters echo every input to taxableIncRequired plus the IITR62 total,
                    // so the message shows the figures behind the flag.
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.IITR.000013",
                        Severity = ProcessMessageSeverity.Warning,
                        Description = @"Check reportable employer superannuation contributions as MLS liability may be incurred",
                        LongDescription = @"Check that compulsory super contributions have not been included in reportable employer superannuation contributions at the income test section. Some reportable employer superannuation contributions are incorrectly reported on payment summaries, these amounts are generally salary sacrifice super contributions only. Incorrect reporting may cause a MLS liability.",
                        Location = @"/xbrli:xbrl/tns:SuperannuationContribution.EmployerReportable.Amount[@contextRef='" + report.RPId + "']"
                        , Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter
									{
									// Each parameter list starts with the rule identifier and then
									// lists the inputs. GetValueOrDefault renders an absent amount
									// as its default, so a parameter showing zero may mean either
									// zero or not supplied. Collection-derived parameters instead
									// show the literal text null when the collection itself is
									// missing.
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.000013"
									}
                        

                                      ,new ProcessMessageParameter
                                      {
                                          Name = @"IITR177",
                                          Value = report.IITR177.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR213",
                                          Value = report.IITR213
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR171",
                                          Value = report.IITR171.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR157",
                                          Value = report.IITR157.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR490",
                                          Value = report.IITR490.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR491",
                                          Value = report.IITR491.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR330",
                                          Value = report.IITR330.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR399",
                                          Value = report.IITR399.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR29",
                                          Value = GetValueOrEmpty(report.IITR29)
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR10",
                                          Value = report.IITR10.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR99",
                                          Value = report.RPSLSPSeqNumContextCollection == null ? @"null" :
                                          report.RPSLSPSeqNumContextCollection.FindAll(f => f.IITR102 != true)
                                              .Sum(f => f.IITR99).ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR204",
                                          Value = report.IITR204.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR205",
                                          Value = report.IITR205.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR201",
                                          Value = report.IITR201.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR362",
                                          Value = report.RPSCSeqNumContextCollection == null ? @"null" :
                                          report.RPSCSeqNumContextCollection.Sum(f => f.IITR362).ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR225",
                                          Value = report.IITR225.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR492",
                                          Value = report.IITR492.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR493",
                                          Value = report.IITR493.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR227",
                                          Value = report.IITR227.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR234",
                                          Value = report.IITR234.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR231",
                                          Value = report.IITR231.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR236",
                                          Value = report.IITR236.GetValueOrDefault().ToString()
                                      },
                                      new ProcessMessageParameter
                                      {
                                          Name = @"IITR62",
                                          Value = report.RPSaWSeqNumContextCollection == null ? @"null" :
                                          report.RPSaWSeqNumContextCollection.Sum(f => f.IITR62).ToString()
                                      }
                                    }
                    });
                }
            }
            // Raises an error when IITR329 is present and no salary and wage row has an IITR62
            // that is both non-null and non-zero. HasValue is the trigger, so an IITR329 of 0
            // still demands salary income. A missing SaW collection counts as having no such row.
            if ((report.IITR329.HasValue && (report.RPSaWSeqNumContextCollection == null || !report.RPSaWSeqNumContextCollection.Exists(context => context.IITR62 != 0 && context.IITR62 != null))))
            {
                // This location path has no contextRef predicate, so it identifies the element by
                // name alone.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.000265",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Salary and wage income must be greater than $0 where net foreign employment income is reported.",
                    Location = @"/xbrli:xbrl/tns:InternationalDealings.ForeignEmploymentIncomePaymentSummary.Amount"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									// The IITR62 parameter totals all SaW rows. The nullable Sum
									// skips null members and gives 0 when every member is null, so
									// the text reads null only when the collection is absent.
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.000265"
									}
                                    
        ,new ProcessMessageParameter
										{
											Name = @"IITR329",
											Value = report.IITR329.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR62",
											Value = report.RPSaWSeqNumContextCollection == null ? @"null" :
											report.RPSaWSeqNumContextCollection.Sum(f => f.IITR62).ToString()
										}
																			}
                });
            }
            // Raises an error when any superannuation lump sum row has a payment date IITR97
            // before RPStartDate or after RPEndDate; dates equal to either bound pass. Lifted
            // comparisons with null are false, so a row without IITR97, or a report missing a
            // period date, never trips the rule. The ?? false turns a missing collection into no
            // error.
            if ((report.RPSLSPSeqNumContextCollection != null || report.RPSLSPSeqNumContextCollection != null) && ((report.RPSLSPSeqNumContextCollection?.Any(IITR97Repeat => IITR97Repeat.IITR97 < report.RPStartDate) ?? false) || (report.RPSLSPSeqNumContextCollection?.Any(IITR97Repeat => IITR97Repeat.IITR97 > report.RPEndDate) ?? false)))
            {
                // The location carries no contextRef, so it does not identify which SLSP row was
                // out of range, and only the rule identifier is passed as a parameter.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.100002",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"SLS date of payment must be within income year.",
                    Location = @"/xbrli:xbrl/tns:Income.Superannuation.LumpSumPayment.Date"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.100002"
									}
                                    }
                });
            }
            // Applies the same inclusive range test to the payment date IITR73 of each employment
            // termination payment row. One row outside the RPStartDate to RPEndDate window raises
            // a single error for the whole report, not one per row.
            if ((report.RPETPSeqNumContextCollection != null || report.RPETPSeqNumContextCollection != null) && ((report.RPETPSeqNumContextCollection?.Any(IITR73Repeat => IITR73Repeat.IITR73 < report.RPStartDate) ?? false) || (report.RPETPSeqNumContextCollection?.Any(IITR73Repeat => IITR73Repeat.IITR73 > report.RPEndDate) ?? false)))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.100003",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"ETP date of payment must be within income year.",
                    Location = @"/xbrli:xbrl/tns:Income.EmploymentTerminationPayment.Date"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.100003"
									}
                                    }
                });
            }
            // Computes the expected adjusted taxable income as a double. It starts with IITR157
            // when positive. It adds the fringe amounts when IITR490 + IITR491 exceed 3772,
            // weighted as Math.Floor(IITR490 * 0.53 + IITR491). It then adds IITR201 through
            // IITR205 and the IITR362 total of the SC rows, and subtracts IITR206. For example,
            // IITR490 = 3000 and IITR491 = 1000 sum to 4000, so Floor(1590 + 1000) = 2590 is
            // added. The decimal inner sum is converted to double once, after the subtraction.
            var rpTaxableIncomeTest = (report.IITR157.GetValueOrDefault() > 0 ? Convert.ToDouble(report.IITR157.GetValueOrDefault()) : 0) +
                                      ((report.IITR490.GetValueOrDefault() + report.IITR491.GetValueOrDefault()) > 3772
                                          ? (Math.Floor((Convert.ToDouble(report.IITR490.GetValueOrDefault()) * 0.53) +
                                                        Convert.ToDouble(report.IITR491.GetValueOrDefault())))
                                          : 0) + (Convert.ToDouble(report.IITR201.GetValueOrDefault() + report.IITR202.GetValueOrDefault() + report.IITR203.GetValueOrDefault() +
                                                                   report.IITR204.GetValueOrDefault() + report.IITR205.GetValueOrDefault() + (report.RPSCSeqNumContextCollection?.Sum(f => f.IITR362.GetValueOrDefault()) ?? 0) -
                                                                   report.IITR206.GetValueOrDefault()));
            // When IITR28 is set, this scales rpTaxableIncomeTest up to a full period. It
            // multiplies by the period's inclusive day count and divides by the inclusive days
            // from RPStartDate to IITR28. For a 365-day period with IITR28 182 days after the
            // start, 36600 becomes 36600 * 365 / 183 = 73000. This path reads .Value on both
            // period dates, so they must be present or an InvalidOperationException is thrown. The
            // scaled figure is only compared when IITR28 falls inside the period.
            var rpIncomeTestThreshold = report.IITR28 == null
                ? 0
                : rpTaxableIncomeTest *
                  (((report.RPEndDate - report.RPStartDate).Value.TotalDays + 1) /
                    ((Convert.ToDateTime(report.IITR28) - report.RPStartDate).Value.TotalDays + 1));

            // Raises error 023015 when IITR208 is more than 1 away from the expected value, in any
            // of three cases. If IITR28 is absent or after RPEndDate, IITR208 is compared with
            // rpTaxableIncomeTest. If IITR28 falls inside the period, it is compared with
            // rpIncomeTestThreshold. If IITR28 is before RPStartDate, any non-zero IITR208 fails.
            // For an expected 50000, values from 49999 to 50001 pass and 50001.5 fails. An absent
            // IITR208 is read as 0, which fails unless the expected value is within 1 of zero.
            if (((report.IITR28 == null || Convert.ToDateTime(report.IITR28) > report.RPEndDate) &&
                 (report.IITR208 != null && Convert.ToDouble(report.IITR208) < rpTaxableIncomeTest - 1 ||
                  Convert.ToDouble(report.IITR208) > rpTaxableIncomeTest + 1 ||
                  report.IITR208 == null && (0 < rpTaxableIncomeTest - 1 || 0 > rpTaxableIncomeTest + 1))) ||
                (report.IITR28 != null && Convert.ToDateTime(report.IITR28) > report.RPStartDate.Value.AddDays(-1) &&
                 Convert.ToDateTime(report.IITR28) < report.RPEndDate.Value.AddDays(1) &&
                 (report.IITR208 != null && (Convert.ToDouble(report.IITR208.GetValueOrDefault()) < rpIncomeTestThreshold - 1 || Convert.ToDouble(report.IITR208.GetValueOrDefault()) > rpIncomeTestThreshold + 1) ||
                  report.IITR208 == null && (0 < rpIncomeTestThreshold - 1 || 0 > rpIncomeTestThreshold + 1))) ||
                (report.IITR28 != null && report.IITR28 < report.RPStartDate && report.IITR208.GetValueOrDefault() != 0))
            {
                // The location targets the reporting party's adjusted taxable income element. The
                // parameters list every input to both expected values plus the period dates, so
                // the scaling can be recomputed from the message alone.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.023015",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Adjusted taxable income is incorrect",
                    LongDescription = @"Adjusted taxable income must equal the sum of Taxable income or loss (when amount above $0), Reportable employer superannuation contributions, Tax-free government pensions, Target foreign income, Net financial investment loss, Net rental property loss, and all Deduction claimed amounts, plus Total reportable fringe benefits amount from employers not exempt under section 57A and 53.0% of Total reportable fringe benefits amount from employers exempt under section 57A (when combined Total reportable fringe benefits amount above $3,772), less Child support you paid. If you are completing a tax return for a deceased person, this value must be divided by the number of days the taxpayer was alive during the financial year and multiplied by the total number of days in the financial year.",
                    Location = @"/xbrli:xbrl/tns:Income.TaxableAdjusted.Amount[@contextRef='" + report.RPId + "']"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.100043"
									}
                                    
                        
                            ,new ProcessMessageParameter
										{
											Name = @"IITR28",
											Value = GetValueOrEmpty(report.IITR28)
										},
										new ProcessMessageParameter
										{
											Name = @"IITR157",
											Value = report.IITR157.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR201",
											Value = report.IITR201.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR202",
											Value = report.IITR202.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR203",
											Value = report.IITR203.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR204",
											Value = report.IITR204.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR205",
											Value = report.IITR205.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR206",
											Value = report.IITR206.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR208",
											Value = report.IITR208.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR362",
											Value = report.RPSCSeqNumContextCollection == null ? @"null" :
											report.RPSCSeqNumContextCollection.Sum(f => f.IITR362.GetValueOrDefault()).ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR490",
											Value = report.IITR490.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR491",
											Value = report.IITR491.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"StartDate",
											Value = GetValueOrEmpty(report.RPStartDate)
										},
										new ProcessMessageParameter
										{
											Name = @"EndDate",
											Value = GetValueOrEmpty(report.RPEndDate)
										}
										                }
                });
            }
            // Warns when IITR163 is exactly the string Single and no SC row carries any IITR362
            // value. String == is an ordinal, case-sensitive comparison, so other casings do not
            // match. An IITR362 of 0 counts as present and suppresses the warning. Since the block
            // only runs when no IITR362 exists, the IITR362 parameter is the fixed text null.
            if ((report.IITR163 == @"Single" && (report.RPSCSeqNumContextCollection == null || !report.RPSCSeqNumContextCollection.Exists(context => context.IITR362 != null))))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.200014",
                    Severity = ProcessMessageSeverity.Warning,
                    Description = @"Check deductible personal superannuation contributions",
                    LongDescription = @"Rebate income is used to determine eligibility for the Seniors and pensioners tax offset. Where applicable, complete Deductible personal superannuation contributions from the Supplementary section.",
                    Location = @"/xbrli:xbrl/tns:TaxOffsetClaim.SeniorAndPensioner.Code"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.200014"
									}
                                    
                        
                            ,new ProcessMessageParameter
										{
											Name = @"IITR163",
											Value = report.IITR163
										},
										new ProcessMessageParameter
										{
											Name = @"IITR362",
											Value = @"null"
										}
										}
                });
            }
            // Warns when the reporting party exists, IITR176 is not true (false or absent),
            // IITR177 is below the inclusive day count, and no SC row has IITR362. Here the count
            // uses TimeSpan.Days on GetValueOrDefault dates, so null period dates become default
            // DateTime values with a zero difference and a count of 1. An absent IITR177 reads as
            // 0, so for a 365-day period 0 < 365 passes.
            if ((report.RPExists && (report.IITR176 != true && (report.IITR177.GetValueOrDefault() < (report.RPEndDate.GetValueOrDefault() - report.RPStartDate.GetValueOrDefault()).Days + 1 &&
                                                                 (report.RPSCSeqNumContextCollection == null || !report.RPSCSeqNumContextCollection.Exists(context => context.IITR362 != null))))))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.200033",
                    Severity = ProcessMessageSeverity.Warning,
                    Description = @"Check deductible personal superannuation contributions",
                    LongDescription = @"Income for surcharge purposes is used to determine if the taxpayer is liable for Medicare Levy Surcharge. Where applicable, complete Deductible personal superannuation contributions from the Supplementary section.",
                    Location = @"/xbrli:xbrl/tns:IncomeTax.Deduction.SuperannuationContribution.Amount"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.200033"
									}
                                    
                            ,new ProcessMessageParameter
											{
												Name = @"IITR176",
												Value = GetValueOrEmpty(report.IITR176)
											},
											new ProcessMessageParameter
											{
												Name = @"IITR177",
												Value = report.IITR177.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR362",
												Value = @"null"
											}
											            }
                });
            }
            // Raises an error when four conditions all hold. First, IITR213 has text or IITR220 is
            // true. Second, IITR176 is exactly false; absent does not qualify. Third, an income
            // total exceeds 21980. Fourth, either IITR177 is absent or every listed spouse field
            // is absent. Unlike taxableIncRequired, IITR157 enters unclamped, so a negative value
            // lowers the total. When any SLSP row has IITR102 not true and the IITR29 test passes,
            // the value passed for subtraction is the IITR99 total of every row.
            if ((!string.IsNullOrWhiteSpace(report.IITR213) || report.IITR220 == true) && report.IITR176 == false &&
                (report.IITR157.GetValueOrDefault() +
                 ConditionalValue(report.IITR490.GetValueOrDefault() + report.IITR491.GetValueOrDefault() > 3772, report.IITR490.GetValueOrDefault() + report.IITR491.GetValueOrDefault(), 0M) +
                 ConditionalValue(report.IITR157.GetValueOrDefault() > 0, report.IITR330.GetValueOrDefault(), 0M) + report.IITR399.GetValueOrDefault() -
                 ConditionalValue(report.RPSLSPSeqNumContextCollection != null && report.RPSLSPSeqNumContextCollection.Any(IITR102Repeat => IITR102Repeat.IITR102 != true) &&
                                  (report.IITR29 > ConvertToDate(30, 6, report.IITR10.GetValueOrDefault() - 55) || report.IITR29.GetValueOrDefault() <= ConvertToDate(1, 7, report.IITR10.GetValueOrDefault() - 61)),
                                  report.RPSLSPSeqNumContextCollection != null ? report.RPSLSPSeqNumContextCollection.Sum(f => f.IITR99.GetValueOrDefault()) : 0M, 0M) +
                 report.IITR204.GetValueOrDefault() + report.IITR205.GetValueOrDefault() + report.IITR201.GetValueOrDefault() +
                 (report.RPSCSeqNumContextCollection?.Sum(f => f.IITR362.GetValueOrDefault()) ?? 0) >
                 21980) &&
                (report.IITR177 == null || (report.IITR225 == null && report.IITR226 == null && report.IITR227 == null && report.IITR492 == null && report.IITR493 == null && report.IITR231 == null && report.IITR234 == null && report.IITR236 == null)))
            {
                // C# evaluates method arguments before the call, so ConditionalValue receives all
                // its values already computed. That is why the SLSP total above carries its own
                // null check instead of depending on the test passed beside it. The location
                // targets the surcharge exemption day count.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.201034",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"Number of days not liable for surcharge or spouse income details is required",
                    LongDescription = @"Spouse's or de facto spouse's family name is present and the taxpayer had a spouse for the full year and had no Medicare levy surcharge. Combined Total reportable fringe benefits amounts exceed $3,772 and taxable income or loss plus total reportable fringe benefits amounts plus net amount on which family trust has been paid plus exempt foreign employment income exceeds $21,980 and number of days not liable for MLS, spouse income details also required.",
                    Location = @"/xbrli:xbrl/tns:IncomeTax.MedicareLevy.SurchargeExemptionDays.Count"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									// The IITR102 parameter reports whether any SLSP row has
									// IITR102 not true, and the IITR99 parameter totals every row;
									// both follow the condition above. bool.ToString yields True
									// or False with a capital letter, while an absent collection
									// gives the lowercase literal false. An absent collection
									// gives 0 for the IITR99 total.
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.200034"
									}
                                    
                                    
                        
                            ,new ProcessMessageParameter
										{
											Name = @"IITR213",
											Value = report.IITR213
										},
										new ProcessMessageParameter
										{
											Name = @"IITR220",
											Value = GetValueOrEmpty(report.IITR220)
										},
										new ProcessMessageParameter
										{
											Name = @"IITR176",
											Value = GetValueOrEmpty(report.IITR176)
										},
										new ProcessMessageParameter
										{
											Name = @"IITR157",
											Value = report.IITR157.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR490",
											Value = report.IITR490.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR491",
											Value = report.IITR491.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR330",
											Value = report.IITR330.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR399",
											Value = report.IITR399.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR102",
											Value = report.RPSLSPSeqNumContextCollection == null ? "false" :
											report.RPSLSPSeqNumContextCollection.Any(IITR102Repeat => IITR102Repeat.IITR102 != true).ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR29",
											Value = GetValueOrEmpty(report.IITR29)
										},
										new ProcessMessageParameter
										{
											Name = @"IITR10",
											Value = report.IITR10.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR99",
											Value = report.RPSLSPSeqNumContextCollection == null ? "0" :
											report.RPSLSPSeqNumContextCollection.Sum(f => f.IITR99.GetValueOrDefault()).ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR204",
											Value = report.IITR204.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR205",
											Value = report.IITR205.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR201",
											Value = report.IITR201.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR362",
											Value = report.RPSCSeqNumContextCollection == null ? @"null" :
											report.RPSCSeqNumContextCollection.Sum(f => f.IITR362).ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR177",
											Value = report.IITR177.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR225",
											Value = report.IITR225.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR226",
											Value = report.IITR226.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR227",
											Value = report.IITR227.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR492",
											Value = report.IITR492.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR493",
											Value = report.IITR493.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR231",
											Value = report.IITR231.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR234",
											Value = report.IITR234.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR236",
											Value = report.IITR236.GetValueOrDefault().ToString()
										}
										}
                });
            }
            // Warns about an apparent nil return when every listed scalar income and deduction
            // field is null. None of the child collections may hold a value in the member checked
            // for it: IITR62, IITR68, IITR71, IITR348, IITR561, IITR566, IITR362 or IITR375.
            // Absent collections count as empty. The test is on presence, not amount, so a field
            // set to 0 suppresses the warning and a return holding only zeros raises nothing.
            if ((((report.RPSaWSeqNumContextCollection == null || !report.RPSaWSeqNumContextCollection.Exists(context => context.IITR62 != null))) && report.IITR65 == null && ((report.RPEmpLSPSeqNumContextCollection == null || (!report.RPEmpLSPSeqNumContextCollection.Exists(context => context.IITR68 != null) && !report.RPEmpLSPSeqNumContextCollection.Exists(context => context.IITR71 != null))) && report.IITR86 == null && report.IITR89 == null && report.IITR92 == null && report.IITR93 == null && report.IITR505 == null && report.IITR94 == null && report.IITR95 == null && report.IITR115 == null && report.IITR118 == null && report.IITR119 == null && report.IITR120 == null && report.IITR134 == null && report.IITR136 == null && report.IITR137 == null && report.IITR139 == null && report.IITR141 == null && report.IITR148 == null && report.IITR502 == null && report.IITR503 == null && report.IITR504 == null && report.IITR154 == null && report.IITR156 == null && report.IITR242 == null && report.IITR243 == null && report.IITR245 == null && report.IITR246 == null && report.IITR252 == null && report.IITR255 == null && report.IITR259 == null && report.IITR260 == null && report.IITR265 == null && report.IITR281 == null && report.IITR285 == null && report.IITR306 == null && report.IITR311 == null && report.IITR316 == null && report.IITR318 == null && report.IITR323 == null && report.IITR327 == null && report.IITR334 == null && report.IITR335 == null && report.IITR337 == null && report.IITR339 == null && (report.RPIncSeqNumContextCollection == null || (!report.RPIncSeqNumContextCollection.Exists(context => context.IITR348 != null) && !report.RPIncSeqNumContextCollection.Exists(context => context.IITR561 != null) && !report.RPIncSeqNumContextCollection.Exists(context => context.IITR566 != null))) && report.IITR358 == null && ((report.RPSCSeqNumContextCollection == null || !report.RPSCSeqNumContextCollection.Exists(context => context.IITR362 != null))) && report.IITR370 == null && (report.RPOTHSeqNumContextCollection == null || !report.RPOTHSeqNumContextCollection.Exists(context => context.IITR375 != null)))))
            {
                // The location points at the salary and wage amount as the representative element,
                // without a contextRef.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.300013",
                    Severity = ProcessMessageSeverity.Warning,
                    Description = @"No income or deduction amounts present. Is this a nil return?",
                    Location = @"/xbrli:xbrl/tns:Income.SalaryOrWages.Amount"
                    
                        ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									// The block only runs when every checked value is null. So the
									// collection-member parameters are fixed null text, and each
									// scalar parameter prints its type's default through
									// GetValueOrDefault. The list therefore restates the condition
									// rather than reporting varied data.
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.300013"
									}
                                    
                            ,new ProcessMessageParameter
											{
												Name = @"IITR62",
												Value = @"null"
											},
											new ProcessMessageParameter
										{
											Name = @"IITR65",
											Value = report.IITR65.GetValueOrDefault().ToString()
										}
										,
			new ProcessMessageParameter
			{
				Name = @"IITR68",
				Value = @"null"
			},
			new ProcessMessageParameter
			{
				Name = @"IITR71",
				Value = @"null"
			},
			new ProcessMessageParameter
			{
				Name = @"IITR86",
				Value = report.IITR86.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR89",
				Value = report.IITR89.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR92",
				Value = report.IITR92.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR93",
				Value = report.IITR93.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR505",
				Value = report.IITR505.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR94",
				Value = report.IITR94.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR95",
				Value = report.IITR95.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR115",
				Value = report.IITR115.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR118",
				Value = report.IITR118.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR119",
				Value = report.IITR119.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR120",
				Value = report.IITR120.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR134",
				Value = report.IITR134.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR136",
				Value = report.IITR136.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR137",
				Value = report.IITR137.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR139",
				Value = report.IITR139.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR141",
				Value = report.IITR141.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR148",
				Value = report.IITR148.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR502",
				Value = report.IITR502.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR503",
				Value = report.IITR503.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR504",
				Value = report.IITR504.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR154",
				Value = report.IITR154.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR156",
				Value = report.IITR156.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR242",
				Value = report.IITR242.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR243",
				Value = report.IITR243.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR245",
				Value = report.IITR245.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR246",
				Value = report.IITR246.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR252",
				Value = report.IITR252.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR255",
				Value = report.IITR255.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR259",
				Value = report.IITR259.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR260",
				Value = report.IITR260.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR265",
				Value = report.IITR265.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR281",
				Value = report.IITR281.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR285",
				Value = report.IITR285.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR306",
				Value = report.IITR306.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR311",
				Value = report.IITR311.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR316",
				Value = report.IITR316.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR318",
				Value = report.IITR318.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR323",
				Value = report.IITR323.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR327",
				Value = report.IITR327.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR334",
				Value = report.IITR334.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR335",
				Value = report.IITR335.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR337",
				Value = report.IITR337.GetValueOrDefault().ToString()
			},
			new ProcessMessageParameter
			{
				Name = @"IITR339",
				Value = report.IITR339.GetValueOrDefault().ToString()
			}

													,
			new ProcessMessageParameter
			{
				Name = @"IITR348",
				Value = @"null"
			},
			new ProcessMessageParameter
			{
				Name = @"IITR561",
				Value = @"null"
			},
			new ProcessMessageParameter
			{
				Name = @"IITR566",
				Value = @"null"
			},
			new ProcessMessageParameter
				{
					Name = @"IITR358",
					Value = report.IITR358.GetValueOrDefault().ToString()
				}
												,
			new ProcessMessageParameter
			{
				Name = @"IITR362",
				Value = @"null"
			},
			new ProcessMessageParameter
				{
					Name = @"IITR370",
					Value = report.IITR370.GetValueOrDefault().ToString()
				}
												,
			new ProcessMessageParameter
			{
				Name = @"IITR375",
				Value = @"null"
			}
																		}
                });
            }
            // Warns when any of IITR134, IITR136, IITR137, IITR139 or IITR141 is positive while
            // IITR65 is absent and no SaW row has IITR62. On the income side presence decides, so
            // an IITR65 or IITR62 of 0 suppresses the warning. On the deduction side a zero,
            // negative or absent amount is ignored.
            if ((report.IITR65 == null && (report.RPSaWSeqNumContextCollection == null || !report.RPSaWSeqNumContextCollection.Exists(context => context.IITR62 != null)) &&
                 (report.IITR134.GetValueOrDefault() > 0 || report.IITR136.GetValueOrDefault() > 0 || report.IITR137.GetValueOrDefault() > 0 || report.IITR139.GetValueOrDefault() > 0 ||
                  report.IITR141.GetValueOrDefault() > 0)))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.300016",
                    Severity = ProcessMessageSeverity.Warning,
                    Description = @"Work related expense deductions can only be claimed if salary or allowance income is declared",
                    Location = @"/xbrli:xbrl/tns:Income.AllowancesEarningsTipsDirectorsFees.Amount"
                    
                                        
                                        ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									// IITR62 is written as fixed null text because the block runs
									// only when no SaW row holds a value.
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.300016"
									}
                                    
                    ,new ProcessMessageParameter
									{
									Name = @"IITR65",
									Value = report.IITR65.GetValueOrDefault().ToString()
									}
									,
			new ProcessMessageParameter
			{
				Name = @"IITR62",
				Value = @"null"
			},
			new ProcessMessageParameter
				{
					Name = @"IITR134",
					Value = report.IITR134.GetValueOrDefault().ToString()
				}
												,
			new ProcessMessageParameter
				{
					Name = @"IITR136",
					Value = report.IITR136.GetValueOrDefault().ToString()
				}
												,
			new ProcessMessageParameter
				{
					Name = @"IITR137",
					Value = report.IITR137.GetValueOrDefault().ToString()
				}
												,
			new ProcessMessageParameter
				{
					Name = @"IITR139",
					Value = report.IITR139.GetValueOrDefault().ToString()
				}
												,
			new ProcessMessageParameter
				{
					Name = @"IITR141",
					Value = report.IITR141.GetValueOrDefault().ToString()
				}
																		}});
            }
            // Raises an error when any of IITR281, IITR285 or IITR279 is negative and no loss row
            // has a non-blank IITR479. Null amounts read as 0, so they never count as a loss.
            // IsNullOrWhiteSpace treats a description of only spaces as blank.
            if (((report.IITR281.GetValueOrDefault() < 0 || report.IITR285.GetValueOrDefault() < 0 || report.IITR279.GetValueOrDefault() < 0) &&
                 (report.RPLOSSSeqNumContextCollection == null || !report.RPLOSSSeqNumContextCollection.Exists(context => !string.IsNullOrWhiteSpace(context.IITR479))))) {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.300039",
                    Severity = ProcessMessageSeverity.Error,
                    Description = @"'Business loss activity - Description of activity' is required",
                    LongDescription = @"When either a loss amount for primary production business income, non-primary production business income or Net Personal Services Income has been entered, Business loss activity details must be present",
                    Location = @"/xbrli:xbrl/tns:OrganisationDetails.MainIncomeActivity.Description"
                    
                    
                     ,
                                        Parameters = new ProcessMessageParameters
                                        {
                                            new ProcessMessageParameter
                                            {
                                                // IITR479 is written as null text because the
                                                // condition guarantees that no loss row has a
                                                // non-blank value.
                                                Name = @"RuleIdentifier",
                                                Value = @"VR.PRIBEZA.IITR.300039"
                                            },

                                            new ProcessMessageParameter
                                            {
                                                Name = @"IITR281",
                                                Value = report.IITR281.GetValueOrDefault().ToString()
                                            },
                                            new ProcessMessageParameter
                                            {
                                                Name = @"IITR285",
                                                Value = report.IITR285.GetValueOrDefault().ToString()
                                            },
                                            new ProcessMessageParameter
                                            {
                                                Name = @"IITR279",
                                                Value = report.IITR279.GetValueOrDefault().ToString()
                                            },


                                            new ProcessMessageParameter
                                            {
                                                Name = @"IITR479",
                                                Value = @"null"
                                            }
                        }
                });
            }

            // Raises an error when IITR302 is positive and a derived total exceeds 100000. The
            // total is IITR157 less the bracketed sum. It also subtracts IITR75 of the ETP rows
            // whose IITR76 passes IsMatch against ^(D|B|N)$, and IITR99 + IITR100 of the SLSP rows
            // whose IITR102 is exactly false. Finally it subtracts IITR311 and adds IITR154 and
            // IITR156. For example, IITR157 = 150000 with a bracket of 40000 and nothing else
            // gives 110000, which fails. An SLSP row with a null IITR102 is not subtracted.
            if (report.IITR302.GetValueOrDefault() > 0 &&
                (report.IITR157.GetValueOrDefault() -
                 (report.IITR242.GetValueOrDefault() + report.IITR243.GetValueOrDefault() - report.IITR245.GetValueOrDefault() - report.IITR246.GetValueOrDefault() + report.IITR281.GetValueOrDefault() + report.IITR299.GetValueOrDefault() + report.IITR306.GetValueOrDefault()) -
                 ((report.RPETPSeqNumContextCollection?.FindAll(context => IsMatch(context.IITR76, @"^(D|B|N)$", RegexOptions.None)).Sum(f => f.IITR75.GetValueOrDefault())) ?? 0M)
                 - ((report.RPSLSPSeqNumContextCollection?.FindAll(context => context.IITR102 == false)
                              .Sum(f => f.IITR99.GetValueOrDefault() + f.IITR100.GetValueOrDefault())) ?? 0) -
                 report.IITR311.GetValueOrDefault() + report.IITR154.GetValueOrDefault() + report.IITR156.GetValueOrDefault() > 100000))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.300087",
                    Severity = ProcessMessageSeverity.Error, Description = @"Taxpayer is ineligible to make deposits and claim deductions for deductible deposits",
                    LongDescription = @"Taxpayer is ineligible to make deposits and claim deductions for deductible deposits because taxpayer's non-primary production income exceeded the threshold amount",
                    Location =
                                       @"/xbrli:xbrl/tns:IncomeTax.Deduction.FarmManagementDeposits.Amount"
                                       
                                       ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									// The IITR75, IITR99 and IITR100 parameters repeat the row
									// filters from the condition, so the echoed totals match the
									// subtracted ones. The nullable Sum ignores null members, so
									// the text is null only when the collection is absent.
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.300087"
									}
                                       ,new ProcessMessageParameter
										{
											Name = @"IITR302",
											Value = report.IITR302.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR157",
											Value = report.IITR157.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR242",
											Value = report.IITR242.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR243",
											Value = report.IITR243.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR245",
											Value = report.IITR245.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR246",
											Value = report.IITR246.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR281",
											Value = report.IITR281.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR299",
											Value = report.IITR299.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR306",
											Value = report.IITR306.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR75",
											Value = report.RPETPSeqNumContextCollection == null ? @"null" :
											report.RPETPSeqNumContextCollection.FindAll(context => IsMatch(context.IITR76, @"^(D|B|N)$", RegexOptions.None)).Sum(f => f.IITR75).ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR99",
											Value = report.RPSLSPSeqNumContextCollection == null ? @"null" :
											report.RPSLSPSeqNumContextCollection.FindAll(context => context.IITR102 == false)
                                                .Sum(f => f.IITR99).ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR100",
											Value = report.RPSLSPSeqNumContextCollection == null ? @"null" :
											report.RPSLSPSeqNumContextCollection.FindAll(context => context.IITR102 == false)
                                                .Sum(f => f.IITR100).ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR311",
											Value = report.IITR311.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR154",
											Value = report.IITR154.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR156",
											Value = report.IITR156.GetValueOrDefault().ToString()
										}
										}
                });
            }
            // This is the income side of the rental test. It adds IITR250, IITR283, IITR292,
            // IITR296 and IITR324, plus IITR334 less the sum of IITR335, IITR336 and IITR337, plus
            // the IITR346 total of the RPInc rows. Absent fields and a missing collection
            // contribute 0.
            var netRentalIncome = report.IITR250.GetValueOrDefault() + report.IITR283.GetValueOrDefault() + report.IITR292.GetValueOrDefault() + report.IITR296.GetValueOrDefault() + report.IITR324.GetValueOrDefault() +
                                  (report.IITR334.GetValueOrDefault() - (report.IITR335.GetValueOrDefault() + report.IITR336.GetValueOrDefault() + report.IITR337.GetValueOrDefault())) +
                                  (report.RPIncSeqNumContextCollection?.Sum(f => f.IITR346.GetValueOrDefault()) ?? 0);
            // The opposing deductions are IITR143, IITR263 and the IITR373 total of the RPOTH
            // rows; a missing collection contributes 0.
            var netRentalDeductions = report.IITR143.GetValueOrDefault() + report.IITR263.GetValueOrDefault() +
                                      (report.RPOTHSeqNumContextCollection?.Sum(f => f.IITR373.GetValueOrDefault()) ?? 0);
            // When income is below deductions, IITR205 must hold the exact shortfall; otherwise it
            // must be zero or absent. With income 10000 and deductions 12500, IITR205 must be
            // 2500. Decimal equality has no tolerance, so 2500.50 fails, and an absent IITR205
            // fails too. With income 12500 and deductions 10000, any non-zero IITR205 fails, while
            // null passes through GetValueOrDefault.
            if ((netRentalIncome < netRentalDeductions && !(report.IITR205 != null && report.IITR205 == netRentalDeductions - netRentalIncome)) ||
                (netRentalIncome >= netRentalDeductions && report.IITR205.GetValueOrDefault() != 0))
            {
                    response.Add(new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.IITR.300094",
                        Severity = ProcessMessageSeverity.Error,
                        Description = @"Net Rental Property Loss is incorrect",
                        LongDescription = @"If the total of Net rental property income less Net rental property deductions is less than zero then the difference must be inserted at Net Rental property loss. If the difference exceeds zero then zero must be inserted at Net Rental property loss.",
                        Location = @"/xbrli:xbrl/tns:Tax.Losses.RentalPropertyNet.Amount"
                        
                        ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.300094"
									}
                                        
                        
                            ,new ProcessMessageParameter
											{
												Name = @"IITR250",
												Value = report.IITR250.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR283",
												Value = report.IITR283.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR292",
												Value = report.IITR292.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR296",
												Value = report.IITR296.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR324",
												Value = report.IITR324.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR334",
												Value = report.IITR334.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR335",
												Value = report.IITR335.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR336",
												Value = report.IITR336.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR337",
												Value = report.IITR337.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR346",
												Value = @"IITR346"
											},
											new ProcessMessageParameter
											{
												Name = @"IITR143",
												Value = report.IITR143.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR263",
												Value = report.IITR263.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR373",
												Value = @"IITR373"
											},
											new ProcessMessageParameter
											{
												Name = @"IITR205",
												Value = report.IITR205.GetValueOrDefault().ToString()
											}
											}
                    });
            }
            // Raises an error when rows with LossesSequenceDimensionValue 1, 2 and 3 all exist,
            // rows 2 and 3 have a blank IITR479, and row 1's IITR482 is exactly 8. It also
            // requires row 1's IITR487 to disagree with IITR299 + IITR300. An absent IITR487 fails
            // when that sum is non-zero, and a present one fails on any inequality. IITR299 =
            // 3000, IITR300 = 2000 and IITR487 = 5000 pass; IITR487 = 4999 fails. After ?. and ==
            // true handle an absent collection, the Exists tests ensure each later Find returns a
            // row.
            if (report.RPLOSSSeqNumContextCollection?.Exists(f => f.LossesSequenceDimensionValue == "1") == true && report.RPLOSSSeqNumContextCollection.Exists(f => f.LossesSequenceDimensionValue == "2") && report.RPLOSSSeqNumContextCollection.Exists(f => f.LossesSequenceDimensionValue == "3") && string.IsNullOrWhiteSpace(report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "2").IITR479) && string.IsNullOrWhiteSpace(report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "3").IITR479) && report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR482 == "8" &&
                ((report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR487 == null && (report.IITR299.GetValueOrDefault() + report.IITR300.GetValueOrDefault()) != 0) ||
                 (report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR487 != null && (report.IITR299.GetValueOrDefault() + report.IITR300.GetValueOrDefault()) != report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR487.GetValueOrDefault())))
            {
                // The location names row 2's context, found by its dimension value.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.310025",
                    Severity = ProcessMessageSeverity.Error, Description = @"Primary production and/or Non-primary production deferred losses amount incorrect",
                    LongDescription = @"For Business loss activity, only activity 1 has been entered and the 'Type of loss code' for Business loss activity 1 is '8' . The Net loss amount must equal the sum of primary production deferred losses and non-primary production deferred losses.",
                    Location = @"/xbrli:xbrl/tns:OrganisationDetails.MainIncomeActivity.Description[@contextRef='" + report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "2").Id + "']"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									// The :n suffix on a parameter name records which loss row the
									// value came from. Each value is looked up again with Find.
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.310025"
									}
                                        
                                    ,new ProcessMessageParameter
										{
											Name = @"IITR299",
											Value = report.IITR299.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR300",
											Value = report.IITR300.GetValueOrDefault().ToString()
										},
										new ProcessMessageParameter
										{
											Name = @"IITR479:2",
											Value = report.RPLOSSSeqNumContextCollection == null ? @"null" :
											report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "2").IITR479
										},
										new ProcessMessageParameter
										{
											Name = @"IITR479:3",
											Value = report.RPLOSSSeqNumContextCollection == null ? @"null" :
											report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "3").IITR479
										},
										new ProcessMessageParameter
										{
											Name = @"IITR482",
											Value = report.RPLOSSSeqNumContextCollection == null ? @"null" :
											report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR482
										},
										new ProcessMessageParameter
										{
											Name = @"IITR487",
											Value = report.RPLOSSSeqNumContextCollection == null ? @"null" :
											report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1").IITR487.GetValueOrDefault().ToString()
										}
										}
                });
            }
            // Rows 1 to 3 are looked up once here for the sequence rule below. Each stays null
            // when the collection is absent or has no row with that dimension value. If a value
            // repeats, Find returns the first match.
            IITR2018.RPLOSSSeqNumContext rPLOSSSeqNumContext1 = null;
            IITR2018.RPLOSSSeqNumContext rPLOSSSeqNumContext2 = null;
            IITR2018.RPLOSSSeqNumContext rPLOSSSeqNumContext3 = null;
            if (report.RPLOSSSeqNumContextCollection != null) {
                rPLOSSSeqNumContext1 = report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "1");
                rPLOSSSeqNumContext2 = report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "2");
                rPLOSSSeqNumContext3 = report.RPLOSSSeqNumContextCollection.Find(f => f.LossesSequenceDimensionValue == "3");
            }
            // Raises an error when row 2 has IITR479 while row 1 is missing or has none, or row 3
            // has one while row 2 is missing or has none. This rule uses a plain null check, so an
            // empty or whitespace IITR479 counts as filled here. The other loss rules instead
            // treat such values as blank through IsNullOrWhiteSpace.
            if ((rPLOSSSeqNumContext2 != null && rPLOSSSeqNumContext2.IITR479 != null && (rPLOSSSeqNumContext1 == null || rPLOSSSeqNumContext1.IITR479 == null)) 
                || (rPLOSSSeqNumContext3 != null && rPLOSSSeqNumContext3.IITR479 != null && (rPLOSSSeqNumContext2 == null || rPLOSSSeqNumContext2.IITR479 == null))) {
                // The location picks the first loss row with a null IITR479, or else the row at
                // position 0. The condition proves a row 2 or 3 exists, so the collection is
                // non-null and non-empty here.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.410010",
                    Severity = ProcessMessageSeverity.Error, Description = @"Business loss activity details out of sequence",
                    LongDescription = @"For Business loss activity details, If Business loss activity 2 has been completed and business loss activity 1 is blank, or if business loss activity 3 has been completed and business loss activity 2 is blank, it has been entered incorrectly as these details must be entered in the correct sequence",
                    Location = @"/xbrli:xbrl/tns:OrganisationDetails.MainIncomeActivity.Description[@contextRef='" +
                               (report.RPLOSSSeqNumContextCollection?.Exists(f => f.IITR479 == null) == true
                                   ? report.RPLOSSSeqNumContextCollection?.First(f => f.IITR479 == null).Id
                                   : report.RPLOSSSeqNumContextCollection?[0].Id) + "']"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									// Each parameter falls back to null text for a missing row as
									// well as for a missing description, using the rows cached
									// above.
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.410010"
									}
                                    
                                    ,new ProcessMessageParameter
										{
											Name = @"IITR479:1",
											Value = report.RPLOSSSeqNumContextCollection == null || rPLOSSSeqNumContext1 == null || rPLOSSSeqNumContext1.IITR479 == null ? @"null" :
											rPLOSSSeqNumContext1.IITR479
										},
										new ProcessMessageParameter
										{
											Name = @"IITR479:2",
											Value = report.RPLOSSSeqNumContextCollection == null || rPLOSSSeqNumContext2 == null || rPLOSSSeqNumContext2.IITR479 == null ? @"null" :
											rPLOSSSeqNumContext2.IITR479
										},
										new ProcessMessageParameter
										{
											Name = @"IITR479:3",
											Value = report.RPLOSSSeqNumContextCollection == null || rPLOSSSeqNumContext3 == null || rPLOSSSeqNumContext3.IITR479 == null ? @"null" :
											rPLOSSSeqNumContext3.IITR479
										}
										}
                });
            }
            // Raises an error when rows 1, 2 and 3 all exist with IITR482 exactly 8, and the
            // IITR487 total over the whole collection exceeds IITR299 + IITR300. IITR487 values of
            // 2000, 1500 and 1000 total 4500, so IITR299 + IITR300 = 4000 fails and 4500 passes.
            // The sum covers every row, including any with another dimension value. Each ?.
            // short-circuits the rest of its chain, so a null collection makes every test false.
            if (report.RPLOSSSeqNumContextCollection?.Find(f => f.LossesSequenceDimensionValue == "1") != null && report.RPLOSSSeqNumContextCollection?.Find(f => f.LossesSequenceDimensionValue == "2") != null && report.RPLOSSSeqNumContextCollection?.Find(f => f.LossesSequenceDimensionValue == "3") != null && report.RPLOSSSeqNumContextCollection?.Find(f => f.LossesSequenceDimensionValue == "1").IITR482 == "8" && report.RPLOSSSeqNumContextCollection?.Find(f => f.LossesSequenceDimensionValue == "2").IITR482 == "8" && report.RPLOSSSeqNumContextCollection?.Find(f => f.LossesSequenceDimensionValue == "3").IITR482 == "8" && (report.RPLOSSSeqNumContextCollection?.Sum(f => f.IITR487.GetValueOrDefault()) ?? 0) > (report.IITR299.GetValueOrDefault() + report.IITR300.GetValueOrDefault()))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.410012",
                    Severity = ProcessMessageSeverity.Error, Description = @"Total Net loss cannot exceed the sum of Total primary production and non-primary production deferred losses",
                    LongDescription = @"When the loss type from business loss activity details is '8' (loss is to be deferred) for all 3 activities, the sum of primary production deferred losses and non-primary production deferred losses must not be less than the sum of net loss amounts",
                    Location = @"/xbrli:xbrl/tns:IncomeTax.LossesType.Code[@contextRef='" + report.RPLOSSSeqNumContextCollection?.Find(f => f.LossesSequenceDimensionValue == "1").Id + "']"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									// The condition has established all three rows, so each Find
									// here yields a row and reading IITR482 from it cannot meet a
									// null.
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.410012"
									}
                                    
                        
                            ,new ProcessMessageParameter
											{
												Name = @"IITR299",
												Value = report.IITR299.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR300",
												Value = report.IITR300.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR482:1",
												Value = report.RPLOSSSeqNumContextCollection == null ? @"null" :
												report.RPLOSSSeqNumContextCollection?.Find(f => f.LossesSequenceDimensionValue == "1").IITR482
											},
											new ProcessMessageParameter
											{
												Name = @"IITR482:2",
												Value = report.RPLOSSSeqNumContextCollection == null ? @"null" :
												report.RPLOSSSeqNumContextCollection?.Find(f => f.LossesSequenceDimensionValue == "2").IITR482
											},
											new ProcessMessageParameter
											{
												Name = @"IITR482:3",
												Value = report.RPLOSSSeqNumContextCollection == null ? @"null" :
												report.RPLOSSSeqNumContextCollection?.Find(f => f.LossesSequenceDimensionValue == "3").IITR482
											},
											new ProcessMessageParameter
											{
												Name = @"IITR487",
												Value = report.RPLOSSSeqNumContextCollection == null ? @"null" :
												report.RPLOSSSeqNumContextCollection?.Sum(f => f.IITR487.GetValueOrDefault()).ToString()
											}
											}
                });
            }

            // Raises an error when IITR299 + IITR300 is positive and no loss row carries a
            // non-blank IITR479; an absent or empty collection counts as having none. A total of
            // zero or below does not trigger it. One described row with any sequence value
            // satisfies the rule.
            if ((report.IITR299.GetValueOrDefault() + report.IITR300.GetValueOrDefault()) > 0 && (report.RPLOSSSeqNumContextCollection == null || report.RPLOSSSeqNumContextCollection.Count == 0 || !report.RPLOSSSeqNumContextCollection.Exists(context => !string.IsNullOrWhiteSpace(context.IITR479))))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.410018",
                    Severity = ProcessMessageSeverity.Error, Description = @"Business loss activity details is required",
                    LongDescription = @"Primary production deferred losses and/or non-primary production deferred losses have been entered without Business loss activity details being completed",
                    Location = @"/xbrli:xbrl/tns:OrganisationDetails.MainIncomeActivity.Description"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									// IITR479 is fixed null text because no described loss row
									// exists when this block runs.
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.410018"
									}
                                    
                            ,new ProcessMessageParameter
											{
												Name = @"IITR299",
												Value = report.IITR299.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR300",
												Value = report.IITR300.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR479",
												Value = @"null"
											}
											}
                });
            }
            // Unless IITR223 is true, this raises an error when IITR237 differs from a derived
            // total beyond the tolerance of 1 passed to OutsideRange. The total is IITR225, plus
            // IITR492 * 0.530 + IITR493 when IITR492 + IITR493 exceeds 3772. It then adds IITR233,
            // IITR230, IITR232, IITR234 and IITR231, and subtracts IITR235. IITR492 = 3000 and
            // IITR493 = 1000 add 1590 + 1000 = 2590; unlike in rpTaxableIncomeTest, the product is
            // not floored. The two branches differ only in comparing against 0M or against
            // IITR237's value.
            if (report.IITR223 != true && ((report.IITR237 == null &&
                OutsideRange(0M,
                report.IITR225.GetValueOrDefault() + ConditionalValue(report.IITR492.GetValueOrDefault() + report.IITR493.GetValueOrDefault() > 3772, report.IITR492.GetValueOrDefault() * 0.530M + report.IITR493.GetValueOrDefault(), 0M) +
                         report.IITR233.GetValueOrDefault() + report.IITR230.GetValueOrDefault() + report.IITR232.GetValueOrDefault() +
                         report.IITR234.GetValueOrDefault() + report.IITR231.GetValueOrDefault() -
                         report.IITR235.GetValueOrDefault(), 1)) ||
                (report.IITR237 != null &&
                OutsideRange(report.IITR237.GetValueOrDefault(),
                             report.IITR225.GetValueOrDefault() + ConditionalValue(report.IITR492.GetValueOrDefault() + report.IITR493.GetValueOrDefault() > 3772, report.IITR492.GetValueOrDefault() * 0.530M + report.IITR493.GetValueOrDefault(), 0M) +
                             report.IITR233.GetValueOrDefault() + report.IITR230.GetValueOrDefault() +
                             report.IITR232.GetValueOrDefault() + report.IITR234.GetValueOrDefault() +
                             report.IITR231.GetValueOrDefault() - report.IITR235.GetValueOrDefault(), 1)))) {
                // The location is tied to the spouse context through RPSPOUSEId.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.022013",
                    Severity = ProcessMessageSeverity.Error, Description = @"Spouse's ATI amount for Income test purposes is incorrect",
                    LongDescription = @"For income test purposes, spouse's adjusted taxable income (ATI) is the sum of spouse's taxable income, spouse's adjusted fringe benefit (Your spouse's total reportable fringe benefits amount from employers exempt under section 57A x 0.530 plus Your spouse's total reportable fringe benefits amounts from employers not exempt under section 57A), spouse's target foreign income, spouse's tax-free pensions (exempt pensions plus tax-free pensions paid under Military Rehabilitation and Compensation Act), spouse's total net investment loss, spouse's reportable superannuation contributions less child support the spouse paid. For the benefit of other calculations, ensure the ATI amount is correct.",
                    Location = @"/xbrli:xbrl/tns:PersonDemographicDetails.Deceased.Indicator[@contextRef='" + report.RPSPOUSEId + "']"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.410034"
									}
                                    
                        
                            ,new ProcessMessageParameter
											{
												Name = @"IITR223",
												Value = report.IITR223.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR225",
												Value = report.IITR225.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR230",
												Value = report.IITR230.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR231",
												Value = report.IITR231.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR232",
												Value = report.IITR232.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR233",
												Value = report.IITR233.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR234",
												Value = report.IITR234.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR235",
												Value = report.IITR235.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR237",
												Value = report.IITR237.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR492",
												Value = report.IITR492.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR493",
												Value = report.IITR493.GetValueOrDefault().ToString()
											}
											}
                });
            }
            // Raises an error when IITR499 is positive, no SaW row has an IITR498 value, and
            // IITR255, IITR285 and IITR557 are all absent. Presence, not amount, satisfies the
            // rule: any one of these fields set to 0, or any IITR498 value, suppresses the error.
            if (report.IITR499.GetValueOrDefault() > 0 && (report.RPSaWSeqNumContextCollection == null || !report.RPSaWSeqNumContextCollection.Exists(context => context.IITR498 != null)) && report.IITR255 == null && report.IITR285 == null && report.IITR557 == null)
            {
                // The location uses the RPWHMId context.
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.600097",
                    Severity = ProcessMessageSeverity.Error, Description = @"Working holiday maker income amount details are incomplete",
                    LongDescription = @"When a Working holiday maker net income amount above zero is provided, at least one of the following income amounts must be provided; a salary and wage associated with working holiday maker income; Share of net income from trusts less capital gains, foreign income and franked distributions; Net non-Primary Production income/loss; or Net small business income",
                    Location = @"/xbrli:xbrl/tns:Income.Net.Amount[@contextRef='" + report.RPWHMId + "']"
                    
                        ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.600097"
									}
                                    
                        
                            ,new ProcessMessageParameter
											{
												Name = @"IITR499",
												Value = report.IITR499.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR498",
												Value = @"null"
											},
											new ProcessMessageParameter
											{
												Name = @"IITR255",
												Value = report.IITR255.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR285",
												Value = report.IITR285.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR557",
												Value = report.IITR557.GetValueOrDefault().ToString()
											}
								
											}
                });
            }
            // Raises an error when IITR499 is present, some SaW row has IITR498 equal to 009, and
            // IITR499 is below a derived floor. The floor is the IITR62 total of those 009 rows
            // less the sum of IITR134, 136, 137, 139, 141, 145, 146, 147, 148, 502, 503 and 504.
            // 009 rows paying 30000 and 10000 total 40000; with 2500 of deductions the floor is
            // 37500. So an IITR499 of 37000 fails and 37500 passes. Rows with other IITR498 values
            // are ignored.
            if (report.IITR499 != null && report.RPSaWSeqNumContextCollection != null && report.RPSaWSeqNumContextCollection.Any(IITR498Repeat => IITR498Repeat.IITR498 == "009") &&
                report.IITR499.GetValueOrDefault() < ConditionalValue(report.RPSaWSeqNumContextCollection.Any(IITR498Repeat => IITR498Repeat.IITR498 == "009"), report.RPSaWSeqNumContextCollection.FindAll(IITR498Repeat => IITR498Repeat.IITR498 == "009").Sum(IITR62Repeat => IITR62Repeat.IITR62.GetValueOrDefault()), 0M) -
                (report.IITR134.GetValueOrDefault() + report.IITR136.GetValueOrDefault() + report.IITR137.GetValueOrDefault() + report.IITR139.GetValueOrDefault() + report.IITR141.GetValueOrDefault() + report.IITR145.GetValueOrDefault() + report.IITR146.GetValueOrDefault() + report.IITR147.GetValueOrDefault() + report.IITR148.GetValueOrDefault() + report.IITR502.GetValueOrDefault() + report.IITR503.GetValueOrDefault() + report.IITR504.GetValueOrDefault()))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IITR.600103",
                    Severity = ProcessMessageSeverity.Error, Description = @"Working holiday maker net income amount is incorrect",
                    LongDescription = @"Working holiday maker net income amount must not be less than the sum of working holiday maker Gross income less standard deductions",
                    Location = @"/xbrli:xbrl/tns:Income.Net.Amount"
                    
                    ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									// The IITR62 parameter reads the collection without a null
									// check. This holds because the condition already required a
									// non-null collection. The nullable Sum result is then
									// defaulted.
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.600103"
									}
                        
                            ,new ProcessMessageParameter
											{
												Name = @"IITR499",
												Value = report.IITR499.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR62",
												Value = report.RPSaWSeqNumContextCollection.FindAll(IITR498Repeat => IITR498Repeat.IITR498 == "009").Sum(IITR62Repeat => IITR62Repeat.IITR62).GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR134",
												Value = report.IITR134.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR136",
												Value = report.IITR136.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR137",
												Value = report.IITR137.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR139",
												Value = report.IITR139.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR141",
												Value = report.IITR141.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR145",
												Value = report.IITR145.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR146",
												Value = report.IITR146.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR147",
												Value = report.IITR147.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR148",
												Value = report.IITR148.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR502",
												Value = report.IITR502.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR503",
												Value = report.IITR503.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR504",
												Value = report.IITR504.GetValueOrDefault().ToString()
											}
											}
                });
            }
            // One warning can be added per offending row. A failing group therefore produces a
            // warning for each of its N rows that has a non-null key.
            if (report.RPETPSeqNumContextCollection != null) {
                foreach (var rPETPSeqNumContext in report.RPETPSeqNumContextCollection) {
                    // This gathers all N rows whose IITR77 equals this row's, including the row
                    // itself when it is coded N. Null IITR77 values compare equal to each other,
                    // and the test below only uses this group when the row's IITR77 is non-null.
                    var codeNRowsWithSameIITR77 = report.RPETPSeqNumContextCollection.FindAll(f => f.IITR76 == @"N" && f.IITR77 == rPETPSeqNumContext.IITR77);
                    // This is the same grouping keyed on IITR546. FindAll builds both lists anew
                    // on every iteration, so the work grows with the square of the row count.
                    var codeNRowsWithSameIITR546 = report.RPETPSeqNumContextCollection.FindAll(f => f.IITR76 == @"N" && f.IITR546 == rPETPSeqNumContext.IITR546);
                    // Warns when this row is coded N and, for either grouping, the group's IITR75
                    // total exceeds 200000 while its IITR74 total is below 32% of that IITR75
                    // total. Two N rows sharing IITR546 that pay 150000 and 100000 total 250000,
                    // so withholding of 70000 is under 80000 and warns, while 80000 does not. The
                    // Count > 0 guards only substitute 0 for an empty group, and a 0 total never
                    // exceeds 200000.
                    if ((rPETPSeqNumContext.IITR76 == @"N" && rPETPSeqNumContext.IITR546 != null && ((codeNRowsWithSameIITR546.Count > 0 ? codeNRowsWithSameIITR546.Sum(f => f.IITR75.GetValueOrDefault()) : 0M) > 200000M) && Convert.ToDouble(codeNRowsWithSameIITR546.Count > 0 ? codeNRowsWithSameIITR546.Sum(f => f.IITR74.GetValueOrDefault()) : 0M) < ((codeNRowsWithSameIITR546.Count > 0 ? Convert.ToDouble(codeNRowsWithSameIITR546.Sum(f => f.IITR75.GetValueOrDefault())) : 0) * 0.32))
                        || (rPETPSeqNumContext.IITR76 == @"N" && rPETPSeqNumContext.IITR77 != null && ((codeNRowsWithSameIITR77.Count > 0 ? codeNRowsWithSameIITR77.Sum(f => f.IITR75.GetValueOrDefault()) : 0M) > 200000M) && (codeNRowsWithSameIITR77.Count > 0 ? Convert.ToDouble(codeNRowsWithSameIITR77.Sum(f => f.IITR74.GetValueOrDefault())) : 0) < (codeNRowsWithSameIITR77.Count > 0 ? Convert.ToDouble(codeNRowsWithSameIITR77.Sum(f => f.IITR75.GetValueOrDefault())) : 0) * 0.32))
                    {
                        // The location names the current row's context, so each warning points at
                        // its own row even though the comparison used group totals. The parameters
                        // echo only this row's values.
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.IITR.630009",
                            Severity = ProcessMessageSeverity.Warning,
                            Description = @"Check the Tax Withheld amount and the ETP code provided on the PAYG ETP Summary",
                            Location = @"/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldEmploymentTerminationPayment.Amount[@contextRef='" + rPETPSeqNumContext.Id + "']"
                            
                            ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.630009"
									}
                                    
                            ,new ProcessMessageParameter
											{
												Name = @"IITR74",
												Value = rPETPSeqNumContext.IITR74.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR75",
												Value = rPETPSeqNumContext.IITR75.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR76",
												Value = rPETPSeqNumContext.IITR76
											},
											new ProcessMessageParameter
											{
												Name = @"IITR77",
												Value = rPETPSeqNumContext.IITR77
											},
											new ProcessMessageParameter
											{
												Name = @"IITR546",
												Value = rPETPSeqNumContext.IITR546
											}
											}
                        });
                    }
                }
            }
            if (report.RPLOSSSeqNumContextCollection != null) {
                // Each loss row is checked on its own, so several bad rows give several errors.
                foreach (var rPLOSSSeqNumContext in report.RPLOSSSeqNumContextCollection) {
                    // Every row must have IITR573 a single digit from 1 to 3, and not greater
                    // than the number of loss rows. With two rows, a value of "3" fails. The
                    // IgnoreCase option has no effect on digits.
                    if (!(IsMatch(rPLOSSSeqNumContext.IITR573, @"^([1-3])$", RegexOptions.IgnoreCase)) || (Convert.ToInt32(rPLOSSSeqNumContext.IITR573) > report.RPLOSSSeqNumContextCollection.Count)) {
                        // The location comes from the last loss row's LastOccurrenceIndex through
                        // OccurrenceIndex. It does not depend on which row failed, so every error
                        // from this loop shares it.
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.IITR.400063",
                            Severity = ProcessMessageSeverity.Error, Description = @"The Sequence Container within the Reporting Party Loss context is incorrect",
                            LongDescription = @"The Sequence Container within the Reporting Party Loss context must be assigned sequentially beginning at 1 and must not exceed 3",
                            Location = @"/xbrli:xbrl/xbrli:context" +
                                       OccurrenceIndex(report.RPLOSSSeqNumContextCollection == null ? 0 :
                                           (report.RPLOSSSeqNumContextCollection.Count() == 0 ? 0 : report.RPLOSSSeqNumContextCollection.Last().LastOccurrenceIndex))
                            
                            ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.400063"
									}
                                    
                            ,new ProcessMessageParameter
											{
												Name = @"IITR573",
												Value = rPLOSSSeqNumContext.IITR573
											}
											}
                        });
                    }
                }
            }
            // Both PHI rules compare each row against the whole collection and match rows on
            // IITR180 and IITR181 together. The work grows with the square of the row count.
            if (report.RPPHISeqNumContextCollection != null) {
                foreach (var rPPHISeqNumContext in report.RPPHISeqNumContextCollection) {
                    // Raises an error when a row's IITR185 is Claiming your spouses share of
                    // rebate and no row with the same IITR180 and IITR181 has Claiming your share
                    // of rebate. All comparisons are exact and case-sensitive, and a null IITR180
                    // or IITR181 matches another null.
                    if ((rPPHISeqNumContext.IITR185 == @"Claiming your spouses share of rebate") && report.RPPHISeqNumContextCollection.Find(f => f.IITR185 == @"Claiming your share of rebate" && f.IITR180 == rPPHISeqNumContext.IITR180 && f.IITR181 == rPPHISeqNumContext.IITR181) == null) {
                        // The location names the spouse-share row that lacks a matching row.
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.IITR.000604",
                            Severity = ProcessMessageSeverity.Error,
                            Description = @"Private health insurance details must match where claiming both your and spouse's share of rebate.",
                            Location = @"/xbrli:xbrl/tns:IncomeTax.HealthInsurance.TaxClaim.Code[@contextRef='" + rPPHISeqNumContext.Id + "']"
                            
                            ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.000604"
									}
                                    
                            ,new ProcessMessageParameter
											{
												Name = @"IITR180",
												Value = rPPHISeqNumContext.IITR180
											},
											new ProcessMessageParameter
											{
												Name = @"IITR181",
												Value = rPPHISeqNumContext.IITR181
											},
											new ProcessMessageParameter
											{
												Name = @"IITR185",
												Value = rPPHISeqNumContext.IITR185
											}
											}
                        });
                    }
                    // Raises an error for this row when another row for the same IITR180 and
                    // IITR181 has a different IITR185. That other code must be neither the
                    // spouse-share nor the dependent-child code, and this row's own code must also
                    // be neither. Two conflicting rows each find the other, so both get an error.
                    if ((report.RPPHISeqNumContextCollection.Find(f => f.IITR180 == rPPHISeqNumContext.IITR180 && f.IITR181 == rPPHISeqNumContext.IITR181 && f.IITR185 != rPPHISeqNumContext.IITR185 && f.IITR185 != @"Claiming your spouses share of rebate" && f.IITR185 != @"Covered as dependent child") != null)
                        && (rPPHISeqNumContext.IITR185 != @"Claiming your spouses share of rebate" && rPPHISeqNumContext.IITR185 != @"Covered as dependent child")) {
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.IITR.210034",
                            Severity = ProcessMessageSeverity.Error, Description = @"Tax claim code(s) against the same Private Health Insurance policy are incorrect",
                            LongDescription = @"When multiple Private Health Insurance details have been entered against the same policy ('Private health insurance - Health insurer ID' and 'Private health insurance - Health insurer ID'), the 'Tax claim code' must be the same across all the policy entries, except where the 'Tax claim code' is either ""Claiming your spouses share of rebate"" or ""Covered as dependent child""",
                            Location = @"/xbrli:xbrl/tns:IncomeTax.HealthInsurance.TaxClaim.Code[@contextRef='" + rPPHISeqNumContext.Id + "']"
                            
                            ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.210034"
									}
                                    
                            ,new ProcessMessageParameter
											{
												Name = @"IITR180",
												Value = rPPHISeqNumContext.IITR180
											},
											new ProcessMessageParameter
											{
												Name = @"IITR181",
												Value = rPPHISeqNumContext.IITR181
											},
											new ProcessMessageParameter
											{
												Name = @"IITR185",
												Value = rPPHISeqNumContext.IITR185
											}
											}
                        });
                    }
                }
            }
            // This guards the SLSP loop. Without rows, none of the four per-row rules inside can
            // add a message.
            if (report.RPSLSPSeqNumContextCollection != null)
            {
                foreach (var rpslspSeqNumContext in report.RPSLSPSeqNumContextCollection) {
                    // Raises an error when IITR29 is present, the row's IITR97 is on or after
                    // IITR29 plus 60 years, IITR99 is positive, and IITR102 is not true. A missing
                    // IITR97 becomes the default DateTime, which is earlier than any such date, so
                    // that row never fires.
                    if (report.IITR29.HasValue && (rpslspSeqNumContext.IITR97.GetValueOrDefault() >= report.IITR29.Value.AddYears(60) && rpslspSeqNumContext.IITR99.GetValueOrDefault() > 0) && (rpslspSeqNumContext.IITR102 == null || rpslspSeqNumContext.IITR102 == false))
                    {
                        // The location names the row holding the late-dated taxed amount.
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.IITR.100052",
                            Severity = ProcessMessageSeverity.Error, Description = @"Taxed elements paid on or after the taxpayers 60th birthday must not be declared",
                            LongDescription = @"Life benefit superannuation lump sums containing taxed elements paid on or after the taxpayer's 60th birthday are non-assessable and non-exempt income, and must not be declared in the tax return",
                            Location = @"/xbrli:xbrl/tns:Income.Superannuation.LumpSumPayment.Date[@contextRef='" + rpslspSeqNumContext.Id + "']"
                            
                            ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.100052"
									}
                                    
                            ,new ProcessMessageParameter
											{
												Name = @"IITR97",
												Value = GetValueOrEmpty(rpslspSeqNumContext.IITR97)
											},
											new ProcessMessageParameter
											{
												Name = @"IITR29",
												Value = GetValueOrEmpty(report.IITR29)
											},
											new ProcessMessageParameter
											{
												Name = @"IITR99",
												Value = rpslspSeqNumContext.IITR99.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR102",
												Value = GetValueOrEmpty(rpslspSeqNumContext.IITR102)
											}
											}
                        });
                    }
                    // The group holds the untaxed rows that share this row's IITR101, where
                    // untaxed means IITR99 is null or 0. The current row belongs to its own group
                    // when it qualifies. Every member recomputes the same totals, so a failing
                    // group warns once per qualifying row.
                    var untaxedElements = report.RPSLSPSeqNumContextCollection.FindAll(f => (f.IITR99 == null || f.IITR99 == 0) && f.IITR101 == rpslspSeqNumContext.IITR101);
                    // The IITR100 total stays decimal for the band boundaries. The IITR98 total
                    // below is converted to double so it can be compared with the double rate
                    // products.
                    var untaxedAmount = untaxedElements.Sum(f => f.IITR100.GetValueOrDefault());
                    var untaxedWithheld = Convert.ToDouble(untaxedElements.Sum(f => f.IITR98.GetValueOrDefault()));
                    // Raises warning 630011 when IITR29 and IITR10 are present, IITR29 is after
                    // ConvertToDate(30, 6, IITR10 - 55), and this row has IITR101 and no taxed
                    // IITR99. Group withholding must then exceed the band: 32% of the amount up to
                    // 1445000, or 462400 plus 47% of the excess above it. 462400 is 32% of
                    // 1445000, so the two bands meet. 100000 untaxed allows 32000, and 1500000
                    // allows 462400 + 25850 = 488250.
                    if (report.IITR29.HasValue && (report.IITR10.HasValue && report.IITR29 > ConvertToDate(30, 6, report.IITR10.Value - 55)) && rpslspSeqNumContext.IITR101 != null && (rpslspSeqNumContext.IITR99 == null || rpslspSeqNumContext.IITR99 == 0)
                        && ((untaxedAmount <= 1445000 && untaxedWithheld > Convert.ToDouble(untaxedAmount) * 0.32)
                            || (untaxedAmount > 1445000 && untaxedWithheld > 462400 + (Convert.ToDouble(untaxedAmount) - 1445000) * 0.47)))
                    {
                        // The location names this row's context, while the parameters carry the
                        // row's own values rather than the group totals that were compared.
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.IITR.630011",
                            Severity = ProcessMessageSeverity.Warning, Description = @"Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary.",
                            LongDescription = @"Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary; if payment is from a taxed or untaxed element and taxpayer's age when payment was received.",
                            Location = @"/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldSuperannuationLumpSumPayment.Amount[@contextRef='" + rpslspSeqNumContext.Id + "']"
                            
                            ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.630011"
									}
                                    
                                    ,new ProcessMessageParameter
											{
												Name = @"IITR10",
												Value = report.IITR10.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR29",
												Value = report.IITR29.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR98",
												Value = rpslspSeqNumContext.IITR98.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR99",
												Value = rpslspSeqNumContext.IITR99.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR100",
												Value = rpslspSeqNumContext.IITR100.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR101",
												Value = rpslspSeqNumContext.IITR101
											}
											}
                        });
                    }
                    // Raises warning 630012 when IITR29 is on or before ConvertToDate(30, 6,
                    // IITR10 - 60), with the same row tests as above. The band is 17% up to
                    // 1445000, then 1445000 * 0.17 = 245650 plus 47% of the excess. 100000 untaxed
                    // allows 17000 withheld, and 1500000 allows 245650 + 25850 = 271500.
                    if (report.IITR29.HasValue && (report.IITR10.HasValue && report.IITR29 <= ConvertToDate(30, 6, report.IITR10.Value - 60)) && rpslspSeqNumContext.IITR101 != null && (rpslspSeqNumContext.IITR99 == null || rpslspSeqNumContext.IITR99 == 0)
                        && ((untaxedAmount <= 1445000 && untaxedWithheld > Convert.ToDouble(untaxedAmount) * 0.17)
                            || (untaxedAmount > 1445000 && untaxedWithheld > 1445000 * 0.17 + (Convert.ToDouble(untaxedAmount) - 1445000) * 0.47)))
                    {
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.IITR.630012",
                            Severity = ProcessMessageSeverity.Warning, Description = @"Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary.",
                            LongDescription = @"Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary; if payment is from a taxed or untaxed element and taxpayer's age when payment was received.",
                            Location = @"/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldSuperannuationLumpSumPayment.Amount[@contextRef='" + rpslspSeqNumContext.Id + "']"
                            
                            ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.630012"
									}
                                    
                                    ,new ProcessMessageParameter
											{
												Name = @"IITR10",
												Value = report.IITR10.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR29",
												Value = report.IITR29.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR98",
												Value = rpslspSeqNumContext.IITR98.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR99",
												Value = rpslspSeqNumContext.IITR99.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR100",
												Value = rpslspSeqNumContext.IITR100.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR101",
												Value = rpslspSeqNumContext.IITR101
											}
											}
                        });
                    }
                    // The group totals are kept only when HasDuplicateValues returns true for the
                    // group; otherwise both become zero. With zero withheld and a zero amount,
                    // none of the band comparisons below holds.
                    var duplicateUntaxedAmount = HasDuplicateValues(untaxedElements) ? untaxedAmount : 0M;
                    var duplicateUntaxedWithheld = HasDuplicateValues(untaxedElements) ? untaxedWithheld : 0;
                    // Raises warning 630013 when IITR10 is present and IITR29 falls after
                    // ConvertToDate(30, 6, IITR10 - 60) and on or before ConvertToDate(30, 6,
                    // IITR10 - 55). The row must have IITR101 and no taxed IITR99. Withholding
                    // must then exceed 17% up to 200000, or 34000 plus 32% of the excess between
                    // 200000 and 1445000. 34000 is 17% of 200000, so those bands meet; 300000
                    // allows 34000 + 32000 = 66000.
                    if ((report.IITR10.HasValue && report.IITR29 > ConvertToDate(30, 6, report.IITR10.Value - 60) && report.IITR29 <= ConvertToDate(30, 6, report.IITR10.Value - 55) && rpslspSeqNumContext.IITR101 != null && (rpslspSeqNumContext.IITR99 == null || rpslspSeqNumContext.IITR99 == 0)
                         && ((duplicateUntaxedAmount <= 200000M && duplicateUntaxedWithheld > Convert.ToDouble(duplicateUntaxedAmount) * 0.17)
                             || (duplicateUntaxedAmount > 200000M && duplicateUntaxedAmount <= 1445000M && duplicateUntaxedWithheld > 34000 + (Convert.ToDouble(duplicateUntaxedAmount) - 200000) * 0.32)))
                        || (duplicateUntaxedAmount > 1445000M && duplicateUntaxedWithheld > 114500 + (Convert.ToDouble(duplicateUntaxedAmount) - 144500) * 0.47))
                    {
                        response.Add(new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.IITR.630013",
                            Severity = ProcessMessageSeverity.Warning, Description = @"Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary.",
                            LongDescription = @"Check the Tax Withheld amount matches Total tax Withheld from the PAYG SLS summary; if payment is from a taxed or untaxed element and taxpayer's age when payment was received.",
                            Location = @"/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldSuperannuationLumpSumPayment.Amount[@contextRef='" + rpslspSeqNumContext.Id + "']"
                            
                            ,
										Parameters = new ProcessMessageParameters
									{
									new ProcessMessageParameter
									{
									Name = @"RuleIdentifier",
									Value = @"VR.PRIBEZA.IITR.630013"
									}
                                    
                                    ,new ProcessMessageParameter
											{
												Name = @"IITR10",
												Value = report.IITR10.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR29",
												Value = report.IITR29.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR98",
												Value = rpslspSeqNumContext.IITR98.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR99",
												Value = rpslspSeqNumContext.IITR99.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR100",
												Value = rpslspSeqNumContext.IITR100.GetValueOrDefault().ToString()
											},
											new ProcessMessageParameter
											{
												Name = @"IITR101",
												Value = rpslspSeqNumContext.IITR101
											}
											}
                        });
                    }
                }
            }

            // Returns the list it was given, with this pass's messages added after any that were
            // already present.
            return response;
        }
    }
}
