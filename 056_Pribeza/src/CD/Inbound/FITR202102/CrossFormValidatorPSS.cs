/*
 * Checks a PSS2018 schedule against its FITR2021 parent return. ValidateCrossFormRules builds a
 * new list and runs the rule methods in a fixed order. The two PSS rules walk
 * RPPayerPSSeqNumContextCollection and can add one message per matching payer entry. The four FITR
 * rules compare a summed payer amount with parent fields and add at most one message each. A null
 * payer collection yields no message from any rule.
 */
using Pribeza.CD.Inbound.Shared;
using DataContracts;
using DocumentInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using VaTS;
using ProcessMessageParameters = DataContracts.ProcessMessageParameters;
namespace Pribeza.CD.Inbound.FITR202102
{ 
    using EN = Pribeza.EN.IntegrationServices.CodeGenerationPSS;
    internal class CrossFormValidatorPSS : ICrossFormValidator
    {
        private Pribeza.EN.IntegrationServices.CodeGenerationFITR.FITR2021 ParentDocument { get; }
        private EN.PSS2018 ChildDocument { get; }
        internal CrossFormValidatorPSS(Pribeza.EN.IntegrationServices.CodeGenerationFITR.FITR2021 report, BusinessDocument childDocument)
        {
            ParentDocument = report;
            // The explicit cast throws InvalidCastException if the consumed report is not a
            // PSS2018. A null report is not caught here and only fails when a rule dereferences
            // it.
            ChildDocument = (EN.PSS2018)childDocument.ConsumedReport;
        }

		public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
		{
			var validationResults = new List<ProcessMessageDocument>();

			VRATOPSS000035(validationResults);
			VRATOPSS000036(validationResults);

			VRATOFITR434045(validationResults);
			VRATOFITR434046(validationResults);
			VRATOFITR434056(validationResults);
			VRATOFITR434080(validationResults);
			return validationResults;
		}

		void VRATOFITR434056(List<ProcessMessageDocument> response)
		{
			// Sums PSS18 across payers, skipping nulls, and a missing FITR47 counts as zero. So
			// payers totalling 500 against no FITR47 give 500 > 0 and an error. A null collection
			// makes the left side null and the comparison false.
			var grossPaymentsExceedOtherIncome = ChildDocument.RPPayerPSSeqNumContextCollection?.Sum(x => x.PSS18).GetValueOrDefault() > ParentDocument.FITR47.GetValueOrDefault();
			if (grossPaymentsExceedOtherIncome)
			{
				var message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.GEN.434056",
					Severity = ProcessMessageSeverity.Error,
					Description = "Other income must not be less than Gross payment amounts on Payment Summary schedule",
					LongDescription = "The 'Other income' amount must not be less than the sum of all 'Gross payment' amounts on the Payment Summary schedule",
					Location = @"/xbrli:xbrl/tns:Income.Other.Amount",
					Parameters = new ProcessMessageParameters { new ProcessMessageParameter
					{
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.FITR.434056"
					}}
				};
				response.Add(message);
			}
		}

