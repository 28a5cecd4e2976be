/*
 * Holds a set of values as plain public fields: reporting-party fields at the top level, plus
 * thirteen nested classes that each describe one repeating group kept in its own list. No type
 * here has logic. Code that builds or reads an instance must set every value itself, including
 * creating each list, since all of them start as null. Value fields are nullable, so an unset item
 * stays distinct from a zero, false or minimum date. Each nested class repeats the same header
 * fields (id, existence flag, count, occurrence indexes, identifier triple, start and end dates),
 * then adds a dimension value and its own numbered items.
 */
using System;
using System.Collections.Generic;
namespace Pribeza.EN.IntegrationServices.CodeGenerationDDCTNS
{
    /// <summary>
    /// Every field is public and mutable, so any caller can change any value at any time. Nothing
    /// checks, for example, that RPExists agrees with RPCount or that RPStartDate comes before
    /// RPEndDate.
    /// </summary>
    public class DDCTNS2019
    {
        /// <summary>
        /// RPId and each nested Id are plain strings with no uniqueness check, so two contexts can
        /// carry the same Id.
        /// </summary>
        public string RPId = null;
        /// <summary>
        /// These start at false and 0, and nothing in this class ever updates them, so they mean
        /// something only once a caller assigns them.
        /// </summary>
        public bool RPExists = false;
        public int RPCount = 0;
        public int RPOccurrenceIndex = 0;
        public int RPLastOccurrenceIndex = 0;
        /// <summary>
        /// RPIdentifier, RPIdentifierScheme and RPIdentifierTFN are three separate strings with
        /// nothing tying them together. A caller that changes one must update the others itself if
        /// they are meant to agree.
        /// </summary>
        public string RPIdentifier = null;
        public string RPIdentifierScheme = null;
        public string RPIdentifierTFN = null;
        /// <summary>
        /// Nullable dates, where null means not supplied. That differs from DateTime.MinValue, the
        /// value a non-nullable DateTime field would default to.
        /// </summary>
        public DateTime? RPStartDate = null;
        public DateTime? RPEndDate = null;
        /// <summary>
        /// DDCTNS300 and DDCTNS301 are the only top-level dates besides the start and end dates.
        /// They too are null until assigned.
        /// </summary>
        public DateTime? DDCTNS300 = null;
        public DateTime? DDCTNS301 = null;
        public string DDCTNS302 = null;
        public string DDCTNS200 = null;
        /// <summary>
        /// Nullable decimals, so a missing item can be told apart from a stored 0. Decimal holds
        /// base-ten fractions exactly, so 0.1 + 0.2 equals 0.3, which double would not give.
        /// </summary>
        public decimal? DDCTNS417 = null;
        public decimal? DDCTNS310 = null;
        public decimal? DDCTNS311 = null;
        public decimal? DDCTNS312 = null;
        /// <summary>
        /// Starts as null, not as an empty list. Callers must create it with new List before
        /// calling Add and must check for null before enumerating, or a NullReferenceException is
        /// thrown. The same holds for every collection field below.
        /// </summary>
        public List<RPCarSeqNumContext> RPCarSeqNumContextCollection = null;
        /// <summary>
        /// Each element stands alone: its Id, Count and occurrence indexes are stored per element.
        /// Nothing keeps them in step with the element's position in RPCarSeqNumContextCollection.
        /// </summary>
        public class RPCarSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            /// <summary>
            /// The dimension value is a string rather than a number. With ordinal string
            /// comparison, "1" and "01" count as different values, so callers that match elements
            /// by it must format it consistently.
            /// </summary>
            public string CarSequenceDimensionValue = null;
            public string DDCTNS100 = null;
            public string DDCTNS101 = null;
            public string DDCTNS102 = null;
            public decimal? DDCTNS103 = null;
            public decimal? DDCTNS104 = null;
            public decimal? DDCTNS105 = null;
            public decimal? DDCTNS106 = null;
        }
        /// <summary>
        /// List&lt;T&gt; does not reject duplicates, so two elements with the same
        /// EducationSequenceDimensionValue can both be added.
        /// </summary>
        public List<RPEduSeqNumContext> RPEduSeqNumContextCollection = null;
        public class RPEduSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string EducationSequenceDimensionValue = null;
            public string DDCTNS201 = null;
            public string DDCTNS202 = null;
            public string DDCTNS203 = null;
            /// <summary>
            /// DDCTNS204 sits between string items, but its decimal? type means it holds a number,
            /// not text.
            /// </summary>
            public decimal? DDCTNS204 = null;
            public string DDCTNS120 = null;
            public string DDCTNS121 = null;
            public decimal? DDCTNS122 = null;
            public decimal? DDCTNS123 = null;
            public decimal? DDCTNS124 = null;
            public decimal? DDCTNS125 = null;
        }
        /// <summary>
        /// An empty list and a null list are different states here. Code reading this field has to
        /// handle both.
        /// </summary>
        public List<RPMangTaxAffSeqNumContext> RPMangTaxAffSeqNumContextCollection = null;
        /// <summary>
        /// Same header layout as the other nested classes; only the dimension value name and the
        /// numbered items differ.
        /// </summary>
        public class RPMangTaxAffSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string ManagingTaxAffairSequenceDimensionValue = null;
            public string DDCTNS303 = null;
            public string DDCTNS304 = null;
            public string DDCTNS305 = null;
            public decimal? DDCTNS306 = null;
        }
        /// <summary>
        /// Like every collection here, it stays null until a caller assigns a list.
        /// </summary>
        public List<RPSCSeqNumContext> RPSCSeqNumContextCollection = null;
        public class RPSCSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string SuperannuationContributionSequenceDimensionValue = null;
            public string DDCTNS400 = null;
            /// <summary>
            /// DDCTNS401 is bool?, which gives three states: true, false, and null for not
            /// supplied. It cannot be used directly as an if condition; a caller needs a comparison
            /// such as == true or the .Value property, which throws when the field is null.
            /// </summary>
            public bool? DDCTNS401 = null;
            public string DDCTNS402 = null;
            /// <summary>
            /// DDCTNS403 is the only date item in a nested class apart from StartDate and EndDate.
            /// </summary>
            public DateTime? DDCTNS403 = null;
            public string DDCTNS404 = null;
            public string DDCTNS405 = null;
            public string DDCTNS406 = null;
            public decimal? DDCTNS407 = null;
        }
        /// <summary>
        /// Elements are held by reference, so changing a field through an element taken from this
        /// list changes the element stored in it.
        /// </summary>
        public List<RPTrvlSeqNumContext> RPTrvlSeqNumContextCollection = null;
        public class RPTrvlSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string TravelSequenceDimensionValue = null;
            public string DDCTNS408 = null;
            public string DDCTNS409 = null;
            public decimal? DDCTNS410 = null;
        }
        /// <summary>
        /// Like each nested list, it has no size limit and may hold zero elements.
        /// </summary>
        public List<RPProjPoolSeqNumContext> RPProjPoolSeqNumContextCollection = null;
        public class RPProjPoolSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string ProjectPoolSequenceDimensionValue = null;
            public string DDCTNS210 = null;
            public string DDCTNS211 = null;
            public decimal? DDCTNS212 = null;
        }
        /// <summary>
        /// No code here matches an element's StartDate and EndDate against RPStartDate and
        /// RPEndDate; any such rule belongs to the caller.
        /// </summary>
        public List<RPForestManInvSeqNumContext> RPForestManInvSeqNumContextCollection = null;
        public class RPForestManInvSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string ForestryManagedInvestmentSequenceDimensionValue = null;
            public string DDCTNS307 = null;
            public string DDCTNS308 = null;
            public decimal? DDCTNS309 = null;
        }
        /// <summary>
        /// Amounts in this group sit in DDCTNS413, the only numeric item of the three.
        /// </summary>
        public List<RPGiftDonSeqNumContext> RPGiftDonSeqNumContextCollection = null;
        public class RPGiftDonSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string GiftDonationSequenceDimensionValue = null;
            public string DDCTNS411 = null;
            public string DDCTNS412 = null;
            public decimal? DDCTNS413 = null;
        }
        /// <summary>
        /// The order of elements is the order callers add them; nothing here sorts by the dimension
        /// value.
        /// </summary>
        public List<RPIntDedSeqNumContext> RPIntDedSeqNumContextCollection = null;
        public class RPIntDedSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string InterestDeductionsSequenceDimensionValue = null;
            public string DDCTNS316 = null;
            public string DDCTNS317 = null;
            public decimal? DDCTNS318 = null;
        }
        /// <summary>
        /// Each element carries its own identifier triple, which may differ from the top-level
        /// RPIdentifier fields because nothing copies them across.
        /// </summary>
        public List<RPDivDedSeqNumContext> RPDivDedSeqNumContextCollection = null;
        public class RPDivDedSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string DividendDeductionsSequenceDimensionValue = null;
            public string DDCTNS130 = null;
            public string DDCTNS131 = null;
            public decimal? DDCTNS132 = null;
        }
        /// <summary>
        /// Same shape as the other three-item groups: two strings followed by one nullable amount.
        /// </summary>
        public List<RPOTHWRSeqNumContext> RPOTHWRSeqNumContextCollection = null;
        public class RPOTHWRSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string OtherWorkRelatedSequenceDimensionValue = null;
            public string DDCTNS313 = null;
            public string DDCTNS314 = null;
            public decimal? DDCTNS315 = null;
        }
        /// <summary>
        /// A null DDCTNS416 means no amount was set, while 0 is a stored amount of zero.
        /// </summary>
        public List<RPClthngSeqNumContext> RPClthngSeqNumContextCollection = null;
        public class RPClthngSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string ClothingSequenceDimensionValue = null;
            public string DDCTNS414 = null;
            public string DDCTNS415 = null;
            public decimal? DDCTNS416 = null;
        }
        /// <summary>
        /// Its items are not in numeric order: DDCTNS138 is declared before DDCTNS137. That order
        /// matters only to code that walks the fields by reflection.
        /// </summary>
        public List<RPOthDedSeqNumContext> RPOthDedSeqNumContextCollection = null;
        public class RPOthDedSeqNumContext
        {
            public string Id = null;
            public bool Exists = false;
            public int Count = 0;
            public int OccurrenceIndex = 0;
            public int LastOccurrenceIndex = 0;
            public string Identifier = null;
            public string IdentifierScheme = null;
            public string IdentifierTFN = null;
            public DateTime? StartDate = null;
            public DateTime? EndDate = null;
            public string OtherDeductionsSequenceDimensionValue = null;
            public string DDCTNS135 = null;
            public string DDCTNS136 = null;
            /// <summary>
            /// DDCTNS138 is the group's only decimal; DDCTNS135, DDCTNS136 and DDCTNS137 are
            /// strings.
            /// </summary>
            public decimal? DDCTNS138 = null;
            public string DDCTNS137 = null;
        }
        /// <summary>
        /// The constructor does nothing beyond the field initialisers. A new instance has every
        /// string, date, amount and list null, every flag false, and every count and index 0.
        /// </summary>
        public DDCTNS2019()
        {
        }
    }
}
