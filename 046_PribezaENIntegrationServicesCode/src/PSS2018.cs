/*
 * Data contract for the PSS2018 report, filled by PSS2018Consumer: the report holds a list with
 * one RPPayerPSSeqNumContext per matching payer context, carrying that context's identity, period,
 * sequence number and fact values.
 */
#pragma warning disable 1591

namespace Pribeza.EN.IntegrationServices.CodeGenerationPSS {
    
    
    public class PSS2018 {
        
        /// <summary>
        /// Null when the document has no matching context; otherwise one entry per matching
        /// context, in the order the consumer reads the document's contexts.
        /// </summary>
        public System.Collections.Generic.List<RPPayerPSSeqNumContext> RPPayerPSSeqNumContextCollection;

        public class RPPayerPSSeqNumContext {
            
            public string Id;
            /// <summary>
            /// Exists is set true on every record the consumer creates; Count is the number of
            /// matching contexts, while OccurrenceIndex and LastOccurrenceIndex are one-based
            /// positions in the document's full context list.
            /// </summary>
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public System.Nullable<System.DateTime> StartDate;
            public System.Nullable<System.DateTime> EndDate;
            public string SequenceNumberDimensionValue;
            public string PSS30;
            public string PSS50;
            public string PSS15;
            public string PSS16;
            public string PSS17;
            public string PSS26;
            public string PSS29;
            public string PSS27;
            public string PSS28;
            /// <summary>
            /// Amount fields stay null when their fact is absent or nil.
            /// </summary>
            public System.Nullable<decimal> PSS18;
            public System.Nullable<decimal> PSS19;
            public System.Nullable<decimal> PSS20;
            public System.Nullable<decimal> PSS21;
            public System.Nullable<decimal> PSS31;
            public System.Nullable<decimal> PSS22;
            public System.Nullable<decimal> PSS23;
            public System.Nullable<decimal> PSS24;
            public System.Nullable<decimal> PSS25;
            public System.Nullable<decimal> PSS32;
        }
    }
}
