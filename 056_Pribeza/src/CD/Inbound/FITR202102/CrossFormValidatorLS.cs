/*
 * Checks an LS2017 schedule against the FITR2021 return it was lodged with, and returns error
 * messages for the rules that fail. The constructor stores the parent, casts the child's consumed
 * report and builds the child's context list. ValidateCrossFormRules then creates a new list and
 * passes it to each rule method in a fixed order. Each method adds at most one
 * ProcessMessageDocument, so the results follow the call order, and an empty list means no rule
 * failed.
 */
using Pribeza.CD.Inbound.Shared;
using DataContracts;
using DocumentInterfaces;
using System;
using System.Collections.Generic;
using VaTS;
using ProcessMessageParameters = DataContracts.ProcessMessageParameters;

namespace Pribeza.CD.Inbound.FITR202102
{
    using EN = Pribeza.EN.IntegrationServices.CodeGenerationLS;
    internal class CrossFormValidatorLS : ICrossFormValidator
    {
        private Pribeza.EN.IntegrationServices.CodeGenerationFITR.FITR2021 ParentDocument { get; }
        private EN.LS2017 ChildDocument { get; }
        private List<Context> Contexts { get; }
        /// <summary>
        /// The cast throws InvalidCastException when the consumed report is some other type. A null
        /// consumed report gets through the cast, but GetContexts then throws
        /// NullReferenceException, so bad input fails while the validator is being built.
        /// </summary>
        internal CrossFormValidatorLS(Pribeza.EN.IntegrationServices.CodeGenerationFITR.FITR2021 report, BusinessDocument childDocument)
        {
            ParentDocument = report;
            ChildDocument = (EN.LS2017)childDocument.ConsumedReport;
            // This must run after ChildDocument is assigned, because GetContexts reads only the
            // child's period fields.
            Contexts = GetContexts();
        }

        /// <summary>
        /// Each call starts a new list, so repeated calls give independent results. The rule
        /// methods share no state except the two documents.
        /// </summary>
        public IEnumerable<ProcessMessageDocument> ValidateCrossFormRules()
        {
            var validationResults = new List<ProcessMessageDocument>();
            VRATOGEN402009(validationResults); 

            VRATOGEN402010(validationResults);

            VRATOLS414017(validationResults);
            VRATOLS414022(validationResults);

            VRATOGEN428045(validationResults);
            VRATOFITR434086(validationResults);
            VRATOFITR434087(validationResults);
            return validationResults;
        }

