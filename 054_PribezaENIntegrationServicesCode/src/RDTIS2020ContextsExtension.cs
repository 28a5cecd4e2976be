using System.Collections.Generic;
using Pribeza.EN.IntegrationServices.CodeGenerationRDTIS;

namespace Pribeza.CD.Inbound.Shared
{
    /// <summary>
    /// Gathers the contexts of an RDTIS2020 report into one flat list, so the company return's
    /// cross-form checks (CTR 2020 and 2021) can compare their periods with the return's: first the
    /// single contexts in field order, then the GM contexts. A context the report does not carry
    /// is left out.
    /// </summary>
    public static class RDTIS2020ContextsExtension
    {
        public static List<Context> GetContexts(this RDTIS2020 rdtis)
        {
            var contexts = new List<Context>();

            contexts.AddContext(rdtis.RPStartDate, rdtis.RPEndDate, rdtis.RPOccurrenceIndex)
                .AddContext(rdtis.RPCTAUSStartDate, rdtis.RPCTAUSEndDate, rdtis.RPCTAUSOccurrenceIndex)
                .AddContext(rdtis.RPCTFORStartDate, rdtis.RPCTFOREndDate, rdtis.RPCTFOROccurrenceIndex)
                .AddContext(rdtis.RPYPreviousStartDate, rdtis.RPYPreviousEndDate, rdtis.RPYPreviousOccurrenceIndex);

            if (rdtis.GMContextCollection != null)
            {
                foreach (var context in rdtis.GMContextCollection)
                {
                    contexts.AddContext(context.StartDate, context.EndDate, context.OccurrenceIndex);
                }
            }

            return contexts;
        }
    }
}
