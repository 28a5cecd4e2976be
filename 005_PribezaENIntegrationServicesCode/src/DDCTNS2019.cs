/*
 * Holds the values of one DDCTNS2019 record as plain public fields. These are a set of
 * report-level RP values plus thirteen lists, each typed by a nested class that groups one
 * repeating set of items. Every nested class carries the same ten context fields as the
 * RP-prefixed fields, one string for its dimension value, and its own numbered item fields. There
 * are no methods or constructors, so nothing here validates, orders or fills the data; code that
 * reads or writes it must set and check the fields itself. Value-type items are nullable so an
 * unreported item stays null instead of reading as zero, false or a default date.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using XBRLProcessorEngine;

namespace Pribeza.EN.IntegrationServices.CodeGenerationDDCTNS
{
    /// <summary>
    /// The type is not partial and declares no constructor, so a new instance starts with every
    /// string, nullable and list field null, RPExists false and the three RP int fields at 0.
    /// </summary>
    public class DDCTNS2019
    {
        /// <summary>
        /// RPId through RPEndDate form the report-level context header; each nested class repeats
        /// the same ten fields without the RP prefix.
        /// </summary>
        public string RPId;
        /// <summary>
        /// Nothing in this class ties RPExists to RPCount or to any other field, so code that sets
        /// one must keep the others consistent itself.
        /// </summary>
        public bool RPExists;
        public int RPCount;
        /// <summary>
        /// No range is enforced on the occurrence indexes; both stay 0 until assigned.
        /// </summary>
        public int RPOccurrenceIndex;
        public int RPLastOccurrenceIndex;
        public string RPIdentifier;
        public string RPIdentifierScheme;
        public string RPIdentifierTFN;
        /// <summary>
        /// Nullable so a missing period bound stays null rather than becoming DateTime.MinValue; no
        /// check is made here that the start precedes the end.
        /// </summary>
        public DateTime? RPStartDate;
        public DateTime? RPEndDate;
        /// <summary>
        /// These items sit directly on the outer class as single values, while repeating groups
        /// live in the lists below.
        /// </summary>
        public DateTime? DDCTNS300;
        public DateTime? DDCTNS301;
        public string DDCTNS302;
        public string DDCTNS200;
        /// <summary>
        /// An unset Decimal? reads as null with HasValue false, while a reported amount of zero
        /// reads as 0m, so the two cases stay distinct; for example, code that adds these fields to
        /// a total must decide itself how to treat a null.
        /// </summary>
        public Decimal? DDCTNS417;
        public Decimal? DDCTNS310;
        public Decimal? DDCTNS311;
        public Decimal? DDCTNS312;

        /// <summary>
        /// None of the thirteen lists is created here, so each must be assigned a new List before
        /// entries are added, and an unassigned list is null rather than empty; readers should
        /// check for null before enumerating.
        /// </summary>
        public List<RPCarSeqNumContext> RPCarSeqNumContextCollection;
        public List<RPEduSeqNumContext> RPEduSeqNumContextCollection;
        public List<RPMangTaxAffSeqNumContext> RPMangTaxAffSeqNumContextCollection;
        public List<RPSCSeqNumContext> RPSCSeqNumContextCollection;
        public List<RPTrvlSeqNumContext> RPTrvlSeqNumContextCollection;
        public List<RPProjPoolSeqNumContext> RPProjPoolSeqNumContextCollection;
        public List<RPForestManInvSeqNumContext> RPForestManInvSeqNumContextCollection;
        public List<RPGiftDonSeqNumContext> RPGiftDonSeqNumContextCollection;
        public List<RPIntDedSeqNumContext> RPIntDedSeqNumContextCollection;
        public List<RPDivDedSeqNumContext> RPDivDedSeqNumContextCollection;
        public List<RPOTHWRSeqNumContext> RPOTHWRSeqNumContextCollection;
        public List<RPClthngSeqNumContext> RPClthngSeqNumContextCollection;
        public List<RPOthDedSeqNumContext> RPOthDedSeqNumContextCollection;

        /// <summary>
        /// Each entry carries its own Id and dimension value; nothing in this class prevents two
        /// entries in one list from holding the same dimension value.
        /// </summary>
        public class RPCarSeqNumContext
        {
            public string Id;
            /// <summary>
            /// Exists and Count default to false and 0 and are plain fields; their meaning is set
            /// by whatever code fills the entry.
            /// </summary>
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string CarSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS100;
            public string DDCTNS101;
            public string DDCTNS102;
            /// <summary>
            /// Amount items are nullable decimals so an unreported amount stays null; no sign or
            /// range check is made on them.
            /// </summary>
            public Decimal? DDCTNS103;
            public Decimal? DDCTNS104;
            public Decimal? DDCTNS105;
            public Decimal? DDCTNS106;
        }

        /// <summary>
        /// The item numbers in this entry come from two separate blocks: the 201 to 204 items and
        /// the 120 to 125 items share the same entry.
        /// </summary>
        public class RPEduSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string EducationSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS201;
            public string DDCTNS202;
            public string DDCTNS203;
            public Decimal? DDCTNS204;
            public string DDCTNS120;
            public string DDCTNS121;
            public Decimal? DDCTNS122;
            public Decimal? DDCTNS123;
            public Decimal? DDCTNS124;
            public Decimal? DDCTNS125;
        }

        /// <summary>
        /// Layout matches the two-string-one-amount classes below except for a third string item,
        /// DDCTNS305, before the amount.
        /// </summary>
        public class RPMangTaxAffSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string ManagingTaxAffairSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS303;
            public string DDCTNS304;
            public string DDCTNS305;
            public Decimal? DDCTNS306;
        }

        public class RPSCSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string SuperannuationContributionSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS400;
            /// <summary>
            /// A nullable bool keeps three states: null when unreported, and true or false when
            /// reported, so a missing answer is not read as false.
            /// </summary>
            public bool? DDCTNS401;
            public string DDCTNS402;
            /// <summary>
            /// A nullable date, so an absent date stays null instead of DateTime.MinValue.
            /// </summary>
            public DateTime? DDCTNS403;
            public string DDCTNS404;
            public string DDCTNS405;
            public string DDCTNS406;
            public Decimal? DDCTNS407;
        }

        /// <summary>
        /// Shares its layout with seven other nested classes: two string items followed by one
        /// nullable amount.
        /// </summary>
        public class RPTrvlSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string TravelSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS408;
            public string DDCTNS409;
            public Decimal? DDCTNS410;
        }

        public class RPProjPoolSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string ProjectPoolSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS210;
            public string DDCTNS211;
            public Decimal? DDCTNS212;
        }

        public class RPForestManInvSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string ForestryManagedInvestmentSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS307;
            public string DDCTNS308;
            public Decimal? DDCTNS309;
        }

        public class RPGiftDonSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string GiftDonationSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS411;
            public string DDCTNS412;
            public Decimal? DDCTNS413;
        }

        public class RPIntDedSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string InterestDeductionsSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS316;
            public string DDCTNS317;
            public Decimal? DDCTNS318;
        }

        public class RPDivDedSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string DividendDeductionsSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS130;
            public string DDCTNS131;
            public Decimal? DDCTNS132;
        }

        public class RPOTHWRSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string OtherWorkRelatedSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS313;
            public string DDCTNS314;
            public Decimal? DDCTNS315;
        }

        /// <summary>
        /// The nested classes are separate types even where their layouts match, so an entry of one
        /// cannot be added to another class's list without copying its fields across.
        /// </summary>
        public class RPClthngSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string ClothingSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS414;
            public string DDCTNS415;
            public Decimal? DDCTNS416;
        }

        public class RPOthDedSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /*Dimension*/
            public string OtherDeductionsSequenceDimensionValue;
            /*No_Dimension_Element*/
            public string DDCTNS135;
            public string DDCTNS136;
            public Decimal? DDCTNS138;
            /// <summary>
            /// This class adds a fourth item beyond the two-string-one-amount layout: a string
            /// declared after the amount field, whose position has no effect on the values stored.
            /// </summary>
            public string DDCTNS137;
        }
    }
}
