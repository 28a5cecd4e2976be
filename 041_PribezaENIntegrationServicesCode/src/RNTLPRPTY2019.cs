/*
 * Plain data holder with no behaviour: three public lists, each typed to one of the nested record
 * classes declared below. All three records share the same header fields (Id, Exists, Count,
 * occurrence indexes, identifier fields, start and end dates, and a sequence dimension value) and
 * differ only in their own set of nullable value fields. Code outside this file fills and reads
 * the fields directly.
 */
using System.Collections.Generic;
using System;

namespace Pribeza.EN.IntegrationServices.CodeGenerationRNTLPRPTY
{
    public class RNTLPRPTY2019
    {
        /// <summary>
        /// None of the three lists has an initializer, so each is null on a new instance until a
        /// caller assigns it; adding to or iterating one before that throws NullReferenceException.
        /// </summary>
        public List<RPPrptySeqNumContext> RPPrptySeqNumContextCollection;
        public List<RPPrptySeqNumTotalContext> RPPrptySeqNumTotalContextCollection;
        public List<RPPrptySeqNumPortionContext> RPPrptySeqNumPortionContextCollection;

        public class RPPrptySeqNumContext
        {
            public string Id;
            /// <summary>
            /// Like every header field, Exists starts as false and Count and the two occurrence
            /// indexes start as 0 on a new instance until something sets them.
            /// </summary>
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            /// <summary>
            /// Nullable&lt;System.DateTime&gt; is the same type as the DateTime? used further down;
            /// the two spellings are interchangeable.
            /// </summary>
            public Nullable<System.DateTime> StartDate;
            public Nullable<System.DateTime> EndDate;
            public string RentalPropertyFinancialDetailsSequenceDimensionValue;
            /// <summary>
            /// This record mixes value types: 100, 101 and 105 are dates, 104 and 106 are decimals,
            /// and the rest are strings.
            /// </summary>
            public DateTime? RNTLPRPTY100;
            public DateTime? RNTLPRPTY101;
            public string RNTLPRPTY102;
            public string RNTLPRPTY103;
            public string RNTLPRPTY107;
            public string RNTLPRPTY108;
            public string RNTLPRPTY109;
            public string RNTLPRPTY110;
            public string RNTLPRPTY111;
            public string RNTLPRPTY112;
            /// <summary>
            /// Fields 104 to 106 are declared after 112, so declaration order does not follow the
            /// numbering.
            /// </summary>
            public decimal? RNTLPRPTY104;
            public DateTime? RNTLPRPTY105;
            public decimal? RNTLPRPTY106;
        }
        /// <summary>
        /// Holds one string field followed by 21 nullable decimals numbered 114 to 134.
        /// </summary>
        public class RPPrptySeqNumTotalContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public Nullable<System.DateTime> StartDate;
            public Nullable<System.DateTime> EndDate;
            public string RentalPropertyFinancialDetailsSequenceDimensionValue;
            public string RNTLPRPTY113;
            /// <summary>
            /// Being nullable, each amount stays null when unset, which keeps a missing value
            /// distinct from an explicit 0.
            /// </summary>
            public decimal? RNTLPRPTY114;
            public decimal? RNTLPRPTY115;
            public decimal? RNTLPRPTY116;
            public decimal? RNTLPRPTY117;
            public decimal? RNTLPRPTY118;
            public decimal? RNTLPRPTY119;
            public decimal? RNTLPRPTY120;
            public decimal? RNTLPRPTY121;
            public decimal? RNTLPRPTY122;
            public decimal? RNTLPRPTY123;
            public decimal? RNTLPRPTY124;
            public decimal? RNTLPRPTY125;
            public decimal? RNTLPRPTY126;
            public decimal? RNTLPRPTY127;
            public decimal? RNTLPRPTY128;
            public decimal? RNTLPRPTY129;
            public decimal? RNTLPRPTY130;
            public decimal? RNTLPRPTY131;
            public decimal? RNTLPRPTY132;
            public decimal? RNTLPRPTY133;
            public decimal? RNTLPRPTY134;
        }
        /// <summary>
        /// Has the same layout as the record above: one string field then 21 nullable decimals,
        /// here numbered 136 to 156.
        /// </summary>
        public class RPPrptySeqNumPortionContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public Nullable<System.DateTime> StartDate;
            public Nullable<System.DateTime> EndDate;
            public string RentalPropertyFinancialDetailsSequenceDimensionValue;
            public string RNTLPRPTY135;
            public decimal? RNTLPRPTY136;
            public decimal? RNTLPRPTY137;
            public decimal? RNTLPRPTY138;
            public decimal? RNTLPRPTY139;
            public decimal? RNTLPRPTY140;
            public decimal? RNTLPRPTY141;
            public decimal? RNTLPRPTY142;
            public decimal? RNTLPRPTY143;
            public decimal? RNTLPRPTY144;
            public decimal? RNTLPRPTY145;
            public decimal? RNTLPRPTY146;
            public decimal? RNTLPRPTY147;
            public decimal? RNTLPRPTY148;
            public decimal? RNTLPRPTY149;
            public decimal? RNTLPRPTY150;
            public decimal? RNTLPRPTY151;
            public decimal? RNTLPRPTY152;
            public decimal? RNTLPRPTY153;
            public decimal? RNTLPRPTY154;
            public decimal? RNTLPRPTY155;
            public decimal? RNTLPRPTY156;
        }
    }
}
