namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The constructor sets nothing, so every field starts at its type default: value types at zero
    /// or false, and nullable values, strings and GMContextCollection at null. Code that reads this
    /// object must null-check GMContextCollection before iterating it.
    /// </summary>
    public class RDTIS2018 {

        /// <summary><para> RP context container variables. </para></summary>
        public string RPId;
        /// <summary>
        /// RPExists is a plain bool, not a nullable one, so "not found" and "not yet set" both read
        /// as false. Code that needs to tell them apart has to check RPId or RPCount as well.
        /// </summary>
        public bool RPExists;
        /// <summary>
        /// This count starts at zero when no RP context has been recorded.
        /// </summary>
        public int RPCount;
        /// <summary>
        /// This index and RPLastOccurrenceIndex are also zero by default, so zero cannot by itself
        /// mark "no occurrence" when zero is also a valid index.
        /// </summary>
        public int RPOccurrenceIndex;
        public int RPLastOccurrenceIndex;

        /// <summary><para> RP context Entity container variables. </para></summary>
        public string RPIdentifier;
        public string RPIdentifierScheme;
        /// <summary>
        /// The TFN is stored as a string separate from RPIdentifier, so any leading zeros in it are
        /// kept as written.
        /// </summary>
        public string RPIdentifierTFN;

        /// <summary><para> RP context Period container variables. </para></summary>
        public DateTime? RPStartDate;
        /// <summary>
        /// A null end date means no period value was set. Null is not the same as
        /// DateTime.MinValue, so comparisons should test HasValue first.
        /// </summary>
        public DateTime? RPEndDate;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.1 </para></summary>
        public bool? RDTIS1;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.2 </para></summary>
        public String RDTIS2;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.3 </para></summary>
        public decimal? RDTIS3;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.24 </para></summary>
        public decimal? RDTIS24;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.25 </para></summary>
        public decimal? RDTIS25;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.26 </para></summary>
        public decimal? RDTIS26;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.27 </para></summary>
        public decimal? RDTIS27;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.28 </para></summary>
        public decimal? RDTIS28;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.29 </para></summary>
        public decimal? RDTIS29;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.30 </para></summary>
        public decimal? RDTIS30;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.31 </para></summary>
        public decimal? RDTIS31;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.32 </para></summary>
        public decimal? RDTIS32;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.33 </para></summary>
        public decimal? RDTIS33;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.34 </para></summary>
        public decimal? RDTIS34;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.35 </para></summary>
        public decimal? RDTIS35;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.36 </para></summary>
        public bool? RDTIS36;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.37 </para></summary>
        public bool? RDTIS37;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.38 </para></summary>
        public decimal? RDTIS38;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.52 </para></summary>
        public decimal? RDTIS52;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.43 </para></summary>
        public decimal? RDTIS43;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.44 </para></summary>
        public decimal? RDTIS44;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.45 </para></summary>
        public decimal? RDTIS45;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.46 </para></summary>
        public decimal? RDTIS46;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.47 </para></summary>
        public decimal? RDTIS47;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.48 </para></summary>
        public decimal? RDTIS48;

        /// <summary><para> GM context collection. </para></summary>
        public List<GMContext> GMContextCollection;

        /// <summary><para> RPCTAUS context container variables. </para></summary>
        public string RPCTAUSId;
        /// <summary>
        /// This flag has the same default-false meaning as RPExists, but for the RPCTAUS context,
        /// whose amounts are the even-coded elements from RDTIS.4 to RDTIS.22.
        /// </summary>
        public bool RPCTAUSExists;
        public int RPCTAUSCount;
        public int RPCTAUSOccurrenceIndex;
        public int RPCTAUSLastOccurrenceIndex;

        /// <summary><para> RPCTAUS context Entity container variables. </para></summary>
        public string RPCTAUSIdentifier;
        public string RPCTAUSIdentifierScheme;
        public string RPCTAUSIdentifierTFN;

        /// <summary><para> RPCTAUS context Period container variables. </para></summary>
        public DateTime? RPCTAUSStartDate;
        /// <summary>
        /// This end date stays null until it is set. It is not derived from RPEndDate.
        /// </summary>
        public DateTime? RPCTAUSEndDate;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.4 </para></summary>
        public decimal? RDTIS4;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.6 </para></summary>
        public decimal? RDTIS6;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.8 </para></summary>
        public decimal? RDTIS8;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.10 </para></summary>
        public decimal? RDTIS10;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.12 </para></summary>
        public decimal? RDTIS12;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.14 </para></summary>
        public decimal? RDTIS14;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.16 </para></summary>
        public decimal? RDTIS16;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.18 </para></summary>
        public decimal? RDTIS18;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.20 </para></summary>
        public decimal? RDTIS20;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.22 </para></summary>
        public decimal? RDTIS22;

        /// <summary><para> RPCTFOR context container variables. </para></summary>
        public string RPCTFORId;
        /// <summary>
        /// This flag has the same default-false meaning for the RPCTFOR context, whose amounts are
        /// the odd-coded elements from RDTIS.5 to RDTIS.23. These pair with the RPCTAUS elements
        /// one code apart.
        /// </summary>
        public bool RPCTFORExists;
        public int RPCTFORCount;
        public int RPCTFOROccurrenceIndex;
        public int RPCTFORLastOccurrenceIndex;

        /// <summary><para> RPCTFOR context Entity container variables. </para></summary>
        public string RPCTFORIdentifier;
        public string RPCTFORIdentifierScheme;
        public string RPCTFORIdentifierTFN;

        /// <summary><para> RPCTFOR context Period container variables. </para></summary>
        public DateTime? RPCTFORStartDate;
        /// <summary>
        /// This end date stays null until it is set. It is not derived from RPEndDate.
        /// </summary>
        public DateTime? RPCTFOREndDate;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.5 </para></summary>
        public decimal? RDTIS5;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.7 </para></summary>
        public decimal? RDTIS7;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.9 </para></summary>
        public decimal? RDTIS9;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.11 </para></summary>
        public decimal? RDTIS11;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.13 </para></summary>
        public decimal? RDTIS13;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.15 </para></summary>
        public decimal? RDTIS15;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.17 </para></summary>
        public decimal? RDTIS17;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.19 </para></summary>
        public decimal? RDTIS19;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.21 </para></summary>
        public decimal? RDTIS21;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.23 </para></summary>
        public decimal? RDTIS23;

        /// <summary><para> RPYPrevious context container variables. </para></summary>
        public string RPYPreviousId;
        /// <summary>
        /// This flag has the same default-false meaning for the previous-year context, which
        /// carries only RDTIS.51.
        /// </summary>
        public bool RPYPreviousExists;
        public int RPYPreviousCount;
        public int RPYPreviousOccurrenceIndex;
        public int RPYPreviousLastOccurrenceIndex;

        /// <summary><para> RPYPrevious context Entity container variables. </para></summary>
        public string RPYPreviousIdentifier;
        public string RPYPreviousIdentifierScheme;
        public string RPYPreviousIdentifierTFN;

        /// <summary><para> RPYPrevious context Period container variables. </para></summary>
        public DateTime? RPYPreviousStartDate;
        /// <summary>
        /// This end date stays null until it is set. It is independent of the main period dates.
        /// </summary>
        public DateTime? RPYPreviousEndDate;

        /// <summary><para> Reporting Element XBRL Code: RDTIS.51 </para></summary>
        public decimal? RDTIS51;

        /// <summary><para> RDTIS2018 constructor </para></summary>
        public RDTIS2018() {
        }

        /// <summary>
        /// Holds one GM context. A report can carry several of them in GMContextCollection, while
        /// each other context has a single set of fields on the outer class.
        /// </summary>
        public class GMContext {

            /// <summary><para> GM context container variables. </para></summary>
            public string Id;
            /// <summary>
            /// Exists is a plain bool, so a GMContext built but never filled reports false here
            /// rather than null.
            /// </summary>
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;

            /// <summary><para> GM context Entity container variables. </para></summary>
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;

            /// <summary><para> GM context Period container variables. </para></summary>
            public DateTime? StartDate;
            /// <summary>
            /// Each GMContext holds its own period, so contexts in the collection may hold
            /// different dates.
            /// </summary>
            public DateTime? EndDate;

            /// <summary><para> GM context element container variables. </para></summary>
            public bool OrganisationNameDetailsCollectionExists;
            /// <summary>
            /// This count is an int and starts at zero. It is kept apart from
            /// OrganisationNameDetailsCollectionExists, so a reader must not assume the two agree
            /// unless the code that fills them sets both.
            /// </summary>
            public int OrganisationNameDetailsCollectionCount;

            /// <summary><para> Reporting Element XBRL Code: RDTIS.39 </para></summary>
            public string RDTIS39;

            /// <summary><para> Reporting Element XBRL Code: RDTIS.40 </para></summary>
            public string RDTIS40;

            /// <summary><para> Reporting Element XBRL Code: RDTIS.41 </para></summary>
            public string RDTIS41;

            /// <summary><para> Reporting Element XBRL Code: RDTIS.42 </para></summary>
            public decimal? RDTIS42;

            /// <summary><para> RDTIS2018.GMContext constructor </para></summary>
            public GMContext() {
            }

        }
    }
}
