/*
 * Checks a research and development tax incentive schedule against the company return it
 * accompanies. The constructor casts the child report and reads its contexts once.
 * ValidateCrossFormRules then runs a tax file number match and two per-context period checks, and
 * all of them append error messages to one list. The TFN rule yields at most one message. The date
 * rules yield one message for each child context whose start or end date differs from the parent's
 * reporting period, and each message is located by that context's index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribeza.CD.Inbound.Shared;
using VaTS;
using Pribeza.EN.IntegrationServices.CodeGenerationCTR;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;

namespace Pribeza.CD.Inbound.CTR202102
{
    /// <summary>
    /// Rule definitions for Research and Development Tax Incentive schedule cross-form rules
    /// </summary>
    class CrossFormValidatorRDTIS : ICrossFormValidator
    {
        #region local memvars and properties

        private CTR2021 ParentDocument { get; }

        private RDTIS2020 ChildDocument { get; }

        /// <summary>
        /// The contexts are read once at construction and shared by both date rules, which use each
        /// context's StartDate, EndDate and Index.
        /// </summary>
        private List<Context> Contexts { get; }

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor for CrossFormValidatorRDTIS class, requiring a parent document
        /// </summary>
        /// <param name="report">CTR V2021 report</param>
        /// <param name="childDocument">RDTIS report</param>
        internal CrossFormValidatorRDTIS(CTR2021 report, VaTS.BusinessDocument childDocument)
        {
            ParentDocument = report;
            ChildDocument = (RDTIS2020)childDocument.ConsumedReport;
            // This must follow the assignment above, because it reads from the cast child
            // document. A consumed report of another type throws at the cast before this line
            // runs.
            Contexts = ChildDocument.GetContexts();
        }

        #endregion


        //=====================================================================================

        #region Cross form rules and their validate methods

        /// <summary>
        /// Extracts errors for Cross Form rules validation from cd in the CTR report
        /// </summary>
        /// <returns>List of ProcessMessageDocument cd for all validation error found in form's cross form rules</returns>
        public IEnumerable<DataContracts.ProcessMessageDocument> ValidateCrossFormRules()
        {
            // Each rule appends to this list in the order it is called, so TFN messages come
            // before start-date messages, which come before end-date messages.
            var response = new List<DataContracts.ProcessMessageDocument>();

            //Cross form rules
            VRATOGEN402009(response);

            VRATOGEN438000(response);

            VRATOGEN438001(response);

            return response;
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive. Two null TFNs count as matching, while
        /// null against an empty string, or any difference in case or whitespace, is reported.
        /// </summary>
        private void VRATOGEN402009(List<DataContracts.ProcessMessageDocument> response)
        {
            //The TFN supplied in this document does not match the TFN quoted on the parent document submitted with this document.
            if (!string.Equals(ParentDocument.RPIdentifierTFN, ChildDocument.RPIdentifierTFN))
            {
                //Defining the processmessagedocument
                var processMessageDocument = new DataContracts.ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.402009",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Your supplied TFN does not match the TFN supplied on the form it was submitted with",
                    LongDescription = "Your supplied TFN does not match the TFN supplied on the parent form it was submitted with",
                    Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier"
                };
                //Defining the parameters
                var parameters = new DataContracts.ProcessMessageParameters
                {
                    new DataContracts.ProcessMessageParameter
                    {
                        Name = "RuleIdentifier",
                        Value = "VR.PRIBEZA.GEN.402009"
                    }
                };
                // Parameters are attached before the message is added, so the message enters the
                // list already carrying its rule identifier.
                processMessageDocument.Parameters = parameters;
                response.Add(processMessageDocument);
            }
        }


        private void VRATOGEN438000(List<DataContracts.ProcessMessageDocument> response)
        {
            // AddRange enumerates the lazy query once and builds a new message for each
            // mismatching context. Missing dates become DateTime.MinValue on both sides, so a
            // context and a parent that both lack a start date pass, while a date present on one
            // side only fails. For example, contexts at index 1, 2 and 3 where only index 2 starts
            // a day late give one message with context[2] in its path.
            response.AddRange(
                 Contexts.Where(context => context.StartDate.GetValueOrDefault() != ParentDocument.RPStartDate.GetValueOrDefault())
                     .Select(context =>
                     {
                         // The index comes straight from the context, so the reported path matches
                         // whatever numbering GetContexts assigned.
                         var processMessageDocument = new DataContracts.ProcessMessageDocument
                         {
                             Code = "CMN.PRIBEZA.GEN.438000",
                             Severity = DataContracts.ProcessMessageSeverity.Error,
                             Description = "The context period start date is incorrect.",
                             LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context",
                             Location = string.Format("/xbrli:xbrl/xbrli:context[{0}]/xbrli:period/xbrli:startDate", context.Index)
                         };
                         var parameters = new DataContracts.ProcessMessageParameters
                         {
                             new DataContracts.ProcessMessageParameter
                             {
                                 Name = "RuleIdentifier",
                                 Value = "VR.PRIBEZA.GEN.438000"
                             }
                         };
                         processMessageDocument.Parameters = parameters;
                         return processMessageDocument;
                     }));
        }
        private void VRATOGEN438001(List<DataContracts.ProcessMessageDocument> response)
        {
            // This mirrors the start-date rule for end dates. The path always carries the
            // bracketed context index, even for index 1.
            response.AddRange(
              Contexts.Where(context => context.EndDate.GetValueOrDefault() != ParentDocument.RPEndDate.GetValueOrDefault())
                  .Select(context =>
                  {
                      var processMessageDocument = new DataContracts.ProcessMessageDocument
                      {
                          Code = "CMN.PRIBEZA.GEN.438001",
                          Severity = DataContracts.ProcessMessageSeverity.Error,
                          Description = "The context period end date is incorrect.",
                          LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context",
                          Location = string.Format("/xbrli:xbrl/xbrli:context[{0}]/xbrli:period/xbrli:endDate", context.Index)
                      };
                      var parameters = new DataContracts.ProcessMessageParameters
                      {
                          new DataContracts.ProcessMessageParameter
                          {
                              Name = "RuleIdentifier",
                              Value = "VR.PRIBEZA.GEN.438001"
                          }
                      };
                      processMessageDocument.Parameters = parameters;
                      return processMessageDocument;
                  }));
        }
        #endregion
    }
}
