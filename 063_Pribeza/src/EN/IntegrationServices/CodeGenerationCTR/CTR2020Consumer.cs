using System.Collections.Generic;
using System.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    public partial class CTR2020Consumer
    {
        public CTR2020 Consume(SBRDocument sbrDocument)
        {
            List<DataContracts.ProcessMessageDocument> errors;
            // Any errors collected by the full overload are discarded here.
            return Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Builds a CTR2020 from the document: the reporting party's TFN and period from the RP
        /// context (the first matching one), all that the year's cross-form checks read. The year
        /// holds no tuple rules, so validation mode adds no errors.
        /// </summary>
        public CTR2020 Consume(SBRDocument sbrDocument, bool validationMode, out List<DataContracts.ProcessMessageDocument> errors)
        {
            CTR2020 report = new CTR2020();
            errors = new List<DataContracts.ProcessMessageDocument>();

            SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();

            #region Processing of context RP
            List<SBRContext> sbrRPContexts = FindContexts(contextArray, SBRPeriod_PeriodType.Duration, "ReportPartyTypeDimension=ReportingParty");
            if (sbrRPContexts.Count > 0)
            {
                SBRContext sbrRPContext = sbrRPContexts[0];
                if (sbrRPContext.EntityScheme == "http://www.pribeza.gov.au/tfn") report.RPIdentifierTFN = sbrRPContext.EntityIdentifier;
                report.RPStartDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationStartAsDateObject;
                report.RPEndDate = ((SBRDurationPeriod)sbrRPContext.Period).DurationEndAsDateObject;
            }
            #endregion

            return report;
        }

        /// <summary>
        /// The contexts of the period type whose segment holds exactly the given explicit members
        /// ("Dimension=Member"), in document order.
        /// </summary>
        private static List<SBRContext> FindContexts(SBRContext[] contextArray, SBRPeriod_PeriodType periodType, params string[] explicitMembers)
        {
            return contextArray.Where(c => c.Period != null && c.Period.PeriodType == periodType && c.Segment != null
                && c.Segment.ExplicitOrTypedDimensionDomains.Count == explicitMembers.Length
                && explicitMembers.All(m => c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                    && dd.Dimension.EndsWith("}" + m.Split('=')[0]) && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}" + m.Split('=')[1])))).ToList();
        }
    }
}
