/*
 * Holds the values of one DIS2018 record as public, mutable fields with no methods, so callers
 * fill and read them directly and no ordering is enforced. Fields are grouped by context (RP,
 * RPCFI, RPNONCFI, INT), and each context and repeating tuple carries its own Exists flag, Count
 * and occurrence indices next to its values. Nullable value types keep "not supplied" apart from a
 * real zero, false or date. Investor entries are kept in a list of the nested Investor type.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationDIS
{
    /// <summary>
    /// A new instance starts with every bool false, every int 0, and every string, nullable and
    /// list null. Code that reads it must handle those defaults as "not set".
    /// </summary>
    public class DIS2018
    {
        /// <summary>
        /// The RP context block is an id, an Exists flag and a Count, followed by position and
        /// identity fields. The class does not derive Exists from Count, so whoever fills it sets
        /// both.
        /// </summary>
        public string RPId;
        public bool RPExists;
        public int RPCount;

        /// <summary>
        /// These hold a position for the context. With a single RP occurrence, both indices would
        /// normally be set to the same value, but nothing here checks that LastOccurrenceIndex is
        /// not below OccurrenceIndex.
        /// </summary>
        public int RPOccurrenceIndex;
        public int RPLastOccurrenceIndex;
        public string RPIdentifier;
        public string RPIdentifierScheme;
        public string RPIdentifierTFN;
        /// <summary>
        /// Null means no period date was supplied. DateTime.MinValue would be a real date, not an
        /// absence.
        /// </summary>
        public DateTime? RPStartDate;
        public DateTime? RPEndDate;

        public string DIS22;
        /// <summary>
        /// Being int?, DIS42 can tell an absent value (null) from a supplied 0.
        /// </summary>
        public int? DIS42;

        public string DIS23;

        /// <summary>
        /// The plain Exists and Count describe the tuple type as a whole. The _MN_RP pair describes
        /// only its occurrence in the RP context, so the two counts can differ when other contexts
        /// hold the same tuple.
        /// </summary>
        public bool OrganisationNameDetailsCollectionExists;
        public int OrganisationNameDetailsCollectionCount;
        public bool OrganisationNameDetailsCollection_MN_RPExists;
        public int OrganisationNameDetailsCollection_MN_RPCount;

        /// <summary>
        /// These index fields follow the same pattern as the context indices above, but apply to
        /// this tuple only.
        /// </summary>
        public int OrganisationNameDetailsCollection_MN_RPOccurrenceIndex;
        public int OrganisationNameDetailsCollection_MN_RPLastOccurrenceIndex;

        public string DIS34;
        public string DIS24;

        public bool PersonUnstructuredNameCollectionExists;
        public int PersonUnstructuredNameCollectionCount;
        public bool PersonUnstructuredNameCollection_Contact_RPExists;
        public int PersonUnstructuredNameCollection_Contact_RPCount;

        public int PersonUnstructuredNameCollection_Contact_RPOccurrenceIndex;
        public int PersonUnstructuredNameCollection_Contact_RPLastOccurrenceIndex;

        public string DIS36;
        public string DIS25;

        public bool ElectronicContactTelephoneCollectionExists;
        public int ElectronicContactTelephoneCollectionCount;
        public bool ElectronicContactTelephoneCollection_03_RPExists;
        public int ElectronicContactTelephoneCollection_03_RPCount;

        public int ElectronicContactTelephoneCollection_03_RPOccurrenceIndex;
        public int ElectronicContactTelephoneCollection_03_RPLastOccurrenceIndex;

        public string DIS32;

        public string DIS33;

        public string DIS26;

        public string DIS27;

        /// <summary>
        /// BUS_C_RP and POS_C_RP share this one Exists and Count pair for the address tuple type.
        /// For example, one BUS and one POS occurrence could give AddressDetailsCollectionCount 2
        /// while each variant's own Count is 1.
        /// </summary>
        public bool AddressDetailsCollectionExists;
        public int AddressDetailsCollectionCount;
        public bool AddressDetailsCollection_BUS_C_RPExists;
        public int AddressDetailsCollection_BUS_C_RPCount;

        public int AddressDetailsCollection_BUS_C_RPOccurrenceIndex;
        public int AddressDetailsCollection_BUS_C_RPLastOccurrenceIndex;

        /// <summary>
        /// Using bool? keeps three states here: null for not supplied, plus true and false.
        /// </summary>
        public bool? DIS45;
        public string DIS46;
        public string DIS47;
        public string DIS48;
        public string DIS49;
        public string DIS50;
        public string DIS51;
        public string DIS52;
        public string DIS56;
        public string DIS57;
        public string DIS58;
        public string DIS59;

        /// <summary>
        /// This is the second address variant in the RP context. Its values DIS60 to DIS67 sit
        /// apart from the DIS45 to DIS59 group above.
        /// </summary>
        public bool AddressDetailsCollection_POS_C_RPExists;
        public int AddressDetailsCollection_POS_C_RPCount;

        public int AddressDetailsCollection_POS_C_RPOccurrenceIndex;
        public int AddressDetailsCollection_POS_C_RPLastOccurrenceIndex;

        public bool? DIS60;
        public string DIS61;
        public string DIS62;
        public string DIS64;
        public string DIS65;
        public string DIS66;
        public string DIS67;

        public string DIS69;
        public string DIS70;
        public string DIS71;
        public string DIS72;
        public string DIS73;

        /// <summary>
        /// InvestorCollectionCount is a separate field from InvestorCollection.Count. It stays 0
        /// and the list stays null until a caller sets them.
        /// </summary>
        public bool InvestorCollectionExists;
        public int InvestorCollectionCount;
        /// <summary>
        /// Each element is an Investor. That object carries its own OccurrenceIndex and its own
        /// Exists and Count pairs for its nested tuples.
        /// </summary>
        public List<Investor> InvestorCollection;

        /// <summary>
        /// Declaration tuples appear in both the RP and INT contexts, using the _TrueAndCorrect_RP
        /// and _TrueAndCorrect_INT suffixes. This parent pair covers the tuple type across both.
        /// </summary>
        public bool DeclarationCollectionExists;
        public int DeclarationCollectionCount;
        public bool DeclarationCollection_TrueAndCorrect_RPExists;
        public int DeclarationCollection_TrueAndCorrect_RPCount;

        public int DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex;
        public int DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex;

        public string DIS74;
        public bool? DIS75;
        public string DIS76;
        /// <summary>
        /// DIS77 and DIS84 in the INT declaration are nullable dates, so a missing date stays null
        /// rather than a default DateTime.
        /// </summary>
        public DateTime? DIS77;
        public string DIS78;
        /// <summary>
        /// The name tuple nested under a declaration gets its own Declaration_ prefix. It is
        /// counted apart from the top-level PersonUnstructuredNameCollection fields.
        /// </summary>
        public bool Declaration_PersonUnstructuredNameCollectionExists;
        public int Declaration_PersonUnstructuredNameCollectionCount;
        public bool Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPExists;
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount;

        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPOccurrenceIndex;
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex;

        public string DIS79;
        public string DIS80;
        /// <summary>
        /// RPCFI repeats the RP context layout field for field, including the TFN-suffixed
        /// identifier field.
        /// </summary>
        public string RPCFIId;
        public bool RPCFIExists;
        public int RPCFICount;

        public int RPCFIOccurrenceIndex;
        public int RPCFILastOccurrenceIndex;
        public string RPCFIIdentifier;

        public string RPCFIIdentifierScheme;
        public string RPCFIIdentifierTFN;
        public DateTime? RPCFIStartDate;
        public DateTime? RPCFIEndDate;
        /// <summary>
        /// RPNONCFI follows the same layout again. Its Exists and Count are independent of the RP
        /// and RPCFI flags.
        /// </summary>
        public string RPNONCFIId;
        public bool RPNONCFIExists;
        public int RPNONCFICount;

        public int RPNONCFIOccurrenceIndex;
        public int RPNONCFILastOccurrenceIndex;
        public string RPNONCFIIdentifier;

        public string RPNONCFIIdentifierScheme;
        public string RPNONCFIIdentifierTFN;
        public DateTime? RPNONCFIStartDate;
        public DateTime? RPNONCFIEndDate;
        /// <summary>
        /// INT keeps the same shape as the RP contexts, except that its identifier value field has
        /// the ABN suffix where the RP contexts use TFN.
        /// </summary>
        public string INTId;
        public bool INTExists;
        public int INTCount;

        public int INTOccurrenceIndex;
        public int INTLastOccurrenceIndex;
        public string INTIdentifier;

        public string INTIdentifierScheme;
        public string INTIdentifierABN;
        public DateTime? INTStartDate;
        public DateTime? INTEndDate;

        public string DIS63;
        /// <summary>
        /// These hold the INT-context copy of the declaration tuple. The fields DIS81 to DIS87
        /// mirror the RP-side fields DIS74 to DIS80 in type order.
        /// </summary>
        public bool DeclarationCollection_TrueAndCorrect_INTExists;
        public int DeclarationCollection_TrueAndCorrect_INTCount;

        public int DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex;
        public int DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex;

        public string DIS81;
        public bool? DIS82;
        public string DIS83;
        public DateTime? DIS84;
        public string DIS85;
        public bool Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists;
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount;

        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex;
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex;

        public string DIS86;
        public string DIS87;

        public string DIS68;
        /// <summary>
        /// The INT organisation name tuple only has its _MN_INT pair here. The shared
        /// OrganisationNameDetailsCollectionExists and Count above cover both contexts.
        /// </summary>
        public bool OrganisationNameDetailsCollection_MN_INTExists;
        public int OrganisationNameDetailsCollection_MN_INTCount;

        public int OrganisationNameDetailsCollection_MN_INTOccurrenceIndex;
        public int OrganisationNameDetailsCollection_MN_INTLastOccurrenceIndex;

        public string DIS90;
        public string DIS91;

        /// <summary>
        /// This INT telephone tuple is counted apart from
        /// ElectronicContactTelephoneCollection_03_RP.
        /// </summary>
        public bool ElectronicContactTelephoneCollection_03_INTExists;
        public int ElectronicContactTelephoneCollection_03_INTCount;

        public int ElectronicContactTelephoneCollection_03_INTOccurrenceIndex;
        public int ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex;
        public string DIS92;
        public string DIS93;
        public string DIS94;
        public string DIS95;

        /// <summary>
        /// The INT contact name tuple comes last in the INT block and holds DIS88 and DIS89.
        /// </summary>
        public bool PersonUnstructuredNameCollection_Contact_INTExists;
        public int PersonUnstructuredNameCollection_Contact_INTCount;

        public int PersonUnstructuredNameCollection_Contact_INTOccurrenceIndex;
        public int PersonUnstructuredNameCollection_Contact_INTLastOccurrenceIndex;
        public string DIS88;
        public string DIS89;
        /// <summary>
        /// Each investor's values live on their own object, so two list entries never share fields.
        /// Index and count fields inside Investor describe only that entry's nested tuples.
        /// </summary>
        public class Investor
        {
            /// <summary>
            /// This records the investor's position. It is set independently of the element's place
            /// in InvestorCollection, so the two are not guaranteed to match.
            /// </summary>
            public int OccurrenceIndex;
            public string DIS1;
            public string DIS2;
            public DateTime? DIS13;
            /// <summary>
            /// The decimal? fields DIS16 to DIS20 keep null for absent amounts, so a supplied 0
            /// stays distinguishable.
            /// </summary>
            public decimal? DIS16;
            public decimal? DIS17;
            public decimal? DIS20;

            public string DIS15;
            public bool? DIS44;
            public decimal? DIS19;
            public decimal? DIS18;
            /// <summary>
            /// The person name tuple has only an Exists and Count pair here, with no occurrence
            /// indices.
            /// </summary>
            public bool Investor_PersonNameDetailsCollectionExists;
            public int Investor_PersonNameDetailsCollectionCount;

            public string DIS4;
            public string DIS5;
            public string DIS6;
            public string DIS55;
            public bool Investor_OrganisationNameDetailsCollectionExists;
            public int Investor_OrganisationNameDetailsCollectionCount;
            /// <summary>
            /// The organisation name tuple inside an investor keeps the _MN_RP suffix and its own
            /// indices, apart from the top-level fields with the same suffix.
            /// </summary>
            public bool Investor_OrganisationNameDetailsCollection_MN_RPExists;
            public int Investor_OrganisationNameDetailsCollection_MN_RPCount;

            public int Investor_OrganisationNameDetailsCollection_MN_RPOccurrenceIndex;
            public int Investor_OrganisationNameDetailsCollection_MN_RPLastOccurrenceIndex;

            public string DIS3;
            public string DIS53;
            /// <summary>
            /// The investor's address tuple has only the POS_C_RP variant. Its values run from
            /// DIS41 through DIS40.
            /// </summary>
            public bool Investor_AddressDetailsCollectionExists;
            public int Investor_AddressDetailsCollectionCount;
            public bool Investor_AddressDetailsCollection_POS_C_RPExists;
            public int Investor_AddressDetailsCollection_POS_C_RPCount;

            public int Investor_AddressDetailsCollection_POS_C_RPOccurrenceIndex;
            public int Investor_AddressDetailsCollection_POS_C_RPLastOccurrenceIndex;

            public bool? DIS41;
            public string DIS37;
            public string DIS54;
            public string DIS7;
            public string DIS8;
            public string DIS38;
            public string DIS39;

            public string DIS9;
            public string DIS11;
            public string DIS10;
            public string DIS12;
            public string DIS40;
        }
    }
}
