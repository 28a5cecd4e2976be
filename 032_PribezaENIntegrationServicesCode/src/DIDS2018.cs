using System;

namespace Pribeza.EN.IntegrationServices.CodeGenerationDIDS
{
    /// <summary>
    /// The dividend and interest deduction schedule as its validator reads it: the reporting party
    /// and payee contexts and the schedule's values. The project holds no consumer that fills it.
    /// </summary>
    public class DIDS2018
    {
        public bool RPExists;
        public int RPCount;
        public int RPOccurrenceIndex;
        public int RPLastOccurrenceIndex;
        public string RPIdentifierScheme;
        public string RPIdentifierTFN;
        public DateTime? RPStartDate;
        public DateTime? RPEndDate;
        public bool RPPayeeExists;
        public int RPPayeeCount;
        public int RPPayeeOccurrenceIndex;
        public int RPPayeeLastOccurrenceIndex;
        public string RPPayeeIdentifierScheme;
        public string RPPayeeIdentifierTFN;
        public DateTime? RPPayeeStartDate;
        public DateTime? RPPayeeEndDate;
        public string DIDS12;
        public string DIDS13;
        public string DIDS14;
        public string DIDS16;
        public string DIDS17;
        public string DIDS18;
        public string DIDS19;
        public bool? DIDS20;
        public decimal? DIDS21;
    }
}
