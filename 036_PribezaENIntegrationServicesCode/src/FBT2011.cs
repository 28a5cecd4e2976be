/*
 * A plain data holder for one FBT2011 report, made only of public fields with no methods,
 * constructor logic or validation. The fields are ordered as an INT context, an RP context, and
 * then collection groups, each followed by the values that belong to it. Most groups have a
 * collection-level Exists/Count pair plus a context-specific set of Exists, Count, OccurrenceIndex
 * and LastOccurrenceIndex. Values are strings, nullable decimals, nullable booleans and nullable
 * dates. Whatever builds the object decides every field, and FBT2011Consumer reads it during
 * validation, for example checking INTExists before the declaration rule.
 */
using System;
using DocumentInterfaces;
using System.CodeDom;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using Au.Gov.Sbr.Xbrl;
using System.Net.Mime;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    /// <summary>
    /// With only the implicit constructor, a new instance has every String and nullable field null,
    /// every bool false and every int 0. A freshly created report therefore looks like one in which
    /// no context or collection was found.
    /// </summary>
    public class FBT2011 
    {
		/// <summary>
		/// INTId, INTIdentifier, INTIdentifierScheme and INTIdentifierABN are independent strings;
		/// nothing here ties the identifier to its scheme or checks its format.
		/// </summary>
		public String INTId;
		/// <summary>
		/// Read by ValidateRPDeclarationCollection: while this is false, the declaration statement
		/// type must be exactly "TrueAndCorrect", and when it is true that check is skipped.
		/// Because bools default to false, leaving it unset makes the stricter rule apply.
		/// </summary>
		public bool INTExists;
		/// <summary>
		/// Exists and Count are stored separately, and this class does not keep Exists equal to
		/// Count &gt; 0, so code that fills one must also fill the other.
		/// </summary>
		public int INTCount;
        /// <summary>
        /// OccurrenceIndex and LastOccurrenceIndex are plain ints starting at 0; no range or
        /// ordering between them is enforced here, and the same holds for every context group
        /// below.
        /// </summary>
        public int INTOccurrenceIndex;
        public int INTLastOccurrenceIndex;
		public String INTIdentifier;
		public String INTIdentifierScheme;
		public String INTIdentifierABN;
		/// <summary>
		/// INTStartDate and INTEndDate stay null until set, and no start-before-end order is
		/// checked here. Read .Value only after HasValue, since .Value on a null DateTime? throws
		/// InvalidOperationException.
		/// </summary>
		public DateTime? INTStartDate;
		public DateTime? INTEndDate;
		/// <summary>
		/// This flag pair sits above both the INT declaration group that follows and the RP
		/// declaration group near the end of the class. That later group has its own four context
		/// fields but no separate collection flag.
		/// </summary>
		public bool DeclarationCollectionExists;
		public int DeclarationCollectionCount;
		public bool DeclarationCollection_TrueAndCorrect_INTExists;
		public int DeclarationCollection_TrueAndCorrect_INTCount;
        public int DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex;
        public int DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex;
		public String FBT187;
		/// <summary>
		/// A nullable bool has three states: null when no value was set, true, and false. A missing
		/// indicator is therefore not the same as false.
		/// </summary>
		public bool? FBT219;
		public DateTime? FBT218;
		public String FBT217;
		public bool PersonUnstructuredNameCollectionExists;
		public int PersonUnstructuredNameCollectionCount;
		public bool PersonUnstructuredNameCollection_Contact_INTExists;
		public int PersonUnstructuredNameCollection_Contact_INTCount;
        public int PersonUnstructuredNameCollection_Contact_INTOccurrenceIndex;
        public int PersonUnstructuredNameCollection_Contact_INTLastOccurrenceIndex;
		public String FBT172;
		public String FBT129;
		public String FBT2;
		public String FBT130;
		public bool ElectronicContactTelephoneCollectionExists;
		public int ElectronicContactTelephoneCollectionCount;
		public bool ElectronicContactTelephoneCollection_03_INTExists;
		public int ElectronicContactTelephoneCollection_03_INTCount;
        public int ElectronicContactTelephoneCollection_03_INTOccurrenceIndex;
        public int ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex;
		public String FBT131;
		public String FBT132;
		public String FBT127;
		public String FBT128;
		/// <summary>
		/// The RP context mirrors the INT group and adds RPIdentifierTFN. As with INT, the
		/// identifier strings are not cross-checked against RPIdentifierScheme.
		/// </summary>
		public String RPId;
		public bool RPExists;
		public int RPCount;
        public int RPOccurrenceIndex;
        public int RPLastOccurrenceIndex;
		public String RPIdentifier;
		public String RPIdentifierScheme;
		public String RPIdentifierTFN;
		public String RPIdentifierABN;
		public DateTime? RPStartDate;
		public DateTime? RPEndDate;
		public String FBT3;
		public String FBT4;
		public bool? FBT234;
		/// <summary>
		/// A decimal? keeps a supplied 0m distinct from null, which means no value. The lifted +
		/// operator yields null if either side is null; for example, FBT235 + 10m is null when
		/// FBT235 is unset.
		/// </summary>
		public decimal? FBT235;
		public String FBT236;
		public String FBT237;
		/// <summary>
		/// This is the collection-level pair for ControllingParty. The person-name and
		/// organisation-name subgroups under it each keep their own four context fields, so a
		/// subgroup can be flagged present while this pair stays false unless the filling code sets
		/// both.
		/// </summary>
		public bool ControllingPartyCollectionExists;
		public int ControllingPartyCollectionCount;
		public bool ControllingParty_PersonNameDetailsCollectionExists;
		public int ControllingParty_PersonNameDetailsCollectionCount;
		/// <summary>
		/// The _C_RP and _P_RP subgroups come in parallel sets with matching shapes. Each
		/// person-name group holds eight strings and each organisation-name group holds three.
		/// </summary>
		public bool ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_RPExists;
		public int ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_RPCount;
        public int ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_RPOccurrenceIndex;
        public int ControllingParty_PersonNameDetailsCollection_LGL_Identifier_C_RPLastOccurrenceIndex;
		public String FBT150;
		public String FBT225;
		public String FBT151;
		public String FBT5;
		public String FBT7;
		public String FBT6;
		public String FBT8;
		public String FBT9;
		public bool ControllingParty_OrganisationNameDetailsCollectionExists;
		public int ControllingParty_OrganisationNameDetailsCollectionCount;
		public bool ControllingParty_OrganisationNameDetailsCollection_MN_C_RPExists;
		public int ControllingParty_OrganisationNameDetailsCollection_MN_C_RPCount;
        public int ControllingParty_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex;
        public int ControllingParty_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex;
		public String FBT152;
		public String FBT176;
		public String FBT10;
		public bool ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_RPExists;
		public int ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_RPCount;
        public int ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_RPOccurrenceIndex;
        public int ControllingParty_PersonNameDetailsCollection_LGL_Identifier_P_RPLastOccurrenceIndex;
		public String FBT168;
		public String FBT228;
		public String FBT169;
		public String FBT49;
		public String FBT51;
		public String FBT50;
		public String FBT52;
		public String FBT53;
		public bool ControllingParty_OrganisationNameDetailsCollection_MN_P_RPExists;
		public int ControllingParty_OrganisationNameDetailsCollection_MN_P_RPCount;
        public int ControllingParty_OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex;
        public int ControllingParty_OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex;
		public String FBT184;
		public String FBT179;
		public String FBT54;
		/// <summary>
		/// This repeats the person and organisation name pattern seen under ControllingParty,
		/// outside that collection and with its own flag pair.
		/// </summary>
		public bool PersonNameDetailsCollectionExists;
		public int PersonNameDetailsCollectionCount;
		public bool PersonNameDetailsCollection_LGL_Identifier_C_RPExists;
		public int PersonNameDetailsCollection_LGL_Identifier_C_RPCount;
        public int PersonNameDetailsCollection_LGL_Identifier_C_RPOccurrenceIndex;
        public int PersonNameDetailsCollection_LGL_Identifier_C_RPLastOccurrenceIndex;
		public String FBT181;
		public String FBT226;
		public String FBT182;
		public String FBT11;
		public String FBT13;
		public String FBT12;
		public String FBT14;
		public String FBT15;
		public bool OrganisationNameDetailsCollectionExists;
		public int OrganisationNameDetailsCollectionCount;
		public bool OrganisationNameDetailsCollection_MN_C_RPExists;
		public int OrganisationNameDetailsCollection_MN_C_RPCount;
        public int OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex;
        public int OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex;
		public String FBT183;
		public String FBT177;
		public String FBT16;
		/// <summary>
		/// Each address group (POS_C_RP, POS_P_RP, BUS_C_RP) is a nullable bool followed by eleven
		/// strings. Whether the bool is null is independent of whether any of the strings are set.
		/// </summary>
		public bool AddressDetailsCollectionExists;
		public int AddressDetailsCollectionCount;
		public bool AddressDetailsCollection_POS_C_RPExists;
		public int AddressDetailsCollection_POS_C_RPCount;
        public int AddressDetailsCollection_POS_C_RPOccurrenceIndex;
        public int AddressDetailsCollection_POS_C_RPLastOccurrenceIndex;
		public bool? FBT25;
		public String FBT154;
		public String FBT153;
		public String FBT17;
		public String FBT18;
		public String FBT19;
		public String FBT20;
		public String FBT21;
		public String FBT23;
		public String FBT22;
		public String FBT24;
		public String FBT222;
		public bool PersonNameDetailsCollection_LGL_Identifier_P_RPExists;
		public int PersonNameDetailsCollection_LGL_Identifier_P_RPCount;
        public int PersonNameDetailsCollection_LGL_Identifier_P_RPOccurrenceIndex;
        public int PersonNameDetailsCollection_LGL_Identifier_P_RPLastOccurrenceIndex;
		public String FBT156;
		public String FBT227;
		public String FBT157;
		public String FBT26;
		public String FBT28;
		public String FBT27;
		public String FBT29;
		public String FBT30;
		public bool OrganisationNameDetailsCollection_MN_P_RPExists;
		public int OrganisationNameDetailsCollection_MN_P_RPCount;
        public int OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex;
        public int OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex;
		public String FBT158;
		public String FBT178;
		public String FBT31;
		public bool AddressDetailsCollection_POS_P_RPExists;
		public int AddressDetailsCollection_POS_P_RPCount;
        public int AddressDetailsCollection_POS_P_RPOccurrenceIndex;
        public int AddressDetailsCollection_POS_P_RPLastOccurrenceIndex;
		public bool? FBT159;
		public String FBT161;
		public String FBT160;
		public String FBT32;
		public String FBT33;
		public String FBT34;
		public String FBT35;
		public String FBT36;
		public String FBT38;
		public String FBT37;
		public String FBT39;
		public String FBT223;
		/// <summary>
		/// MTR_C_RP is an organisation-name group with the same three-string shape as the MN
		/// groups, but it has no _P_RP counterpart.
		/// </summary>
		public bool OrganisationNameDetailsCollection_MTR_C_RPExists;
		public int OrganisationNameDetailsCollection_MTR_C_RPCount;
        public int OrganisationNameDetailsCollection_MTR_C_RPOccurrenceIndex;
        public int OrganisationNameDetailsCollection_MTR_C_RPLastOccurrenceIndex;
		public String FBT163;
		public String FBT180;
		public String FBT40;
		public bool AddressDetailsCollection_BUS_C_RPExists;
		public int AddressDetailsCollection_BUS_C_RPCount;
        public int AddressDetailsCollection_BUS_C_RPOccurrenceIndex;
        public int AddressDetailsCollection_BUS_C_RPLastOccurrenceIndex;
		public bool? FBT164;
		public String FBT166;
		public String FBT165;
		public String FBT41;
		public String FBT42;
		public String FBT43;
		public String FBT44;
		public String FBT45;
		public String FBT47;
		public String FBT46;
		public String FBT48;
		public String FBT224;
		public bool PersonNameDetailsCollection_LGL_Contact_C_RPExists;
		public int PersonNameDetailsCollection_LGL_Contact_C_RPCount;
        public int PersonNameDetailsCollection_LGL_Contact_C_RPOccurrenceIndex;
        public int PersonNameDetailsCollection_LGL_Contact_C_RPLastOccurrenceIndex;
		public String FBT170;
		public String FBT171;
		public String FBT191;
		public String FBT55;
		public String FBT57;
		public String FBT56;
		public String FBT58;
		public String FBT59;
		public bool ElectronicContactTelephoneCollection_03_RPExists;
		public int ElectronicContactTelephoneCollection_03_RPCount;
        public int ElectronicContactTelephoneCollection_03_RPOccurrenceIndex;
        public int ElectronicContactTelephoneCollection_03_RPLastOccurrenceIndex;
		public String FBT134;
		public String FBT135;
		public String FBT60;
		public String FBT61;
		public bool ElectronicContactElectronicMailCollectionExists;
		public int ElectronicContactElectronicMailCollectionCount;
		public bool ElectronicContactElectronicMailCollection_03_RPExists;
		public int ElectronicContactElectronicMailCollection_03_RPCount;
        public int ElectronicContactElectronicMailCollection_03_RPOccurrenceIndex;
        public int ElectronicContactElectronicMailCollection_03_RPLastOccurrenceIndex;
		public String FBT133;
		public String FBT62;
		public decimal? FBT63;
		public decimal? FBT64;
		public bool? FBT65;
		/// <summary>
		/// FinancialInstitutionAccountCollection has only Exists and Count, with no per-context
		/// index fields, so its five strings FBT229 through FBT233 have no occurrence tracking in
		/// this class.
		/// </summary>
		public bool FinancialInstitutionAccountCollectionExists;
		public int FinancialInstitutionAccountCollectionCount;
		public String FBT229;
		public String FBT230;
		public String FBT231;
		public String FBT232;
		public String FBT233;
		/// <summary>
		/// FBT66 through FBT77 are twelve nullable decimals that do not follow any collection flag;
		/// null and 0m stay distinct for each.
		/// </summary>
		public decimal? FBT66;
		public decimal? FBT67;
		public decimal? FBT68;
		public decimal? FBT69;
		public decimal? FBT70;
		public decimal? FBT71;
		public decimal? FBT72;
		public decimal? FBT73;
		public decimal? FBT74;
		public decimal? FBT75;
		public decimal? FBT76;
		public decimal? FBT77;
		public bool ProvidedFringeBenefitsDetailsCollectionExists;
		public int ProvidedFringeBenefitsDetailsCollectionCount;
		public bool ProvidedFringeBenefitsDetailsCollection_A_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_A_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_A_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_A_RPLastOccurrenceIndex;
		public String FBT136;
		public decimal? FBT78;
		public decimal? FBT79;
		public decimal? FBT80;
		public decimal? FBT192;
		public decimal? FBT81;
		public bool ProvidedFringeBenefitsDetailsCollection_B_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_B_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_B_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_B_RPLastOccurrenceIndex;
		public String FBT137;
		public decimal? FBT82;
		public decimal? FBT83;
		public decimal? FBT84;
		public decimal? FBT193;
		public decimal? FBT85;
		public bool ProvidedFringeBenefitsDetailsCollection_C_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_C_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_C_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_C_RPLastOccurrenceIndex;
		public String FBT138;
		public decimal? FBT86;
		public decimal? FBT87;
		public decimal? FBT194;
		public decimal? FBT88;
		public decimal? FBT89;
		public bool ProvidedFringeBenefitsDetailsCollection_D_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_D_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_D_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_D_RPLastOccurrenceIndex;
		/// <summary>
		/// Within each lettered subgroup the decimals are not in numeric name order; here FBT195
		/// comes before FBT90. Match these fields by name, not by position.
		/// </summary>
		public String FBT139;
		public decimal? FBT195;
		public decimal? FBT90;
		public decimal? FBT196;
		public decimal? FBT197;
		public decimal? FBT91;
		public bool ProvidedFringeBenefitsDetailsCollection_E_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_E_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_E_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_E_RPLastOccurrenceIndex;
		public String FBT140;
		public decimal? FBT198;
		public decimal? FBT92;
		public decimal? FBT93;
		public decimal? FBT94;
		public decimal? FBT95;
		public bool ProvidedFringeBenefitsDetailsCollection_F_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_F_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_F_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_F_RPLastOccurrenceIndex;
		public String FBT141;
		public decimal? FBT96;
		public decimal? FBT97;
		public decimal? FBT98;
		public decimal? FBT199;
		public decimal? FBT99;
		public bool ProvidedFringeBenefitsDetailsCollection_G_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_G_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_G_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_G_RPLastOccurrenceIndex;
		public String FBT142;
		public decimal? FBT100;
		public decimal? FBT101;
		public decimal? FBT200;
		public decimal? FBT102;
		public decimal? FBT103;
		public bool ProvidedFringeBenefitsDetailsCollection_H_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_H_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_H_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_H_RPLastOccurrenceIndex;
		public String FBT143;
		public decimal? FBT201;
		public decimal? FBT104;
		public decimal? FBT105;
		public decimal? FBT106;
		public decimal? FBT107;
		public bool ProvidedFringeBenefitsDetailsCollection_J_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_J_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_J_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_J_RPLastOccurrenceIndex;
		public String FBT144;
		public decimal? FBT202;
		public decimal? FBT108;
		public decimal? FBT109;
		public decimal? FBT110;
		public decimal? FBT111;
		public bool ProvidedFringeBenefitsDetailsCollection_K_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_K_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_K_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_K_RPLastOccurrenceIndex;
		public String FBT145;
		public decimal? FBT203;
		public decimal? FBT112;
		public decimal? FBT113;
		public decimal? FBT114;
		public decimal? FBT115;
		public bool ProvidedFringeBenefitsDetailsCollection_L_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_L_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_L_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_L_RPLastOccurrenceIndex;
		public String FBT146;
		public decimal? FBT204;
		public decimal? FBT116;
		public decimal? FBT205;
		public decimal? FBT206;
		public decimal? FBT117;
		public bool ProvidedFringeBenefitsDetailsCollection_M_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_M_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_M_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_M_RPLastOccurrenceIndex;
		public String FBT147;
		public decimal? FBT207;
		public decimal? FBT118;
		public decimal? FBT119;
		public decimal? FBT120;
		public decimal? FBT121;
		public bool ProvidedFringeBenefitsDetailsCollection_N_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_N_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_N_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_N_RPLastOccurrenceIndex;
		public String FBT148;
		public decimal? FBT208;
		public decimal? FBT122;
		public decimal? FBT123;
		public decimal? FBT209;
		public decimal? FBT124;
		public bool ProvidedFringeBenefitsDetailsCollection_P_RPExists;
		public int ProvidedFringeBenefitsDetailsCollection_P_RPCount;
        public int ProvidedFringeBenefitsDetailsCollection_P_RPOccurrenceIndex;
        public int ProvidedFringeBenefitsDetailsCollection_P_RPLastOccurrenceIndex;
		public String FBT149;
		public decimal? FBT210;
		public decimal? FBT125;
		public decimal? FBT211;
		public decimal? FBT212;
		public decimal? FBT126;
		/// <summary>
		/// The RP declaration group has the same shape as the INT one: a String, a bool?, a
		/// DateTime? and a String. ValidateRPDeclarationCollection takes its same-named FBT185,
		/// FBT215, FBT214 and FBT213 values from the tuple elements, not from these fields.
		/// </summary>
		public bool DeclarationCollection_TrueAndCorrect_RPExists;
		public int DeclarationCollection_TrueAndCorrect_RPCount;
        public int DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex;
        public int DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex;
		public String FBT185;
		public bool? FBT215;
		public DateTime? FBT214;
		public String FBT213;
    }
}
