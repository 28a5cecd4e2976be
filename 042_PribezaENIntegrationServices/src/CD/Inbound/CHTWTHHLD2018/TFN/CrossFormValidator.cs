namespace Pribeza.CD.Inbound.CHTWTHHLD2018.TFN
{
    using System.Collections.Generic;
    using DataContracts;
    using VaTS;

    /// <summary>
    /// The cross-form checks the service runs over a CHTWTHHLD lodgement lodged with sub-form "TT": the
    /// withholding form as the consumed report, its CHTWTHHLDBEN schedules as the children. The
    /// project holds no cross-form rules for CHTWTHHLD, so none are run.
    /// </summary>
    internal class CrossFormValidator
    {
        private BusinessDocument Document { get; }

        internal CrossFormValidator(BusinessDocument document)
        {
            Document = document;
        }

        public List<ProcessMessageDocument> ValidateCrossFormRules()
        {
            return new List<ProcessMessageDocument>();
        }
    }
}
