/*
 * Runs validation rules over an INCDTLS2021 report and supports them with static helpers. Each
 * rule method reads part of the report and tests a condition. When the condition holds, it appends
 * a ProcessMessageDocument to the caller's response list; that message carries a code, a severity
 * value, a description, a location path and name/value parameters. The rules shown only add to the
 * list, so they can run in any order without affecting one another. Several rules pair a per-item
 * test with a report-wide count of lump sum in arrears entries. The static helpers cover regex
 * matching, null-tolerant counting, string formatting of optional values, substring slicing and
 * duplicate detection.
 */
#pragma warning disable 1591 // Ignore missing XML comments on public class members

using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribeza.EN.IntegrationServices.CodeGenerationINCDTLS
{
  public partial class INCDTLS2021Validator
  {

    /// <summary>
    /// Adds one message with severity value 0 when some income item has a positive INCDTLS177 and
    /// no foreign employment lump sum arrears entries, and the report's total lump sum in arrears
    /// count is below 15.
    /// </summary>
    protected void VRATOINCDTLS000362(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> response, INCDTLS2021 report)
    {
      DataContracts.ProcessMessageDocument processMessage;
      bool expression;
      bool condition1 = false;
      bool condition1a = false;
      bool condition1b = false;
      bool condition2 = false;
      int ruleCount = 0;


      if (report.Rp_IncomeCollection != null)
      {
        // The `!condition1` guard latches the result: once an item sets condition1 true, later
        // items are skipped. Example: items A (177 = 500, 0 arrears entries) then B (177 = 0)
        // gives true, because B is never evaluated.
        foreach (var INCDRProcess_FEIP in report.Rp_IncomeCollection)
        {
          if (!condition1)
          {
            //Tuple Collection Start
            condition1a = false;
            // Both flags are reset for each item still being evaluated, so an item without the
            // foreign employment collection yields condition1 false.
            condition1b = false;
            if (INCDRProcess_FEIP.Rp_Income_OrganisationNameDetails_ForeignEmploymentCollectionExists)
            {
              // A null INCDTLS177 is treated as 0 and so fails the positive test.
              condition1a = (INCDRProcess_FEIP.INCDTLS177 ?? 0) > 0;
              // True only when the item has no arrears payment entries at all.
              condition1b = INCDRProcess_FEIP.Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollectionCount > 0 ? false : true;
            }

            condition1 = (condition1a) && (condition1b);
          }
        }
      }





      if (condition1)
      {

        // The count is only fetched when condition1 holds; otherwise ruleCount stays 0.
        ruleCount = GetTotalNumberOfLumpSumInArrears(report);
        // The message is suppressed once 15 or more entries already exist. Example: a total of 14
        // produces the message, and a total of 15 does not.
        condition2 = ruleCount < 15;


        expression = condition2;
        if (expression)
        {
          processMessage = new DataContracts.ProcessMessageDocument
          {
            Code = "CMN.PRIBEZA.INCDTLS.000362",
            Severity = (DataContracts.ProcessMessageSeverity)0,
            Description = "Foreign employment income payment summary lump sum in arrears payment details must be provided",
            LongDescription = @"Where a positive Foreign employment income lump sum E amount is present for a Foreign employment income payment summary, at least one Foreign employment income payment summary lump sum in arrears payment instance must be provided",
            Location = @"/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:ForeignEmployment/tns:FEIPSLumpSumArrearsPaymentCollection/tns:FEIPSLumpSumArrearsPayment",
            Parameters = new DataContracts.ProcessMessageParameters
            {
              new DataContracts.ProcessMessageParameter
              {
                  Name = "RuleIdentifier",
                  Value = "VR.PRIBEZA.INCDTLS.000362",
              },
            }
          };
          // After the RuleIdentifier, the parameters record each input of the decision, so the
          // message shows why it fired. bool.ToString gives "True" or "False".
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "Condition 1: INCDTLS117 or INCDTLS118 or INCDTLS119 (where INCDTLS109 is true) is greater than 0 and no instances of INCDTLS525",
            Value = condition1.ToString()
          });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "Condition 2: Count of all instances of Lump Sum In Arrears < 15 ",
            Value = condition2.ToString(),
          });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "Total Number of Lump Sum In Arrears ",
            Value = ruleCount.ToString(),
          });
          response.Add(processMessage);
        }
      }
    }

    /// <summary>
    /// Foreign income counterpart of rule 000362. Any item with a positive INCDTLS195 and zero
    /// non-payment-summary arrears entries sets condition1; the message is then added only if the
    /// five counts sum to less than 15.
    /// </summary>
    protected void VRATOINCDTLS000363(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> response, INCDTLS2021 reportIn)
    {
      // A null collection makes condition1 false without evaluating Any. A null INCDTLS195 counts
      // as 0, and Any stops at the first matching item.
      var condition1 = reportIn.Rp_ForeignIncomeCollection != null && reportIn.Rp_ForeignIncomeCollection.Any(INCDTLS195Repeat => (INCDTLS195Repeat.INCDTLS195 ?? 0) > 0 && INCDTLS195Repeat.Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollectionCount == 0);
      if (condition1)
      {
        var count_of_150_tuples = GetCountOfAllINCDTLS150Tuples(reportIn);
        var count_of_160_tuples_containing_522_tuples = GetCountOfAllINCDTLS160TuplesContainingINCDTLS522Tuples(reportIn);
        var count_of_108_tuples_containing_525_tuples = GetCountOfAllINCDTLS108TuplesContainingINCDTLS525Tuples(reportIn);
        var count_of_185_tuples_containing_528_tuples = GetCountOfAllINCDTLS185TuplesContainingINCDTLS528Tuples(reportIn);
        var count_of_207_tuples_containing_531_tuples = GetCountOfAllINCDTLS207TuplesContainingINCDTLS531Tuples(reportIn);
        // Example: counts 6, 2, 3, 1 and 2 sum to 14, so condition2 is true and the message is
        // added; one more counted tuple would make 15 and suppress it.
        var summationOfAllRepeatTuplesAndRG = count_of_150_tuples + count_of_160_tuples_containing_522_tuples + count_of_108_tuples_containing_525_tuples + count_of_185_tuples_containing_528_tuples + count_of_207_tuples_containing_531_tuples ;
        var condition2 = summationOfAllRepeatTuplesAndRG < 15;

        var expression = condition2;
        if (expression)
        {
          var processMessage = new DataContracts.ProcessMessageDocument
            {
              Code = "CMN.PRIBEZA.INCDTLS.000363",
              Severity = (DataContracts.ProcessMessageSeverity)0,
              Description = "Foreign employment income non-payment summary lump sum in arrears payment details must be provided",
              LongDescription = @"Where a positive Exempt foreign income lump sum in arrears amount is present for a Foreign employment income non-payment summary, at least one Foreign employment income non-payment summary lump sum in arrears payment instance must be provided",
              Location = @"/tns:INCDTLS/tns:Rp/tns:ForeignIncomeCollection/tns:ForeignIncome/tns:FEINPSLumpSumArrearsPaymentCollection/tns:FEINPSLumpSumArrearsPayment",
              Parameters = new DataContracts.ProcessMessageParameters
              {
                new DataContracts.ProcessMessageParameter
                  {
                    Name = "RuleIdentifier",
                    Value = "VR.PRIBEZA.INCDTLS.000363",
                  },
              }
            };
          // Each count is added as its own parameter alongside condition1. The parameter names
          // hold the rule expressions as plain text.
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
            {
              Name = "(^INCDTLS185 <> NULL AND ^INCDTLS195 > 0 AND Count(^INCDTLS528) = 0)",
              Value = condition1.ToString()
            });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "Count(^INCDTLS150)",
            Value = count_of_150_tuples.ToString(),
          });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "CountOccurrence(^INCDTLS160, Count(^INCDTLS522) > 0)",
            Value = count_of_160_tuples_containing_522_tuples.ToString(),
          });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "CountOccurrence(^INCDTLS108, Count(^INCDTLS525) > 0)",
            Value = count_of_108_tuples_containing_525_tuples.ToString(),
          });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "CountOccurrence(^INCDTLS185, Count(^INCDTLS528) > 0)",
            Value = count_of_185_tuples_containing_528_tuples.ToString(),
          });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "CountOccurrence(^INCDTLS207, Count(^INCDTLS531) > 0)",
            Value = count_of_207_tuples_containing_531_tuples.ToString(),
          });
            
          response.Add(processMessage);
        }
      }
    }

    /// <summary>
    /// Warning rule, with severity value 2. For each income item with an employment termination
    /// payment collection, it totals INCDTLS140 and INCDTLS139 over all income items whose
    /// INCDTLS138 is "N". The totals are kept separately for items sharing its INCDTLS307 and for
    /// items sharing its INCDTLS308. A message is added per item when either group exceeds 215000
    /// with withholding below 32%.
    /// </summary>
    public void VRATOINCDTLSW00311(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> response, INCDTLS2021 report)
    {
      // The null-conditional makes the query null when the income collection is null, which ends
      // the rule with no messages.
      var incomeCollectionsWithETPQuery = report.Rp_IncomeCollection?.Where(income => income.Rp_Income_OrganisationNameDetails_EmploymentTerminationPaymentCollectionExists);
      if (incomeCollectionsWithETPQuery == null)
      {
        return;
      }

      // Materialises the filtered items once, so the outer loop does not re-run the Where.
      var incomeCollectionsWithETP = incomeCollectionsWithETPQuery.ToList();
      foreach (var incomeCollectionWithETP in incomeCollectionsWithETP)
      {
        // The four totals restart for each outer item, so each one is judged only against its own
        // matching group.
        decimal sumETPTaxableAmtMatchingPayerNumber = default(decimal), sumCreditTaxWitheldMatchingPayerNumber = default(decimal), sumETPTaxableAmtMatchingAbn = default(decimal), sumCreditTaxWitheldMatchingAbn = default(decimal);
        // The inner scan covers the whole collection, including items without a termination
        // payment and the outer item itself when its INCDTLS138 is "N". The cost grows with the
        // square of the item count.
        report.Rp_IncomeCollection.Where(income => income.INCDTLS138 == "N").ToList().ForEach(income =>
        {
          // Null keys never match, so items without INCDTLS307 contribute to no group total; the
          // same applies to INCDTLS308 below.
          if (income.INCDTLS307 != null && income.INCDTLS307 == incomeCollectionWithETP.INCDTLS307)
          {
            sumETPTaxableAmtMatchingAbn += income.INCDTLS140 ?? 0;
            sumCreditTaxWitheldMatchingAbn += income.INCDTLS139 ?? 0;
          }

          if (income.INCDTLS308 != null && income.INCDTLS308 == incomeCollectionWithETP.INCDTLS308)
          {
            sumETPTaxableAmtMatchingPayerNumber += income.INCDTLS140 ?? 0;
            sumCreditTaxWitheldMatchingPayerNumber += income.INCDTLS139 ?? 0;
          }
        });

        // Only the payer-number branch also requires the current item's own INCDTLS138 to be "N".
        // Example: totals of 300000 and 90000 give a limit of 300000 × 0.32 = 96000. Since 90000
        // is less than that, the warning fires; withholding of 96000 or a taxable total of exactly
        // 215000 would not fire it.
        var expression = (incomeCollectionWithETP.INCDTLS138 == "N" && incomeCollectionWithETP.INCDTLS308 != null && sumETPTaxableAmtMatchingPayerNumber > 215000 && sumCreditTaxWitheldMatchingPayerNumber < sumETPTaxableAmtMatchingPayerNumber * 0.32M) || (incomeCollectionWithETP.INCDTLS307 != null && sumETPTaxableAmtMatchingAbn > 215000 && sumCreditTaxWitheldMatchingAbn < sumETPTaxableAmtMatchingAbn * 0.32M);
        if (expression)
        {
          // OccurrenceIndex puts this item's position into the location path. Several items
          // sharing an ABN can each produce their own message.
          var processMessage = new DataContracts.ProcessMessageDocument()
          {
            Code = "CMN.PRIBEZA.INCDTLS.W00311",
            Severity = (DataContracts.ProcessMessageSeverity)2,
            Description = "Check the ETP tax withheld amount and ETP code provided",
            LongDescription = @"Where the total ETP payments for Death benefit ETP paid to a non-dependant of the deceased, from the same payer ABN, is greater than $215,000 (low CAP rate), and total tax withheld from ETP payments for Death benefit ETP paid to a non-dependant of the deceased from the same payer ABN is less than ETP taxable component * 32% (30% is ETP rate 2 + 2% Medicare), check ETP Tax withheld amount",
            Location = "/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income" + OccurrenceIndex(incomeCollectionWithETP.OccurrenceIndex) + @"/tns:OrganisationNameDetails/tns:EmploymentTerminationPayment/tns:TaxPayAsYouGoWithholdingCreditTaxWithheldEmploymentTerminationPaymentA",
            Parameters = new DataContracts.ProcessMessageParameters
            {
              new DataContracts.ProcessMessageParameter
              {
                Name = "RuleIdentifier",
                Value = "VR.PRIBEZA.INCDTLS.W00311",
              },
            }
          };

          // GetValueOrDefault turns a null amount into "0". The three string parameters that
          // follow are passed through as they are and may be null.
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "INCDTLS139",
            Value = incomeCollectionWithETP.INCDTLS139.GetValueOrDefault().ToString()
          });

          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "INCDTLS140",
            Value = incomeCollectionWithETP.INCDTLS140.GetValueOrDefault().ToString()
          });

          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "INCDTLS138",
            Value = incomeCollectionWithETP.INCDTLS138
          });

          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "INCDTLS307",
            Value = incomeCollectionWithETP.INCDTLS307
          });

          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "INCDTLS308",
            Value = incomeCollectionWithETP.INCDTLS308
          });

          response.Add(processMessage);
        }
      }
    }

    /// <summary>
    /// Adds at most one error message for the whole report. It fires when any income item repeats
    /// an INCDTLS151 code within its salary or wages lump sum arrears collection.
    /// </summary>
    protected void VRATOINCDTLS000278(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> response, INCDTLS2021 reportIn)
    {
      if (reportIn.Rp_IncomeCollection != null)
      {
        // When the arrears collection is null, the ?. yields a null array, and HasDuplicateValues
        // returns false for it. Null codes are dropped before comparing, so codes "A", "B", "A"
        // count as duplicated but "A" and null twice do not.
        if (reportIn.Rp_IncomeCollection.Any(INCDTLS150Repeat => HasDuplicateValues(INCDTLS150Repeat.Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection?.Select(f => f.INCDTLS151).Cast<object>().ToArray())))
        {
          var processMessage = new DataContracts.ProcessMessageDocument
          {
            Code = "CMN.PRIBEZA.INCDTLS.000278",
            Severity = (DataContracts.ProcessMessageSeverity)0,
            Description = "The Lump sum in arrears payment type code within the Salary or wages payment summary instance must not be duplicated",
            Location = @"/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:SalaryOrWages/tns:LumpSumArrearsCollection/tns:LumpSumArrears/tns:PaymentTypeC",
            Parameters = new DataContracts.ProcessMessageParameters
            {
              new DataContracts.ProcessMessageParameter
              {
                Name = "RuleIdentifier",
                Value = "VR.PRIBEZA.INCDTLS.000278",
              },
            }
          };
          response.Add(processMessage);
        }
      }
    }

    /// <summary>
    /// Foreign pensions counterpart of rule 000363. A positive INCDTLS213 (null treated as 0) with
    /// zero arrears payment entries, together with a five-way count total below 15, adds the
    /// message.
    /// </summary>
    protected void VRATOINCDTLS000364(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> response, INCDTLS2021 reportIn)
    {
      var condition1 = reportIn.Rp_ForeignPensionsOrAnnuitiesCollection != null && reportIn.Rp_ForeignPensionsOrAnnuitiesCollection.Any(INCDTLS213Repeat => (INCDTLS213Repeat.INCDTLS213 ?? 0) > 0 && INCDTLS213Repeat.Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollectionCount == 0);
      if (condition1)
      {
        var count_of_150_tuples = GetCountOfAllINCDTLS150Tuples(reportIn);
        var count_of_160_tuples_containing_522_tuples = GetCountOfAllINCDTLS160TuplesContainingINCDTLS522Tuples(reportIn);
        var count_of_108_tuples_containing_525_tuples = GetCountOfAllINCDTLS108TuplesContainingINCDTLS525Tuples(reportIn);
        var count_of_185_tuples_containing_528_tuples = GetCountOfAllINCDTLS185TuplesContainingINCDTLS528Tuples(reportIn);
        var count_of_207_tuples_containing_531_tuples = GetCountOfAllINCDTLS207TuplesContainingINCDTLS531Tuples(reportIn);
        // Same summation as in rule 000363. Example: 10 + 1 + 1 + 1 + 1 = 14 passes, while any
        // total of 15 or more suppresses the message.
        var summationOfAllRepeatTuplesAndRG = count_of_150_tuples + count_of_160_tuples_containing_522_tuples + count_of_108_tuples_containing_525_tuples + count_of_185_tuples_containing_528_tuples + count_of_207_tuples_containing_531_tuples ;
        var condition2 = summationOfAllRepeatTuplesAndRG < 15;

        var expression = condition2;
        if (expression)
        {
          var processMessage = new DataContracts.ProcessMessageDocument();
          processMessage = new DataContracts.ProcessMessageDocument
          {
            Code = "CMN.PRIBEZA.INCDTLS.000364",
            Severity = (DataContracts.ProcessMessageSeverity)0,
            Description = "Foreign pensions or annuities lump sum in arrears payment details must be provided",
            LongDescription = @"Where a positive Foreign pension or annuity lump sum in arrears amount is present for a Foreign pensions or annuities, at least one Foreign pensions or annuities lump sum in arrears payment instance must be provided",
            Location = @"/tns:INCDTLS/tns:Rp/tns:ForeignPensionsOrAnnuitiesCollection/tns:ForeignPensionsOrAnnuities/tns:FPALumpSumArrearsPaymentCollection/tns:FPALumpSumArrearsPayment",
            Parameters = new DataContracts.ProcessMessageParameters
            {
              new DataContracts.ProcessMessageParameter
              {
                Name = "RuleIdentifier",
                Value = "VR.PRIBEZA.INCDTLS.000364",
              },
            }
          };
          // The parameters mirror rule 000363, naming INCDTLS207, INCDTLS213 and INCDTLS531 in the
          // condition text.
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "(^INCDTLS207 <> NULL AND ^INCDTLS213 > 0 AND Count(^INCDTLS531) = 0)",
            Value = condition1.ToString()
          });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "Count(^INCDTLS150)",
            Value = count_of_150_tuples.ToString(),
          });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "CountOccurrence(^INCDTLS160, Count(^INCDTLS522) > 0)",
            Value = count_of_160_tuples_containing_522_tuples.ToString(),
          });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "CountOccurrence(^INCDTLS108, Count(^INCDTLS525) > 0)",
            Value = count_of_108_tuples_containing_525_tuples.ToString(),
          });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "CountOccurrence(^INCDTLS185, Count(^INCDTLS528) > 0)",
            Value = count_of_185_tuples_containing_528_tuples.ToString(),
          });
          processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
          {
            Name = "CountOccurrence(^INCDTLS207, Count(^INCDTLS531) > 0)",
            Value = count_of_207_tuples_containing_531_tuples.ToString(),
          });
          response.Add(processMessage);
        }
      }
    }

    /// <summary>
    /// Adds one error message when any income item has an INCDTLS140 of exactly zero.
    /// </summary>
    protected void VRATOINCDTLS000412(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> response, INCDTLS2021 report)
    {
      DataContracts.ProcessMessageDocument processMessage;
      // A null INCDTLS140 never equals zero under lifted comparison, so only a zero that is
      // actually present matches.
      bool condition1 = report.Rp_IncomeCollection != null && report.Rp_IncomeCollection.Any(INCDTLS140Repeat => INCDTLS140Repeat.INCDTLS140 == default(decimal) && INCDTLS140Repeat.INCDTLS140 != null);
      if (condition1)
      {
        processMessage = new DataContracts.ProcessMessageDocument
        {
          Code = "CMN.PRIBEZA.INCDTLS.000412",
          Severity = (DataContracts.ProcessMessageSeverity)0,
          Description = "A positive ETP taxable component amount must be provided",
          LongDescription = @"A positive ETP taxable component amount must be provided. When the Employment Termination Payment (ETP) only includes an ETP tax free component, it must not to be included in the lodgment.",
          Location = @"/tns:INCDTLS/tns:Rp/tns:IncomeCollection/tns:Income/tns:OrganisationNameDetails/tns:EmploymentTerminationPayment/tns:TaxableA",
          Parameters = new DataContracts.ProcessMessageParameters
          {
            new DataContracts.ProcessMessageParameter
            {
                Name = "RuleIdentifier",
                Value = "VR.PRIBEZA.INCDTLS.000412",
            },
          }
        };
        processMessage.Parameters.Add(new DataContracts.ProcessMessageParameter
        {
          Name = "INCDTLS140",
          Value = "INCDTLS140"
        });
        response.Add(processMessage);
      }
    }

    
    /// <summary>
    /// Stores the three limits in fields and does nothing else. Without arguments, the values are
    /// 20, 4096 and "EMPTY".
    /// </summary>
    public INCDTLS2021Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
    {
      _maxParameterNameLength = maxParameterNameLength;
      _maxParameterValueLength = maxParameterValueLength;
      _emptyParameterValue = emptyParameterValue;
    }

    /// <summary>
    /// Returns null only when both inputs are null. Otherwise the result holds no duplicates:
    /// Distinct handles a single list, and Enumerable.Union removes duplicates across both.
    /// Evaluation is deferred until the result is enumerated.
    /// </summary>
    private static System.Collections.Generic.IEnumerable<string> Union(System.Collections.Generic.IEnumerable<string> list1, System.Collections.Generic.IEnumerable<string> list2)
    {
      if ((list1 == null) && (list2 == null))
      {
        return null;
      }

      if (list1 == null)
      {
        return list2.Distinct();
      }

      if (list2 == null)
      {
        return list1.Distinct();
      }

      return list1.Union(list2);
    }

    /// <summary>
    /// A null value never matches. Otherwise the number is converted to its decimal text, for
    /// example 42 becomes "42", and tested against the pattern. Regex.IsMatch matches anywhere in
    /// the text unless the pattern is anchored.
    /// </summary>
    private static bool IsMatch(int? field, string expression, System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None)
    {
      if (field == null)
      {
        return false;
      }

      return System.Text.RegularExpressions.Regex.IsMatch(System.Convert.ToString(field.Value), expression, options);
    }

    /// <summary>
    /// String overload with the same rule: null gives false, and any other value is matched as is.
    /// </summary>
    private static bool IsMatch(string field, string expression, System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None)
    {
      if (field == null)
      {
        return false; ;
      }

      return System.Text.RegularExpressions.Regex.IsMatch(field, expression, options);
    }

    /// <summary>
    /// Identity overload, which lets rule expressions call Count on a value that is already a
    /// count.
    /// </summary>
    private static int Count(int count)
    {
      return count;
    }

    /// <summary>
    /// Null items are skipped, and a null sequence counts as 0. Example: x, null, y gives 2.
    /// </summary>
    private static int Count<T>(System.Collections.Generic.IEnumerable<T> values)
    {
      return values == null ? 0 : values.Where(f => f != null).Count();
    }

    /// <summary>
    /// Same counting as the IEnumerable overload; overload resolution picks this one for collection
    /// arguments.
    /// </summary>
    private static int Count<T>(System.Collections.Generic.ICollection<T> values)
    {
      return values == null ? 0 : values.Where(f => f != null).Count();
    }

    /// <summary>
    /// Identity on a bool, so existence flags can be written as exists(...) in rule expressions.
    /// </summary>
    private static bool exists(bool value)
    {
      return value;
    }

    /// <summary>
    /// Gives "true" or "false" in lower case, or an empty string for null.
    /// </summary>
    private static string GetValueOrEmpty(bool? val)
    {
      return val != null ? val.ToString().ToLower() : string.Empty;
    }

    /// <summary>
    /// Formats only the date part as yyyy-MM-dd; null gives an empty string.
    /// </summary>
    private static string GetValueOrEmptyDate(DateTime? val)
    {
      return val != null ? val.Value.ToString("yyyy-MM-dd") : string.Empty;
    }

    /// <summary>
    /// Text that parses as a date is reformatted as yyyy-MM-dd. Text that does not parse is
    /// returned unchanged, unless it is null or whitespace, which gives an empty string.
    /// DateTime.TryParse follows the current culture.
    /// </summary>
    private static string GetValueOrEmptyDate(string val)
    {
      DateTime date;
      if (DateTime.TryParse(val, out date))
      {
        return date.ToString("yyyy-MM-dd");
      }

      return !string.IsNullOrWhiteSpace(val) ? val : string.Empty;
    }

    /// <summary>
    /// In the format string, "Z" is copied as a literal character, so the time is written with no
    /// time-zone conversion. Unparsable text is handled as in GetValueOrEmptyDate.
    /// </summary>
    private static string GetValueOrEmptyDateTime(string val)
    {
      DateTime date;
      if (DateTime.TryParse(val, out date))
      {
        return date.ToString("yyyy-MM-ddTHH:mm:ssZ");
      }

      return !string.IsNullOrWhiteSpace(val) ? val : string.Empty;
    }

    /// <summary>
    /// Same format as the string overload; null gives an empty string.
    /// </summary>
    private static string GetValueOrEmptyDateTime(DateTime? val)
    {
      return val != null ? val.Value.ToString("yyyy-MM-ddTHH:mm:ssZ") : string.Empty;
    }

    /// <summary>
    /// Null and whitespace-only strings both become an empty string.
    /// </summary>
    private static string GetValueOrEmpty(string val)
    {
      return !string.IsNullOrWhiteSpace(val) ? val : string.Empty;
    }

    /// <summary>
    /// A null decimal gives an empty string; any other value uses decimal's own ToString.
    /// </summary>
    private static string GetValueOrEmpty(decimal? val)
    {
      return val != null ? val.ToString() : string.Empty;
    }

    private static string GetValueOrEmpty(int? val)
    {
      return val != null ? val.ToString() : string.Empty;
    }

    /// <summary>
    /// Returns the text between the first occurrence of a and the last occurrence of b. Example:
    /// Between("x[ab]y", "[", "]") finds posA 1 (adjusted to 2) and posB 4, giving "ab". The result
    /// is empty when either marker is missing or when b does not come after the end of a.
    /// </summary>
    public static string Between(string value, string a, string b)
    {
      var posA = value.IndexOf(a);
      var posB = value.LastIndexOf(b);
      if (posA == -1)
      {
        return "";
      }

      if (posB == -1)
      {
        return "";
      }

      var adjustedPosA = posA + a.Length;
      if (adjustedPosA >= posB)
      {
        return "";
      }

      return value.Substring(adjustedPosA, posB - adjustedPosA);
    }

    /// <summary>
    /// Returns the text before the first occurrence of a. The result is empty when a is missing or
    /// sits at the start. Example: Before("ab:cd", ":") gives "ab".
    /// </summary>
    public static string Before(string value, string a)
    {
      var posA = value.IndexOf(a);
      if (posA == -1)
      {
        return "";
      }

      return value.Substring(0, posA);
    }

    /// <summary>
    /// Returns the text after the last occurrence of a. The result is empty when a is missing or
    /// ends the string. Example: After("a.b.c", ".") finds posA 3, adjusted to 4, giving "c".
    /// </summary>
    public static string After(string value, string a)
    {
      var posA = value.LastIndexOf(a);
      if (posA == -1)
      {
        return "";
      }

      var adjustedPosA = posA + a.Length;
      if (adjustedPosA >= value.Length)
      {
        return "";
      }

      return value.Substring(adjustedPosA);
    }

    /// <summary>
    /// Measures the trimmed text of any value. Example: " ab " gives 2, and null gives 0.
    /// </summary>
    private static int Length(object field)
    {
      if (field == null)
      {
        return 0;
      }

      return field.ToString().Trim().Length;
    }

    /// <summary>
    /// True unless the values reduce to exactly one distinct value. An empty sequence has zero
    /// distinct values and so gives true. Example: 1, 1 gives false; 1, 2 gives true.
    /// </summary>
    private static bool NotSameValues(System.Collections.Generic.IEnumerable<object> nodes)
    {
      if (nodes == null)
      {
        return false;
      }

      return NotSameValues(nodes.Cast<object>().ToArray());
    }

    /// <summary>
    /// Distinct uses each boxed value's own Equals, so boxed numbers and dates compare by value.
    /// Null counts as a value here.
    /// </summary>
    private static bool NotSameValues(params object[] nodes)
    {
      if (nodes == null)
      {
        return false;
      }

      return nodes.Select(x => x).Distinct().Count() != 1;
    }

    /// <summary>
    /// Boxes the dates and delegates to the object-array overload; a null sequence gives false.
    /// </summary>
    private static bool HasDuplicateValues(System.Collections.Generic.IEnumerable<DateTime> nodes)
    {
      if (nodes == null)
      {
        return false;
      }

      return HasDuplicateValues(nodes.Cast<object>().ToArray());
    }

    /// <summary>
    /// Nullable overload. Null dates become null objects, which the object-array overload discards.
    /// </summary>
    private static bool HasDuplicateValues(System.Collections.Generic.IEnumerable<DateTime?> nodes)
    {
      if (nodes == null)
      {
        return false;
      }

      return HasDuplicateValues(nodes.Cast<object>().ToArray());
    }

    /// <summary>
    /// Boxes the dates and delegates to the object-array NotSameValues.
    /// </summary>
    private static bool NotSameValues(System.Collections.Generic.IEnumerable<DateTime> nodes)
    {
      if (nodes == null)
      {
        return false;
      }

      return NotSameValues(nodes.Cast<object>().ToArray());
    }

    private static bool NotSameValues(System.Collections.Generic.IEnumerable<DateTime?> nodes)
    {
      if (nodes == null)
      {
        return false;
      }

      return NotSameValues(nodes.Cast<object>().ToArray());
    }

    /// <summary>
    /// Converts the sequence to an array and delegates to the params overload.
    /// </summary>
    private static bool HasDuplicateValues(System.Collections.Generic.IEnumerable<object> nodes)
    {
      if (nodes == null)
      {
        return false;
      }

      return HasDuplicateValues(nodes.Cast<object>().ToArray());
    }

    /// <summary>
    /// Null entries are removed first, so missing values never count as duplicates. Example: a,
    /// null, a leaves 2 values with 1 distinct, giving true; null, null gives false.
    /// </summary>
    private static bool HasDuplicateValues(params object[] nodes)
    {
      if (nodes == null)
      {
        return false;
      }

      nodes = nodes.Where(x => x != null).ToArray();
      return nodes.Select(x => x).Distinct().Count() != nodes.Count();
    }

    /// <summary>
    /// Returns the zero-based index of the first value already seen earlier. When there is no
    /// duplicate, it returns the number of values. Example: x, y, x gives 2, and x, y also gives 2,
    /// so callers need the sequence length to tell these cases apart.
    /// </summary>
    private int DuplicateValueIndex(System.Collections.Generic.IEnumerable<object> values)
    {
      var index = 0;
      var set = new HashSet<object>();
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
  }
}
