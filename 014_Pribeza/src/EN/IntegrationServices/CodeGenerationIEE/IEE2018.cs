/*
 * The report that IEE2018Consumer fills. It has scalar fields for the intermediary block (INT...)
 * and the reporting party block (RP...), plus count, index and existence fields for each tuple
 * group. Nested item classes hold the repeating groups. Counts and indexes are plain ints that
 * stay 0 unless the consumer finds the group. Indexes are one-based: the consumer adds 1 to
 * zero-based positions. The nested classes are created only by the consumer's loops, one item per
 * matching tuple.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
    /// <summary>
    /// The IEE 2018 report as IEE2018Consumer fills it and IEE2018Validator and the CTR, TRT and
    /// SMSFAR cross-form checks read it. Values start null or false, so a value not supplied stays
    /// apart from false, zero or an empty string; a repeating group's list stays null when the
    /// instance has none of it.
    /// </summary>
    public class IEE2018
    {
        /// <summary>
        /// Taken from the first intermediary context only. INTCount then records how many
        /// intermediary contexts exist.
        /// </summary>
        public string INTId = null;
        public string INTIdentifier = null;
        public string INTIdentifierScheme = null;
        /// <summary>
        /// Set only when the intermediary scheme exactly matches the ABN scheme text in the
        /// consumer; otherwise it stays null.
        /// </summary>
        public string INTIdentifierABN = null;
        public int INTCount = 0;
        public bool INTExists = false;
        /// <summary>
        /// One-based positions in the document's context array. If the first intermediary context
        /// is third, this is 3.
        /// </summary>
        public int INTOccurrenceIndex = 0;
        public int INTLastOccurrenceIndex = 0;
        public DateTime? INTStartDate = null;
        public DateTime? INTEndDate = null;
        public bool DeclarationCollectionExists = false;
        /// <summary>
        /// Counts every Declaration tuple in the document, whichever party's context it is in.
        /// </summary>
        public int DeclarationCollectionCount = 0;
        public bool DeclarationCollection_TrueAndCorrect_INTExists = false;
        public int DeclarationCollection_TrueAndCorrect_INTCount = 0;
        public int DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex = 0;
        public int DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex = 0;
        public bool ElectronicContactTelephoneCollectionExists = false;
        public int ElectronicContactTelephoneCollectionCount = 0;
        /// <summary>
        /// IEE187, IEE188 and IEE190 come from the first telephone that has any fact in an
        /// intermediary context.
        /// </summary>
        public string IEE187 = null;
        public string IEE188 = null;
        public string IEE190 = null;

        public string RPId = null;
        public string RPIdentifier = null;
        public string RPIdentifierScheme = null;
        /// <summary>
        /// Set only when the reporting party scheme exactly matches the TFN scheme text.
        /// </summary>
        public string RPIdentifierTFN = null;
        public int RPCount = 0;
        public bool RPExists = false;
        public int RPOccurrenceIndex = 0;
        public int RPLastOccurrenceIndex = 0;
        public DateTime? RPStartDate = null;
        public DateTime? RPEndDate = null;
        /// <summary>
        /// Facts outside tuples in any reporting party context. When two contexts carry the same
        /// fact, the earliest context's value is kept.
        /// </summary>
        public string IEE162 = null;
        public string IEE116 = null;
        public bool? IEE17 = null;
        public bool? IEE18 = null;
        public string IEE21 = null;
        public bool? IEE22 = null;
        public int? IEE45 = null;
        public DateTime? IEE49 = null;
        public int? IEE82 = null;
        /// <summary>
        /// Read by rule 410006; no file of the project names the element that carries them, so
        /// the consumer leaves them unset.
        /// </summary>
        public string IEE16 = null;
        public DateTime? IEE46 = null;
        public int? IEE58 = null;
        public DateTime? IEE59 = null;
        public string IEE119 = null;
        public string IEE170 = null;
        public string IEE52 = null;
        public string IEE53 = null;
        public string IEE54 = null;
        public DateTime? IEE64 = null;
        public string IEE66 = null;
        public string IEE70 = null;
        public string IEE71 = null;

        public int OrganisationNameDetailsCollectionCount = 0;
        /// <summary>
        /// Counts name tuples with type code MN and currency code C in reporting party contexts.
        /// The P fields below do the same for previous names.
        /// </summary>
        public int OrganisationNameDetailsCollection_MN_C_RPCount = 0;
        public int OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = 0;
        public int OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = 0;
        /// <summary>
        /// Read from the first current-name tuple only. IEE10, IEE5 and IEE11 follow the same rule
        /// for their groups.
        /// </summary>
        public string IEE4 = null;
        public int OrganisationNameDetailsCollection_MN_P_RPCount = 0;
        public int OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex = 0;
        public int OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex = 0;
        public string IEE10 = null;
        public int AddressDetailsCollectionCount = 0;
        public int AddressDetailsCollection_POS_C_RPCount = 0;
        public int AddressDetailsCollection_POS_C_RPOccurrenceIndex = 0;
        public int AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = 0;
        public string IEE5 = null;
        public int AddressDetailsCollection_POS_P_RPCount = 0;
        public int AddressDetailsCollection_POS_P_RPOccurrenceIndex = 0;
        public int AddressDetailsCollection_POS_P_RPLastOccurrenceIndex = 0;
        public string IEE11 = null;

        /// <summary>
        /// Counts every PeriodDetails tuple, while the two lists below keep only those with their
        /// own Period.Type.Code.
        /// </summary>
        public int PeriodDetailsCollectionCount = 0;
        public List<PeriodDetailsControlOutsideAustraliaPartPeriodRP> PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection = null;
        public List<PeriodDetailsNonResidentPartPeriodRP> PeriodDetailsNonResidentPartPeriodRPCollection = null;

        public bool TrusteeOrPartnerCollectionExists = false;
        public int TrusteeOrPartnerCollectionCount = 0;
        /// <summary>
        /// One item per TrusteeOrPartner tuple, whatever its context. Count equals
        /// TrusteeOrPartnerCollectionCount.
        /// </summary>
        public List<TrusteeOrPartner> TrusteeOrPartnerCollection = null;

        /// <summary>
        /// The TFN of the first FamilyTrust tuple only.
        /// </summary>
        public string IEE50 = null;

        public bool DeclarationOfTrusteeOrPartnerCollectionExists = false;
        public int DeclarationOfTrusteeOrPartnerCollectionCount = 0;
        public List<DeclarationOfTrusteeOrPartner> DeclarationOfTrusteeOrPartnerCollection = null;

        public bool DeclarationCollection_TrueAndCorrect_RPExists = false;
        public int DeclarationCollection_TrueAndCorrect_RPCount = 0;
        public int DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex = 0;
        public int DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex = 0;
        /// <summary>
        /// Counts signatory names inside the first TrueAndCorrect reporting party declaration; 0
        /// when there is no such declaration.
        /// </summary>
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount = 0;

        public class PeriodDetailsControlOutsideAustraliaPartPeriodRP
        {
            /// <summary>
            /// One-based: a tuple at zero-based occurrence 0 is stored as 1.
            /// </summary>
            public int OccurrenceIndex = 0;
            public DateTime? IEE19 = null;
            public DateTime? IEE20 = null;
        }

        public class PeriodDetailsNonResidentPartPeriodRP
        {
            public int OccurrenceIndex = 0;
            public DateTime? IEE23 = null;
            public DateTime? IEE24 = null;
        }

        public class TrusteeOrPartner
        {
            public int OccurrenceIndex = 0;
            public bool? IEE41 = null;
            public bool? IEE42 = null;
            public string IEE28 = null;
            public string IEE30 = null;
            public string IEE32 = null;
            /// <summary>
            /// Counts all PeriodDetails inside this trustee. The nested list keeps only the
            /// NonResidentPartPeriod ones.
            /// </summary>
            public int TrusteeOrPartner_PeriodDetailsCollectionCount = 0;
            public List<TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRP> TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRPCollection = null;

            public class TrusteeOrPartner_PeriodDetailsNonResidentPartPeriodRP
            {
                public int OccurrenceIndex = 0;
                public DateTime? IEE43 = null;
                public DateTime? IEE44 = null;
            }
        }

        public class DeclarationOfTrusteeOrPartner
        {
            public int OccurrenceIndex = 0;
            public int DeclarationOfTrusteeOrPartner_PersonNameDetailsCollectionCount = 0;
            /// <summary>
            /// Counts tuples that hold all three codes LGL, DeclarationSignatory and C in reporting
            /// party contexts.
            /// </summary>
            public int DeclarationOfTrusteeOrPartner_PersonNameDetailsCollection_LGL_DeclarationSignatory_C_RPCount = 0;
            /// <summary>
            /// IEE203 and IEE204 come from the first person name in a reporting party context,
            /// which need not be one of the LGL group.
            /// </summary>
            public string IEE203 = null;
            public string IEE204 = null;
            public int DeclarationOfTrusteeOrPartner_OrganisationNameDetailsCollectionCount = 0;
            public bool DeclarationOfTrusteeOrPartner_OrganisationNameDetailsCollection_MN_C_RPExists = false;
            public int DeclarationOfTrusteeOrPartner_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = 0;
            public string IEE88 = null;
            /// <summary>
            /// Only the last signatory position is kept; 0 means none matched.
            /// </summary>
            public int DeclarationOfTrusteeOrPartner_Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex = 0;
            public string IEE196 = null;
            public string IEE197 = null;
        }
    }
}