        /// <summary>
        /// Reports one error, not one per field, when any of LS15 to LS19 or LS53 has a value, zero
        /// included. The parent document is not consulted.
        /// </summary>
        void VRATOLS414017(List<ProcessMessageDocument> response)
        {
			var flag = (ChildDocument.LS15.HasValue ||
				 ChildDocument.LS16.HasValue ||
				 ChildDocument.LS17.HasValue ||
                 ChildDocument.LS18.HasValue ||
				 ChildDocument.LS19.HasValue) || 
				  ChildDocument.LS53.HasValue;

			if (flag)
			{
				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.LS.414017",
					Severity = ProcessMessageSeverity.Error,
					Description = "Continuity of majority ownership test only required for companies or widely held trusts",
					Location = @"/xbrli:xbrl/ls:Tax.Losses.CarriedForward.ContinuityOfMajorityOwnershipTestPassed.Indicator",
					Parameters = new ProcessMessageParameters { new ProcessMessageParameter {
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.LS.414017"
					}}
				});
			}
		}

        /// <summary>
        /// Follows the same pattern as VRATOLS414017 over LS25 to LS28. A value in any of them
        /// raises the single error.
        /// </summary>
        void VRATOLS414022(List<ProcessMessageDocument> response)
        {
			var flag = (ChildDocument.LS25.HasValue ||
				 ChildDocument.LS26.HasValue ||
				 ChildDocument.LS27.HasValue) || 
				  ChildDocument.LS28.HasValue;

			if (flag)
			{
				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.LS.414022",
					Severity = ProcessMessageSeverity.Error,
					Description = "Unrealised losses are not required",
					Location = @"/xbrli:xbrl/ls:Tax.Losses.ChangeOfOwnershipOrControlAfterReferenceTime.Indicator",
					Parameters = new ProcessMessageParameters { new ProcessMessageParameter {
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.LS.414022"
					}}
                });
			}
        }

        void VRATOGEN402009(List<ProcessMessageDocument> response)
        {
			// string.Equals compares ordinally and case-sensitively and treats two nulls as equal.
			// So a TFN that is present on one document and null on the other is reported, as is
			// one that differs only in surrounding spaces.
			var flag = !string.Equals(ParentDocument.RPIdentifierTFN, ChildDocument.RPIdentifierTFN);

			if (flag)
			{
				response.Add(new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.GEN.402009",
					Severity = ProcessMessageSeverity.Error,
					Description = "Your supplied TFN does not match the TFN supplied on the form it was submitted with",
					LongDescription = "Your supplied TFN does not match the TFN supplied on the parent form it was submitted with",
					Location = @"/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
					Parameters = new ProcessMessageParameters { new ProcessMessageParameter {
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.GEN.402009"
					}}
				});
			}

        }

        void VRATOFITR434086(List<ProcessMessageDocument> response)
        {
			// Absent amounts count as zero. With FITR76 missing and LS50 at 0 nothing is reported,
			// but FITR76 missing and LS50 at 1500 gives 0 != 1500 and an error. No tolerance
			// applies.
			var flag = ParentDocument.FITR76.GetValueOrDefault() != ChildDocument.LS50.GetValueOrDefault();
			if (flag)
			{
				var message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.GEN.434086",
					Severity = ProcessMessageSeverity.Error,
					Description = "Tax losses carried forward to later income years in schedule must equal amount in main form",
					LongDescription =
						"The total of the 'Tax losses carried forward to later income years'  for unconsolidated entities in the Losses schedule must equal 'Tax losses carried forward to later income years' on the main form",
					Location = @"/xbrli:xbrl/tns:Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount",
					Parameters = new ProcessMessageParameters {new ProcessMessageParameter
					{
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.FITR.434086"
					}}
				};
				response.Add(message);
			}
		}

        void VRATOFITR434087(List<ProcessMessageDocument> response)
        {
			// Makes the same exact comparison as VRATOFITR434086, here for FITR207 against LS52,
			// with null read as zero.
			var flag = ParentDocument.FITR207.GetValueOrDefault() != ChildDocument.LS52.GetValueOrDefault();
			if (flag)
			{
				var message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.GEN.434087",
					Severity = ProcessMessageSeverity.Error,
					Description = "Net capital losses carried forward to later income years must equal amount in Losses schedule",
					LongDescription =
						"The total of the 'Net capital losses carried forward to later income years'  for unconsolidated entities in the Losses schedule must equal 'Net capital losses carried forward to later income years' on the main form",
					Location = @"/xbrli:xbrl/tns:Capital.Losses.CarriedForward.Net.Amount",
					Parameters = new ProcessMessageParameters { new ProcessMessageParameter
					{
						Name = "RuleIdentifier",
						Value = "VR.PRIBEZA.FITR.434087"
					}}
				};
				response.Add(message);
			}

		}

		void VRATOGEN402010(List<ProcessMessageDocument> response)
        {
			// Unlike VRATOGEN402009, a blank or whitespace value on either side skips this check.
			// Only two non-blank ABNs that differ ordinally are reported, including ones that
			// differ only in inner spacing.
			var flag = !string.IsNullOrWhiteSpace(ParentDocument.FITR7) && !string.IsNullOrWhiteSpace(ChildDocument.LS3) && !ParentDocument.FITR7.Equals(ChildDocument.LS3);
			if (flag)
			{
				var message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.GEN.402010",
					Severity = ProcessMessageSeverity.Error,
					Description =
						"Your supplied ABN does not match the ABN supplied on the form it was submitted with",
					LongDescription =
						"Your supplied ABN does not match the ABN supplied on the parent form it was submitted with",
					Location = @"/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier",
					Parameters = new ProcessMessageParameters {new ProcessMessageParameter
					{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.402010" }}
				};
				response.Add(message);
			}

		}

		void VRATOGEN428045(List<ProcessMessageDocument> response)
        {
			// Uses the same guard as VRATOGEN402010, for FITR6 and LS2. Equals is ordinal, so
			// names that differ only in letter case or spacing still raise the message, which
			// carries no LongDescription.
			var flag = !string.IsNullOrWhiteSpace(ParentDocument.FITR6) && !string.IsNullOrWhiteSpace(ChildDocument.LS2) && !ParentDocument.FITR6.Equals(ChildDocument.LS2);
			if (flag)
			{
				var message = new ProcessMessageDocument()
				{
					Code = "CMN.PRIBEZA.GEN.428045",
					Severity = ProcessMessageSeverity.Error,
					Description =
						"Organisation Name in schedule should match Organisation Name in parent return",
                    Location = @"/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text",
					Parameters = new ProcessMessageParameters {new ProcessMessageParameter
					{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428045" }}
				};
				response.Add(message);
			}

		}

		/// <summary>
		/// Chains AddContext over the child's eight period groups: RP, RPY0, RPY0Minus1 to
		/// RPY0Minus4, RPY0Minus5P and RPALL. Each call passes that group's start date, end date,
		/// occurrence index and id, in that order.
		/// </summary>
		private List<Context> GetContexts() => new List<Context>()
			.AddContext(ChildDocument.RPStartDate, ChildDocument.RPEndDate, ChildDocument.RPOccurrenceIndex, ChildDocument.RPId)
			.AddContext(ChildDocument.RPY0StartDate, ChildDocument.RPY0EndDate, ChildDocument.RPY0OccurrenceIndex, ChildDocument.RPY0Id)
			.AddContext(ChildDocument.RPY0Minus1StartDate, ChildDocument.RPY0Minus1EndDate, ChildDocument.RPY0Minus1OccurrenceIndex, ChildDocument.RPY0Minus1Id)
			.AddContext(ChildDocument.RPY0Minus2StartDate, ChildDocument.RPY0Minus2EndDate, ChildDocument.RPY0Minus2OccurrenceIndex, ChildDocument.RPY0Minus2Id)
			.AddContext(ChildDocument.RPY0Minus3StartDate, ChildDocument.RPY0Minus3EndDate, ChildDocument.RPY0Minus3OccurrenceIndex, ChildDocument.RPY0Minus3Id)
			.AddContext(ChildDocument.RPY0Minus4StartDate, ChildDocument.RPY0Minus4EndDate, ChildDocument.RPY0Minus4OccurrenceIndex, ChildDocument.RPY0Minus4Id)
			.AddContext(ChildDocument.RPY0Minus5PStartDate, ChildDocument.RPY0Minus5PEndDate, ChildDocument.RPY0Minus5POccurrenceIndex, ChildDocument.RPY0Minus5PId)
			.AddContext(ChildDocument.RPALLStartDate, ChildDocument.RPALLEndDate, ChildDocument.RPALLOccurrenceIndex, ChildDocument.RPALLId);
	}
}
