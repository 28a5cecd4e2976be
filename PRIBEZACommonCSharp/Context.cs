using System;
using System.Collections.Generic;

namespace Pribeza.CD.Inbound.Shared
{
    /// <summary>
    /// A reporting-period context of a schedule, as the cross-form checks compare it with the parent
    /// return: its dates, its position among the instance's contexts and its id.
    /// </summary>
    public class Context
    {
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int Index { get; set; }
        public string Id { get; set; }
    }

    public static class ContextExtensions
    {
        /// <summary>
        /// Appends one context and returns the same list, so calls chain. A context that the report
        /// does not carry (no period dates) is left out.
        /// </summary>
        public static List<Context> AddContext(this List<Context> contexts, DateTime? startDate, DateTime? endDate, int index, string id = null)
        {
            if (startDate.HasValue || endDate.HasValue)
            {
                contexts.Add(new Context { StartDate = startDate, EndDate = endDate, Index = index, Id = id });
            }

            return contexts;
        }
    }
}