		void VRATOFITR434080(List<ProcessMessageDocument> response)
		{
			// Lets the PSS22 total exceed FITR71 by up to 1. With FITR71 at 100, a total of 101
			// passes and 102 fails. A null collection makes the lifted comparison false, so
			// nothing is reported.
			var tolerance = 1;
			var flag = ChildDocument.RPPayerPSSeqNumContextCollection?.Sum(x => x.PSS22) > ParentDocument.FITR71 + tolerance;

			if (flag)
			{
				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.GEN.438069",
					Severity = ProcessMessageSeverity.Error,
					Description = "Credit: FRW (excluding capital gains) must not be less than the total of all FRW amounts in Payment Summary schedule",
					LongDescription = "The 'Credit: foreign resident withholding (excluding capital gains)' amount on the main form must not be less than the sum of all 'Foreign resident withholding' amounts on the Payment Summary schedule",
					Location = @"/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldFromForeignResidents.Amount",
					Parameters = new ProcessMessageParameters { new ProcessMessageParameter {
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.FITR.434080"
					}}
				});
			}
		}

		/// <summary>
		/// Adds one message per payer entry that has any of PSS20, PSS21, PSS24, PSS25, PSS31 or
		/// PSS32 set. For example, three such payers give three messages.
		/// </summary>
		void VRATOPSS000035(List<ProcessMessageDocument> response)
        {
			if (ChildDocument.RPPayerPSSeqNumContextCollection != null)
				response.AddRange(ChildDocument.RPPayerPSSeqNumContextCollection.Where(p => p.PSS20.HasValue || p.PSS21.HasValue || p.PSS24.HasValue || p.PSS25.HasValue || p.PSS31.HasValue || p.PSS32.HasValue).Select(p =>
					{
						var message = new ProcessMessageDocument()
						{
							Code = "CMN.PRIBEZA.PSS.000035",
							Severity = ProcessMessageSeverity.Error,
							Description = "Payment Type not applicable to Non-individual income tax return",
							Location = $@"/xbrli:xbrl/tns:Remuneration.PaymentToForeignResidentGross.Amount[contextRef=""{p.Id}""]",
							Parameters = new ProcessMessageParameters {new ProcessMessageParameter
							{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.PSS.000035" }}
						};
						return message;
					}));
		}

		void VRATOPSS000036(List<ProcessMessageDocument> response)
        {
			// Compares each payer's TFN with the parent's using the string operator, which is
			// ordinal and treats two nulls as equal. Each mismatching payer adds its own message.
			if (ChildDocument.RPPayerPSSeqNumContextCollection != null)
				response.AddRange(ChildDocument.RPPayerPSSeqNumContextCollection
					.Where(p => p.IdentifierTFN != ParentDocument.RPIdentifierTFN)
                    .Select(p => new { p, i = p.OccurrenceIndex - 1 })
					.Select(p =>
					{
						var message = new ProcessMessageDocument()
						{
							Code = "CMN.PRIBEZA.PSS.000036",
							Severity = ProcessMessageSeverity.Error,
							Description = "Your supplied TFN does not match the TFN supplied on the form it was submitted with"
						};
                        // The index is the payer's own context's zero-based position in the
                        // schedule (OccurrenceIndex is one-based). The first context gets the
                        // unindexed path and the others context[i + 1], as XPath positions start at 1.
                        message.Location = p.i == 0 ? "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier" : $"/xbrli:xbrl/xbrli:context[{p.i + 1}]/xbrli:entity/xbrli:identifier";
						message.Parameters = new ProcessMessageParameters {new ProcessMessageParameter
						{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.PSS.000036" }};
						return message;
					}));
		}

		void VRATOFITR434045(List<ProcessMessageDocument> response)
		{
			// Applies only when FITR32 is above zero; a null FITR32 fails this test. It then
			// reports when the summed PSS23 exceeds FITR72 by more than 1. With FITR72 at 200, a
			// total of 202 gives 201 < 202 and an error, while 201 passes.
			var tolerance = 1;
			var flag = ParentDocument.FITR32 > 0 && ParentDocument.FITR72 + tolerance < ChildDocument.RPPayerPSSeqNumContextCollection?.Sum(x => x.PSS23);

			if (flag)
			{
				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.GEN.434045",
					Severity = ProcessMessageSeverity.Error,
					Description = "Tax withheld amount must not be less than the sum of amounts present in the schedule",
					LongDescription = "The 'Credit for tax withheld where ABN/TFN not quoted' amount must equal the sum of the Tax withheld amounts on the Payment Summary schedule",
					Location = @"/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldTFNNotQuotedAndABNNotQuoted.Amount",
					Parameters = new ProcessMessageParameters { new ProcessMessageParameter {
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.FITR.434045"
					}}
				});
			}
		}

		void VRATOFITR434046(List<ProcessMessageDocument> response)
        {
            // This needs exact equality with no tolerance. An absent FITR32 counts as zero, and a
            // schedule with no payer collection is not checked.
            var flag = ChildDocument.RPPayerPSSeqNumContextCollection != null && ChildDocument.RPPayerPSSeqNumContextCollection.Sum(x => x.PSS19).GetValueOrDefault() != ParentDocument.FITR32.GetValueOrDefault();
            // With payer PSS19 values of 10, null and 5, the sum is 15. An FITR32 of 15 passes,
            // and a missing FITR32, read as 0, is reported.
            if (flag)
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.434046",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Gross payment amount must equal the sum of amounts in the Payment Summary schedule",
                    Location = @"/xbrli:xbrl/tns:Remuneration.ABNNotQuotedPaymentGross.Amount",
                    Parameters = new ProcessMessageParameters {new ProcessMessageParameter
                    {
                        Name = "RuleIdentifier",
                        Value = "VR.PRIBEZA.FITR.434046"
                    }}
                });
            }
        }
    }
}
