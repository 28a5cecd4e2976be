using System;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPIITR
{
    /// <summary>
    /// One PIITR 2019 report as its validator reads it: the reporting party and intermediary
    /// contexts, the tax year and the tax agent number.
    /// </summary>
    public class PIITR2019
    {
        public bool RPExists;
        public int RPCount;
        public int RPOccurrenceIndex;
        public int RPLastOccurrenceIndex;
        public string RPIdentifierScheme;
        public string RPIdentifierTFN;
        public DateTime? RPStartDate;
        public DateTime? RPEndDate;
        public int? IITR10;

        public bool INTExists;
        public int INTCount;
        public int INTOccurrenceIndex;
        public int INTLastOccurrenceIndex;
        public string INTIdentifierScheme;
        public string INTIdentifierABN;
        public DateTime? INTStartDate;
        public DateTime? INTEndDate;
        public string IITR542;
    }
}
