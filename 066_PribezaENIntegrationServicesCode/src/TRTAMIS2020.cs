/*
 * Holds one record's values as public fields grouped by context. Each group starts with
 * bookkeeping fields: an Id, an Exists flag, a Count, current and last occurrence indexes, and an
 * identifier with its scheme and a TFN identifier. These are followed by either a start/end date
 * pair or an instant date, then the nullable value fields of that context. The class has no
 * constructor, methods or validation, so every field starts at its C# default (null, false or 0)
 * and keeps whatever callers assign.
 */
using System;


namespace Pribeza.EN.IntegrationServices.CodeGenerationTRTAMIS
{
    /// <summary>
    /// A mutable class with public fields rather than properties, so any caller can read or
    /// overwrite any member directly; a fresh instance has every group absent (Exists false, Count
    /// 0) until it is populated.
    /// </summary>
    public class TRTAMIS2020
    {

        #region Fact Object Level Variables
        // Object-declaration variables at the Fact Level
        public string  RPId;
        /// <summary>
        /// A plain bool defaulting to false and separate from RPCount; this class does not keep the
        /// two in step, so setting one without the other leaves them disagreeing.
        /// </summary>
        public bool  RPExists;
        /// <summary>
        /// A non-nullable int, so an unset count reads as 0 rather than null.
        /// </summary>
        public int  RPCount;
        /// <summary>
        /// Both indexes are plain ints defaulting to 0, so reading the field alone cannot tell a
        /// default 0 from an explicit 0.
        /// </summary>
        public int  RPOccurrenceIndex;
        public int  RPLastOccurrenceIndex;
        /// <summary>
        /// Three identifier strings kept side by side; each defaults to null and none is derived
        /// from another here.
        /// </summary>
        public string  RPIdentifier;
        public string  RPIdentifierScheme;
        public string  RPIdentifierTFN;
        /// <summary>
        /// Nullable dates bounding the RP period, where null means not supplied; nothing here
        /// requires the start to precede the end.
        /// </summary>
        public DateTime? RPStartDate;
        public DateTime? RPEndDate;
        /// <summary>
        /// Nullable date, string and integer values follow; null can mark a value that was not
        /// supplied, which stays distinct from an empty string, zero or false.
        /// </summary>
        public DateTime? TRTAMIS2;
        public DateTime? TRTAMIS3;
        public string  TRTAMIS1;
        public int? TRTAMIS4;
        public string  TRTAMIS5;
        public string  TRTAMIS313;
        /// <summary>
        /// A nullable bool with three states: true, false and not supplied.
        /// </summary>
        public bool? TRTAMIS317;
        /// <summary>
        /// Decimal values are nullable, so an absent amount stays null instead of reading as 0, and
        /// any sum over them must decide how to treat null.
        /// </summary>
        public decimal? TRTAMIS323;
        public decimal? TRTAMIS335;
        public decimal? TRTAMIS309;
        public decimal? TRTAMIS318;
        public decimal? TRTAMIS319;
        public decimal? TRTAMIS320;
        public decimal? TRTAMIS321;
        public decimal? TRTAMIS322;
        public decimal? TRTAMIS310;
        public decimal? TRTAMIS311;
        /// <summary>
        /// The Instant group has the same bookkeeping fields as RP, but a single
        /// RPInstantInstantDate replaces the start and end dates.
        /// </summary>
        public string  RPInstantId;
        public bool  RPInstantExists;
        public int  RPInstantCount;
        public int  RPInstantOccurrenceIndex;
        public int  RPInstantLastOccurrenceIndex;
        public string  RPInstantIdentifier;
        public string  RPInstantIdentifierScheme;
        public string  RPInstantIdentifierTFN;
        /// <summary>
        /// The only date for this group, null when not supplied.
        /// </summary>
        public DateTime? RPInstantInstantDate;
        /// <summary>
        /// These values sit under the instant context, not under RP's date range.
        /// </summary>
        public decimal? TRTAMIS333;
        public decimal? TRTAMIS334;
        /// <summary>
        /// Each group from here down uses the period form (start and end date) and has its own
        /// Exists, Count and indexes, independent of RP's.
        /// </summary>
        public string  RPNetExemptionIncomeId;
        public bool  RPNetExemptionIncomeExists;
        public int  RPNetExemptionIncomeCount;
        public int  RPNetExemptionIncomeOccurrenceIndex;
        public int  RPNetExemptionIncomeLastOccurrenceIndex;
        public string  RPNetExemptionIncomeIdentifier;
        public string  RPNetExemptionIncomeIdentifierScheme;
        public string  RPNetExemptionIncomeIdentifierTFN;
        public DateTime? RPNetExemptionIncomeStartDate;
        public DateTime? RPNetExemptionIncomeEndDate;
        public decimal? TRTAMIS285;
        public string  RPNonAssessableNonExemptAmountsId;
        public bool  RPNonAssessableNonExemptAmountsExists;
        public int  RPNonAssessableNonExemptAmountsCount;
        public int  RPNonAssessableNonExemptAmountsOccurrenceIndex;
        public int  RPNonAssessableNonExemptAmountsLastOccurrenceIndex;
        public string  RPNonAssessableNonExemptAmountsIdentifier;
        public string  RPNonAssessableNonExemptAmountsIdentifierScheme;
        public string  RPNonAssessableNonExemptAmountsIdentifierTFN;
        public DateTime? RPNonAssessableNonExemptAmountsStartDate;
        public DateTime? RPNonAssessableNonExemptAmountsEndDate;
        public decimal? TRTAMIS332;
        /// <summary>
        /// The Offset group, whose five nullable decimal values follow its dates.
        /// </summary>
        public string  RPOffsetId;
        public bool  RPOffsetExists;
        public int  RPOffsetCount;
        public int  RPOffsetOccurrenceIndex;
        public int  RPOffsetLastOccurrenceIndex;
        public string  RPOffsetIdentifier;
        public string  RPOffsetIdentifierScheme;
        public string  RPOffsetIdentifierTFN;
        public DateTime? RPOffsetStartDate;
        public DateTime? RPOffsetEndDate;
        public decimal? TRTAMIS295;
        public decimal? TRTAMIS296;
        public decimal? TRTAMIS297;
        public decimal? TRTAMIS299;
        public decimal? TRTAMIS300;
        /// <summary>
        /// Related to the Direct and Indirect groups below by name prefix only; the class nests
        /// nothing, so the three are separate flat field sets.
        /// </summary>
        public string  RPAssessableIncomeOtherThanCapitalGainsId;
        public bool  RPAssessableIncomeOtherThanCapitalGainsExists;
        public int  RPAssessableIncomeOtherThanCapitalGainsCount;
        public int  RPAssessableIncomeOtherThanCapitalGainsOccurrenceIndex;
        public int  RPAssessableIncomeOtherThanCapitalGainsLastOccurrenceIndex;
        public string  RPAssessableIncomeOtherThanCapitalGainsIdentifier;
        public string  RPAssessableIncomeOtherThanCapitalGainsIdentifierScheme;
        public string  RPAssessableIncomeOtherThanCapitalGainsIdentifierTFN;
        public DateTime? RPAssessableIncomeOtherThanCapitalGainsStartDate;
        public DateTime? RPAssessableIncomeOtherThanCapitalGainsEndDate;
        public decimal? TRTAMIS260;
        public decimal? TRTAMIS336;
        public decimal? TRTAMIS337;
        public decimal? TRTAMIS314;
        public decimal? TRTAMIS315;
        public decimal? TRTAMIS316;
        public decimal? TRTAMIS265;
        public decimal? TRTAMIS266;
        /// <summary>
        /// A Direct group holding one value, with dates and counts separate from the group above.
        /// </summary>
        public string  RPAssessableIncomeOtherThanCapitalGainsDirectId;
        public bool  RPAssessableIncomeOtherThanCapitalGainsDirectExists;
        public int  RPAssessableIncomeOtherThanCapitalGainsDirectCount;
        public int  RPAssessableIncomeOtherThanCapitalGainsDirectOccurrenceIndex;
        public int  RPAssessableIncomeOtherThanCapitalGainsDirectLastOccurrenceIndex;
        public string  RPAssessableIncomeOtherThanCapitalGainsDirectIdentifier;
        public string  RPAssessableIncomeOtherThanCapitalGainsDirectIdentifierScheme;
        public string  RPAssessableIncomeOtherThanCapitalGainsDirectIdentifierTFN;
        public DateTime? RPAssessableIncomeOtherThanCapitalGainsDirectStartDate;
        public DateTime? RPAssessableIncomeOtherThanCapitalGainsDirectEndDate;
        public decimal? TRTAMIS261;
        /// <summary>
        /// The Indirect counterpart, also holding one value.
        /// </summary>
        public string  RPAssessableIncomeOtherThanCapitalGainsIndirectId;
        public bool  RPAssessableIncomeOtherThanCapitalGainsIndirectExists;
        public int  RPAssessableIncomeOtherThanCapitalGainsIndirectCount;
        public int  RPAssessableIncomeOtherThanCapitalGainsIndirectOccurrenceIndex;
        public int  RPAssessableIncomeOtherThanCapitalGainsIndirectLastOccurrenceIndex;
        public string  RPAssessableIncomeOtherThanCapitalGainsIndirectIdentifier;
        public string  RPAssessableIncomeOtherThanCapitalGainsIndirectIdentifierScheme;
        public string  RPAssessableIncomeOtherThanCapitalGainsIndirectIdentifierTFN;
        public DateTime? RPAssessableIncomeOtherThanCapitalGainsIndirectStartDate;
        public DateTime? RPAssessableIncomeOtherThanCapitalGainsIndirectEndDate;
        public decimal? TRTAMIS262;
        /// <summary>
        /// A capital gains group laid out like the other-than-capital-gains group, with its own
        /// Direct and Indirect groups after it.
        /// </summary>
        public string  RPAssessableIncomeCapitalGainsId;
        public bool  RPAssessableIncomeCapitalGainsExists;
        public int  RPAssessableIncomeCapitalGainsCount;
        public int  RPAssessableIncomeCapitalGainsOccurrenceIndex;
        public int  RPAssessableIncomeCapitalGainsLastOccurrenceIndex;
        public string  RPAssessableIncomeCapitalGainsIdentifier;
        public string  RPAssessableIncomeCapitalGainsIdentifierScheme;
        public string  RPAssessableIncomeCapitalGainsIdentifierTFN;
        public DateTime? RPAssessableIncomeCapitalGainsStartDate;
        public DateTime? RPAssessableIncomeCapitalGainsEndDate;
        public decimal? TRTAMIS324;
        public decimal? TRTAMIS338;
        public decimal? TRTAMIS339;
        public decimal? TRTAMIS327;
        public decimal? TRTAMIS328;
        public decimal? TRTAMIS329;
        public decimal? TRTAMIS330;
        public decimal? TRTAMIS331;
        public string  RPAssessableIncomeCapitalGainsDirectId;
        public bool  RPAssessableIncomeCapitalGainsDirectExists;
        public int  RPAssessableIncomeCapitalGainsDirectCount;
        public int  RPAssessableIncomeCapitalGainsDirectOccurrenceIndex;
        public int  RPAssessableIncomeCapitalGainsDirectLastOccurrenceIndex;
        public string  RPAssessableIncomeCapitalGainsDirectIdentifier;
        public string  RPAssessableIncomeCapitalGainsDirectIdentifierScheme;
        public string  RPAssessableIncomeCapitalGainsDirectIdentifierTFN;
        public DateTime? RPAssessableIncomeCapitalGainsDirectStartDate;
        public DateTime? RPAssessableIncomeCapitalGainsDirectEndDate;
        public decimal? TRTAMIS325;
        public string  RPAssessableIncomeCapitalGainsIndirectId;
        public bool  RPAssessableIncomeCapitalGainsIndirectExists;
        public int  RPAssessableIncomeCapitalGainsIndirectCount;
        public int  RPAssessableIncomeCapitalGainsIndirectOccurrenceIndex;
        public int  RPAssessableIncomeCapitalGainsIndirectLastOccurrenceIndex;
        public string  RPAssessableIncomeCapitalGainsIndirectIdentifier;
        public string  RPAssessableIncomeCapitalGainsIndirectIdentifierScheme;
        public string  RPAssessableIncomeCapitalGainsIndirectIdentifierTFN;
        public DateTime? RPAssessableIncomeCapitalGainsIndirectStartDate;
        public DateTime? RPAssessableIncomeCapitalGainsIndirectEndDate;
        /// <summary>
        /// The last field; the class declares nothing after this region.
        /// </summary>
        public decimal? TRTAMIS326;
        #endregion Fact Object Level Variables

    }
}
