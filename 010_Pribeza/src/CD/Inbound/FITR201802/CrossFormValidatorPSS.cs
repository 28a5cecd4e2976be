/*
 * Checks a PSS2018 payment summary schedule against the FITR2018 return it was lodged with, and
 * reports each failure as an error-severity ProcessMessageDocument. The constructor keeps the
 * parent report and casts the child's ConsumedReport to PSS2018. ValidateCrossFormRules then
 * passes one shared list through six rule methods in a fixed order. The two PSS rules inspect each
 * row of RPPayerPSSeqNumContextCollection and can add one message per offending row. The four FITR
 * rules total a column across all rows, compare it with one parent amount, and add at most one
 * message each. Every rule skips itself when the row collection is null.
 */
namespace Pribeza.CD.Inbound.FITR201802
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Pribeza.CD.Inbound.Shared;
    using Pribeza.EN.IntegrationServices.CodeGenerationFITR;
    /// <summary>
    /// Holds no state but the two documents, and each validation call starts a new list.
    /// </summary>
    internal class CrossFormValidatorPSS : ICrossFormValidator
    {
        private FITR2018 ParentDocument { get; }

        /// <summary>
        /// This is the payment summary schedule. Every rule reads its rows in
        /// RPPayerPSSeqNumContextCollection, each with Id, OccurrenceIndex, IdentifierTFN and PSS
        /// fields.
        /// </summary>
        private Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018 ChildDocument { get; }

        /// <summary>
        /// childDocument.ConsumedReport must be a PSS2018, because the explicit cast throws
        /// InvalidCastException for any other type. Unlike the losses validator, this constructor
        /// builds no contexts list.
        /// </summary>
        internal CrossFormValidatorPSS(FITR2018 report, VaTS.BusinessDocument childDocument)
        {
            this.ParentDocument = report;
            this.ChildDocument = (Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018)childDocument.ConsumedReport;
        }

        /// <summary>
        /// The row-level PSS rules run before the FITR total rules, so per-row messages come first.
        /// The list can hold any number of row messages plus at most four total-comparison
        /// messages.
        /// </summary>
        public IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules()
        {
            var response = new List<DataContracts.ProcessMessageDocument>();

            // PSS000035 runs before PSS000036, so within the row-level messages all payment-type
            // errors come before all TFN errors, each group in collection order.
            this.VRATOPSS000035(response);
            this.VRATOPSS000036(response);

            this.VRATOFITR434045(response);
            this.VRATOFITR434046(response);
            this.VRATOFITR434056(response);
            this.VRATOFITR434080(response);

            return response;
        }

        //VR.PRIBEZA.FITR.434056
        //Amounts in the Payment Summary schedule must not be less than other income due to payment summary amounts
        private void VRATOFITR434056(List<DataContracts.ProcessMessageDocument> response)
        {
            // A null collection skips the rule, and an empty one sums to 0. Sum over a nullable
            // selector ignores null PSS18 values, and FITR47 defaults to 0. For example, rows with
            // PSS18 = 600 and 500 total 1100, which exceeds FITR47 = 1000 and raises the error. A
            // total equal to FITR47 passes.
            if (this.ChildDocument.RPPayerPSSeqNumContextCollection != null &&
                this.ChildDocument.RPPayerPSSeqNumContextCollection.Sum(x => x.PSS18).GetValueOrDefault() > this.ParentDocument.FITR47.GetValueOrDefault())
            {
                // Other income is FITR47 on the parent. The message is added once, however many
                // rows contributed to the total.
                var ruleResult = new DataContracts.ProcessMessageDocument()
                 {
                     Code = "CMN.PRIBEZA.GEN.434056",
                     Severity =
                         DataContracts.ProcessMessageSeverity.Error,
                     Description =
                         @"Other income must not be less than Gross payment amounts on Payment Summary schedule",
                     LongDescription =
                         @"The 'Other income' amount must not be less than the sum of all 'Gross payment' amounts on the Payment Summary schedule",
                     Location = @"/xbrli:xbrl/tns:Income.Other.Amount",
                         Parameters = new DataContracts.ProcessMessageParameters()
                                      {
                                          new DataContracts.ProcessMessageParameter()
                                          {
                                              Name = "RuleIdentifier",
                                              Value = "VR.PRIBEZA.FITR.434056"
                                          }
                                      }
                 };

                response.Add(ruleResult);
            }
        }

        //VR.PRIBEZA.FITR.434080
        //Ensure the Payment summary total is less than credit amount.

        private void VRATOFITR434080(List<DataContracts.ProcessMessageDocument> response)
        {
            // The tolerance lets the schedule total exceed FITR71 by up to 1. With FITR71 = 1000,
            // a PSS22 total of 1001 gives 1001 > 1001, which is false and passes, while 1002
            // raises the error.
            int tolerance = 1;
            // If FITR71 is null, FITR71 + tolerance is null and the lifted > comparison is false, so no
            // error is raised whatever the schedule total is.
            if (this.ChildDocument.RPPayerPSSeqNumContextCollection != null &&
                this.ChildDocument.RPPayerPSSeqNumContextCollection.Sum(x => x.PSS22).GetValueOrDefault() > this.ParentDocument.FITR71 + tolerance)
            {
                var ruleResult = new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438069",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Credit: FRW (excluding capital gains) must not be less than the total of all FRW amounts in Payment Summary schedule",
                    LongDescription = "The 'Credit: foreign resident withholding (excluding capital gains)' amount on the main form must not be less than the sum of all 'Foreign resident withholding' amounts on the Payment Summary schedule",
                    Location = "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldFromForeignResidents.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters() 
                    {
                        new DataContracts.ProcessMessageParameter()
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.FITR.434080"
                        }
                    }
                };

                response.Add(ruleResult);
            }
        }


        /// <summary>
        /// Adds one message per row that holds any of PSS20, PSS21, PSS24, PSS25, PSS31 or PSS32,
        /// zero values included, and rows with none of them add nothing. For example, if two of
        /// three rows have PSS21 set, two messages are added.
        /// </summary>
        private void VRATOPSS000035(List<DataContracts.ProcessMessageDocument> response)
        {
            if (this.ChildDocument.RPPayerPSSeqNumContextCollection != null)
            {
                // Each message's Location embeds that row's Id as contextRef, so the XPath picks
                // the gross-payment element of the offending context. The element named is the
                // same whichever of the six fields triggered the row.
                response.AddRange(this.ChildDocument.RPPayerPSSeqNumContextCollection.Where(p =>
                                    p.PSS20.HasValue
                                    || p.PSS21.HasValue
                                    || p.PSS24.HasValue
                                    || p.PSS25.HasValue
                                    || p.PSS31.HasValue
                                    || p.PSS32.HasValue).Select(p =>
                new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.PSS.000035",
                    Severity =
                        DataContracts.ProcessMessageSeverity.Error,
                    Description =
                        "Payment Type not applicable to Non-individual income tax return",
                    Location =
                        $"/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount[contextRef=\"{p.Id}\"]",
                    Parameters = new DataContracts.ProcessMessageParameters()
                                 {
                                     new DataContracts.ProcessMessageParameter()
                                     {
                                         Name
                                             = "RuleIdentifier",
                                         Value
                                             = "VR.PRIBEZA.PSS.000035"
                                     }
                                 }
                }));
            }
        }

        //This rule checks if the TFN provided for each of the context sections matches the RP TFN quoted on the report
        private void VRATOPSS000036(List<DataContracts.ProcessMessageDocument> response)
        {
            // A null collection skips the check. Location leaves out a position predicate for the
            // first context and otherwise uses context[Index + 1]. Because XPath positions are
            // one-based, that equals the row's OccurrenceIndex: a row with OccurrenceIndex 3 gets
            // Index 2 and points to context[3].
            if (this.ChildDocument.RPPayerPSSeqNumContextCollection != null)
            {
                // The != operator on strings is an ordinal comparison, so a null TFN on a row
                // differs from a non-null RP TFN and is reported. Index is the row's own context's
                // zero-based position in the schedule (OccurrenceIndex is one-based).
                response.AddRange(this.ChildDocument.RPPayerPSSeqNumContextCollection.Where(p =>
                                    p.IdentifierTFN != this.ParentDocument.RPIdentifierTFN).Select(p => new
                                                                                                              {
                                                                                                                  Item = p, Index
                                                                                                                      =
                                                                                                                      p.OccurrenceIndex - 1
                                                                                                              }).Select(p =>
                new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.PSS.000036",
                    Severity =
                        DataContracts.ProcessMessageSeverity.Error,
                    Description =
                        "Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                    Location = p.Index == 0 ? "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier" : $"/xbrli:xbrl/xbrli:context[{p.Index+1}]/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters()
                                 {
                                     new DataContracts.ProcessMessageParameter()
                                     {
                                         Name
                                             = "RuleIdentifier",
                                         Value
                                             = "VR.PRIBEZA.PSS.000036"
                                     }
                                 }
                }));
            }
        }

        // VR.PRIBEZA.FITR.434045
        //Sum of the Payment Summary income tax withheld amounts must equal the credit amount.
        private void VRATOFITR434045(List<DataContracts.ProcessMessageDocument> response)
        {
            // indexOfRow acts as an allowance of 1 added to FITR72. With FITR72 = 500, a PSS23
            // total of 501 gives 501 < 501, which is false and passes, while 502 raises the error.
            // This method does not report a total below FITR72.
            int indexOfRow = 1;
            // The rule runs only when FITR32 is above 0. A null FITR32 or FITR72 makes its lifted
            // comparison false, so either being absent skips the error. A null collection skips it
            // before Sum is reached.
            if (this.ChildDocument.RPPayerPSSeqNumContextCollection != null 
                && this.ParentDocument.FITR32 > 0
                && this.ParentDocument.FITR72 + indexOfRow < this.ChildDocument.RPPayerPSSeqNumContextCollection.Sum(x => x.PSS23))
            {
                var ruleResult = new DataContracts.ProcessMessageDocument()
                                 {
                                     Code = "CMN.PRIBEZA.GEN.434045",
                                     Severity =
                                         DataContracts.ProcessMessageSeverity.Error,
                                     Description =
                                         @"Tax withheld amount must not be less than the sum of amounts present in the schedule",
                                     LongDescription =
                                         @"The 'Credit for tax withheld where ABN/TFN not quoted' amount must equal the sum of the Tax withheld amounts on the Payment Summary schedule",
                                     Location =
                                         "/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldTFNNotQuotedAndABNNotQuoted.Amount",
                                     Parameters = new DataContracts.ProcessMessageParameters()
                                                  {
                                                      new DataContracts.ProcessMessageParameter()
                                                      {
                                                          Name = "RuleIdentifier",
                                                          Value = "VR.PRIBEZA.FITR.434045"
                                                      }
                                                  }
                                 };

                response.Add(ruleResult);
            }
        }

        //VR.PRIBEZA.FITR.434046
        //Sum of the 'Gross Payments' in the Payment Summary schedule must equal the parent value
        private void VRATOFITR434046(List<DataContracts.ProcessMessageDocument> response)
        {
            // The match is exact with no tolerance, and both sides default to 0. For example,
            // PSS19 rows of 1000 and 1500 total 2500, and against FITR32 = 2400 the error is
            // raised. A null collection skips the check even when FITR32 holds an amount, but an
            // empty collection sums to 0 and is flagged against any nonzero FITR32.
            if (this.ChildDocument.RPPayerPSSeqNumContextCollection != null &&
                this.ChildDocument.RPPayerPSSeqNumContextCollection.Sum(x => x.PSS19).GetValueOrDefault() != this.ParentDocument.FITR32.GetValueOrDefault())
            {
                var ruleResult = new DataContracts.ProcessMessageDocument()
                                 {
                                     Code = "CMN.PRIBEZA.GEN.434046",
                                     Severity =
                                         DataContracts.ProcessMessageSeverity.Error,
                                     Description =
                                         @"Gross payment amount must equal the sum of amounts in the Payment Summary schedule",
                                     Location =
                                         "/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount",
                                     Parameters = new DataContracts.ProcessMessageParameters()
                                                  {
                                                      new DataContracts.ProcessMessageParameter()
                                                      {
                                                          Name = "RuleIdentifier",
                                                          Value = "VR.PRIBEZA.FITR.434046"
                                                      }
                                                  }
                                 };

                response.Add(ruleResult);
            }
        }
    }
}
