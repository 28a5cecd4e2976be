/*
 * Holds one flat set of values as public instance fields of CTR2018, with no constructor, methods
 * or properties, so any code that fills or reads it works on the fields directly and no rule
 * between fields is kept here. The fields repeat a few shapes. Context groups (INT, RP and the
 * many RP-prefixed variants) each carry an Id, an Exists flag, a Count, two occurrence indexes, an
 * identifier, its scheme, and either a start and end date or a single instant date. Collection
 * groups carry Exists and Count pairs, sometimes nested three deep, and the numbered CTR fields
 * hold the values themselves. Most value fields are Nullable, so null keeps an unset value apart
 * from zero or false, while the plain bool and int flags cannot show that difference. Nothing is
 * static, so each instance stands alone, but as a reference type it is shared by every variable
 * that holds the same instance.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR {
    
    
    /// <summary>
    /// A mutable reference type made only of public fields. On a new instance every string, every
    /// Nullable field and the list are null, every bool is false and every int is 0, so a fresh
    /// instance reads as no values, no groups existing and every count 0 until something assigns
    /// them.
    /// </summary>
    public class CTR2018 {
        
        /// <summary>
        /// The INT context group runs from here through INTEndDate. Its fields are independent of
        /// one another, so setting INTId or INTIdentifier does not set INTExists or INTCount. A
        /// reader that tests only INTExists therefore treats a group that has data but a false flag
        /// as absent.
        /// </summary>
        public string INTId;
        
        public bool INTExists;
        
        /// <summary>
        /// Count is a plain int, so 0 stands both for none and for never assigned. Nothing ties it
        /// to INTExists: a pair such as INTExists false with INTCount 2 is kept exactly as
        /// assigned.
        /// </summary>
        public int INTCount;
        
        /// <summary>
        /// Both occurrence indexes default to 0, and nothing here keeps INTOccurrenceIndex at or
        /// below INTLastOccurrenceIndex or below INTCount. Any such rule has to be kept by whatever
        /// assigns them.
        /// </summary>
        public int INTOccurrenceIndex;
        
        public int INTLastOccurrenceIndex;
        
        public string INTIdentifier;
        
        public string INTIdentifierScheme;
        
        /// <summary>
        /// The INT group carries an ABN-suffixed identifier, where RP and every RP-prefixed group
        /// carry a TFN-suffixed one. No link is kept between Identifier, IdentifierScheme and this
        /// field, so changing one leaves the others as they were.
        /// </summary>
        public string INTIdentifierABN;
        
        /// <summary>
        /// Lifted comparisons on Nullable dates yield false when either side is null. With
        /// INTStartDate null and INTEndDate set, both INTStartDate &lt;= INTEndDate and
        /// INTStartDate &gt; INTEndDate are false, so a period check must test HasValue first.
        /// </summary>
        public System.Nullable<System.DateTime> INTStartDate;
        
        public System.Nullable<System.DateTime> INTEndDate;
        
        /// <summary>
        /// Only one DeclarationCollection Exists and Count pair is declared, while two
        /// TrueAndCorrect groups sit under it by name: the INT group here and the RP group further
        /// down. Setting a group's own flag does not set this outer flag, so each level has to be
        /// assigned separately.
        /// </summary>
        public bool DeclarationCollectionExists;
        
        public int DeclarationCollectionCount;
        
        public bool DeclarationCollection_TrueAndCorrect_INTExists;
        
        public int DeclarationCollection_TrueAndCorrect_INTCount;
        
        public int DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex;
        
        public int DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex;
        
        public string CTR261;
        
        /// <summary>
        /// A Nullable&lt;bool&gt; has three states. With CTR237 null, CTR237 == true is false and
        /// CTR237 != true is true, so a test written as != false treats an unset value as true,
        /// while == true treats it as false.
        /// </summary>
        public System.Nullable<bool> CTR237;
        
        public string CTR238;
        
        /// <summary>
        /// DateTime equality also compares the time of day, so 1 July at 00:00 and 1 July at 09:30
        /// are unequal. A null here compares unequal to any set date.
        /// </summary>
        public System.Nullable<System.DateTime> CTR234;
        
        public string CTR281;
        
        /// <summary>
        /// Names nest by underscore: this flag and count sit above the DeclarationSignatory_INT
        /// group that follows. No level is derived from another, so the inner Exists can be true
        /// while this outer one is false if only the inner field is assigned.
        /// </summary>
        public bool Declaration_PersonUnstructuredNameCollectionExists;
        
        public int Declaration_PersonUnstructuredNameCollectionCount;
        
        public bool Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists;
        
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount;
        
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex;
        
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex;
        
        public string CTR292;
        
        public string CTR291;
        
        public string CTR213;
        
        /// <summary>
        /// A single outer pair sits above the _03_INT group below and the _03_RP group further
        /// down. Nothing here adds the two groups' counts into
        /// ElectronicContactTelephoneCollectionCount, so it holds only what was assigned to it.
        /// </summary>
        public bool ElectronicContactTelephoneCollectionExists;
        
        public int ElectronicContactTelephoneCollectionCount;
        
        public bool ElectronicContactTelephoneCollection_03_INTExists;
        
        public int ElectronicContactTelephoneCollection_03_INTCount;
        
        public int ElectronicContactTelephoneCollection_03_INTOccurrenceIndex;
        
        public int ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex;
        
        public string CTR276;
        
        public string CTR274;
        
        public string CTR215;
        
        public string CTR216;
        
        /// <summary>
        /// These fields are separate from the Declaration_PersonUnstructuredNameCollection fields
        /// above despite the shared stem. Changing one pair leaves the other untouched.
        /// </summary>
        public bool PersonUnstructuredNameCollectionExists;
        
        public int PersonUnstructuredNameCollectionCount;
        
        public bool PersonUnstructuredNameCollection_Contact_INTExists;
        
        public int PersonUnstructuredNameCollection_Contact_INTCount;
        
        public int PersonUnstructuredNameCollection_Contact_INTOccurrenceIndex;
        
        public int PersonUnstructuredNameCollection_Contact_INTLastOccurrenceIndex;
        
        public string CTR278;
        
        public string CTR214;
        
        public string CTR3;
        
        /// <summary>
        /// The RP context group starts here. Its layout matches INT except that its identifier is
        /// TFN-suffixed, and the same defaults apply: RPCount stays 0 and RPExists stays false
        /// until assigned.
        /// </summary>
        public string RPId;
        
        public bool RPExists;
        
        public int RPCount;
        
        public int RPOccurrenceIndex;
        
        public int RPLastOccurrenceIndex;
        
        public string RPIdentifier;
        
        public string RPIdentifierScheme;
        
        /// <summary>
        /// RPIdentifier, RPIdentifierScheme and this field are separate strings. Whether they agree
        /// is not checked here.
        /// </summary>
        public string RPIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPStartDate;
        
        public System.Nullable<System.DateTime> RPEndDate;
        
        public string CTR8;
        
        /// <summary>
        /// Nullable&lt;int&gt; keeps an unset value, null, apart from 0. Casting with (int)CTR2
        /// throws InvalidOperationException when it is null, while CTR2.GetValueOrDefault() returns
        /// 0.
        /// </summary>
        public System.Nullable<int> CTR2;
        
        public System.Nullable<bool> CTR298;
        
        public string CTR306;
        
        /// <summary>
        /// Nullable&lt;decimal&gt; values combine by lifted arithmetic. If CTR305 is null and
        /// another field holds 120.50m, their sum is null rather than 120.50m, so totals over these
        /// fields need GetValueOrDefault or HasValue checks.
        /// </summary>
        public System.Nullable<decimal> CTR305;
        
        public string CTR307;
        
        /// <summary>
        /// One outer pair serves both the MN_C_RP group directly below and the MN_P_RP group
        /// further down. The holding-company name groups have their own prefixed pairs and do not
        /// use this one.
        /// </summary>
        public bool OrganisationNameDetailsCollectionExists;
        
        public int OrganisationNameDetailsCollectionCount;
        
        public bool OrganisationNameDetailsCollection_MN_C_RPExists;
        
        public int OrganisationNameDetailsCollection_MN_C_RPCount;
        
        public int OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex;
        
        public int OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex;
        
        public string CTR228;
        
        public string CTR285;
        
        public string CTR9;
        
        public string CTR10;
        
        public string CTR11;
        
        /// <summary>
        /// This outer pair sits above three address groups, POS_C_RP, POS_P_RP and BUS_C_RP, each
        /// with its own Exists, Count and occurrence indexes. AddressDetailsCollectionCount is not
        /// computed from them.
        /// </summary>
        public bool AddressDetailsCollectionExists;
        
        public int AddressDetailsCollectionCount;
        
        public bool AddressDetailsCollection_POS_C_RPExists;
        
        public int AddressDetailsCollection_POS_C_RPCount;
        
        public int AddressDetailsCollection_POS_C_RPOccurrenceIndex;
        
        public int AddressDetailsCollection_POS_C_RPLastOccurrenceIndex;
        
        /// <summary>
        /// Each of the three address groups starts its values with a Nullable&lt;bool&gt; (CTR22,
        /// CTR31, CTR40), followed by strings. None of these values is checked against its group's
        /// Exists flag.
        /// </summary>
        public System.Nullable<bool> CTR22;
        
        public string CTR267;
        
        public string CTR268;
        
        public string CTR15;
        
        public string CTR16;
        
        public string CTR17;
        
        public string CTR18;
        
        public string CTR19;
        
        public string CTR21;
        
        public string CTR20;
        
        public string CTR264;
        
        public string CTR23;
        
        /// <summary>
        /// This is the second name group under the shared OrganisationNameDetailsCollection pair
        /// declared above. Its fields share no storage with the MN_C_RP group.
        /// </summary>
        public bool OrganisationNameDetailsCollection_MN_P_RPExists;
        
        public int OrganisationNameDetailsCollection_MN_P_RPCount;
        
        public int OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex;
        
        public int OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex;
        
        public string CTR229;
        
        public string CTR286;
        
        public string CTR12;
        
        /// <summary>
        /// This is the second of the three address groups, with its own flag, count and indexes,
        /// all independent of the POS_C_RP ones.
        /// </summary>
        public bool AddressDetailsCollection_POS_P_RPExists;
        
        public int AddressDetailsCollection_POS_P_RPCount;
        
        public int AddressDetailsCollection_POS_P_RPOccurrenceIndex;
        
        public int AddressDetailsCollection_POS_P_RPLastOccurrenceIndex;
        
        public System.Nullable<bool> CTR31;
        
        public string CTR273;
        
        public string CTR270;
        
        public string CTR24;
        
        public string CTR25;
        
        public string CTR26;
        
        public string CTR27;
        
        public string CTR28;
        
        public string CTR30;
        
        public string CTR29;
        
        public string CTR265;
        
        public string CTR32;
        
        /// <summary>
        /// This is the third address group. Like the other two, its Exists flag defaults to false
        /// even when its string fields are assigned.
        /// </summary>
        public bool AddressDetailsCollection_BUS_C_RPExists;
        
        public int AddressDetailsCollection_BUS_C_RPCount;
        
        public int AddressDetailsCollection_BUS_C_RPOccurrenceIndex;
        
        public int AddressDetailsCollection_BUS_C_RPLastOccurrenceIndex;
        
        public System.Nullable<bool> CTR40;
        
        public string CTR269;
        
        public string CTR283;
        
        public string CTR33;
        
        public string CTR34;
        
        public string CTR35;
        
        public string CTR36;
        
        public string CTR37;
        
        public string CTR39;
        
        public string CTR38;
        
        public string CTR266;
        
        public string CTR41;
        
        public System.Nullable<bool> CTR42;
        
        /// <summary>
        /// Unlike the name, address and telephone groups, this collection has only Exists and
        /// Count, with no occurrence indexes, and its five string values follow directly.
        /// </summary>
        public bool FinancialInstitutionAccountCollectionExists;
        
        public int FinancialInstitutionAccountCollectionCount;
        
        public string CTR293;
        
        public string CTR294;
        
        public string CTR295;
        
        public string CTR296;
        
        public string CTR297;
        
        /// <summary>
        /// Three levels of flags follow: the holding company collection, its name collection, and
        /// the MN_C_RP group inside that. Each level has its own Exists and Count and none is set
        /// from another, so a reader that checks the outer level first sees nothing unless all
        /// three are assigned.
        /// </summary>
        public bool UltimateHoldingCompanyCollectionExists;
        
        public int UltimateHoldingCompanyCollectionCount;
        
        public bool UltimateHoldingCompany_OrganisationNameDetailsCollectionExists;
        
        public int UltimateHoldingCompany_OrganisationNameDetailsCollectionCount;
        
        public bool UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPExists;
        
        public int UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPCount;
        
        public int UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex;
        
        public int UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex;
        
        public string CTR271;
        
        public string CTR287;
        
        public string CTR43;
        
        public string CTR44;
        
        public string CTR45;
        
        /// <summary>
        /// This repeats the three-level layout of the ultimate holding company fields above, but
        /// with separate fields throughout, so values set on one set never appear in the other.
        /// </summary>
        public bool ImmediateHoldingCompanyCollectionExists;
        
        public int ImmediateHoldingCompanyCollectionCount;
        
        public bool ImmediateHoldingCompany_OrganisationNameDetailsCollectionExists;
        
        public int ImmediateHoldingCompany_OrganisationNameDetailsCollectionCount;
        
        public bool ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPExists;
        
        public int ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPCount;
        
        public int ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex;
        
        public int ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex;
        
        public string CTR272;
        
        public string CTR288;
        
        public string CTR46;
        
        public string CTR47;
        
        public string CTR48;
        
        public string CTR49;
        
        public System.Nullable<decimal> CTR50;
        
        public string CTR51;
        
        public string CTR52;
        
        public string CTR53;
        
        public string CTR54;
        
        public System.Nullable<bool> CTR363;
        
        public System.Nullable<bool> CTR375;
        
        public System.Nullable<bool> CTR370;
        
        /// <summary>
        /// CTR55 is a Nullable&lt;int&gt; among strings and bools. Reading .Value while it is null
        /// throws InvalidOperationException.
        /// </summary>
        public System.Nullable<int> CTR55;
        
        public string CTR56;
        
        public System.Nullable<bool> CTR371;
        
        public System.Nullable<bool> CTR372;
        
        public System.Nullable<decimal> CTR57;
        
        public System.Nullable<decimal> CTR58;
        
        public System.Nullable<decimal> CTR59;
        
        public System.Nullable<decimal> CTR60;
        
        /// <summary>
        /// This is another Exists and Count pair with no occurrence indexes. The fields after it
        /// are single fields of this class, not items of a list, so one instance holds one set of
        /// these values whatever the Count says.
        /// </summary>
        public bool TrustDistributionIncomeCollectionExists;
        
        public int TrustDistributionIncomeCollectionCount;
        
        public System.Nullable<decimal> CTR61;
        
        public string CTR62;
        
        public System.Nullable<decimal> CTR63;
        
        public System.Nullable<decimal> CTR64;
        
        public System.Nullable<decimal> CTR65;
        
        public System.Nullable<decimal> CTR66;
        
        public System.Nullable<decimal> CTR67;
        
        public System.Nullable<decimal> CTR68;
        
        public System.Nullable<bool> CTR69;
        
        public System.Nullable<decimal> CTR70;
        
        public System.Nullable<decimal> CTR71;
        
        public System.Nullable<decimal> CTR72;
        
        public System.Nullable<decimal> CTR73;
        
        public System.Nullable<decimal> CTR364;
        
        public System.Nullable<decimal> CTR75;
        
        public System.Nullable<decimal> CTR76;
        
        public System.Nullable<decimal> CTR79;
        
        public System.Nullable<decimal> CTR84;
        
        public System.Nullable<decimal> CTR85;
        
        public System.Nullable<decimal> CTR86;
        
        public System.Nullable<decimal> CTR87;
        
        public System.Nullable<decimal> CTR88;
        
        public System.Nullable<bool> CTR89;
        
        public System.Nullable<bool> CTR329;
        
        /// <summary>
        /// This is the only list field. It has no initializer, so it is null on a new instance, and
        /// CTR330Collection.Add throws NullReferenceException until a list is assigned. An assigned
        /// list is held by reference, so changes made through another holder show here too.
        /// Duplicates and null items are accepted, as List&lt;string&gt; allows.
        /// </summary>
        public System.Collections.Generic.List<string> CTR330Collection;
        
        public System.Nullable<decimal> CTR91;
        
        public System.Nullable<decimal> CTR92;
        
        public System.Nullable<decimal> CTR93;
        
        public System.Nullable<decimal> CTR94;
        
        public System.Nullable<decimal> CTR95;
        
        public System.Nullable<decimal> CTR96;
        
        public System.Nullable<decimal> CTR97;
        
        public System.Nullable<decimal> CTR98;
        
        public System.Nullable<decimal> CTR99;
        
        public System.Nullable<decimal> CTR100;
        
        public System.Nullable<decimal> CTR101;
        
        public System.Nullable<decimal> CTR102;
        
        public System.Nullable<decimal> CTR103;
        
        public System.Nullable<decimal> CTR104;
        
        public System.Nullable<decimal> CTR112;
        
        public System.Nullable<decimal> CTR113;
        
        public System.Nullable<decimal> CTR114;
        
        public System.Nullable<decimal> CTR115;
        
        public System.Nullable<decimal> CTR116;
        
        public System.Nullable<decimal> CTR117;
        
        public System.Nullable<decimal> CTR118;
        
        public System.Nullable<decimal> CTR120;
        
        public string CTR244;
        
        public System.Nullable<decimal> CTR124;
        
        public System.Nullable<bool> CTR127;
        
        public System.Nullable<decimal> CTR134;
        
        public System.Nullable<decimal> CTR135;
        
        public System.Nullable<decimal> CTR137;
        
        public System.Nullable<decimal> CTR138;
        
        public System.Nullable<decimal> CTR139;
        
        public System.Nullable<decimal> CTR142;
        
        public System.Nullable<decimal> CTR145;
        
        public string CTR146;
        
        public System.Nullable<decimal> CTR151;
        
        public string CTR152;
        
        public System.Nullable<decimal> CTR153;
        
        public System.Nullable<decimal> CTR318;
        
        public System.Nullable<decimal> CTR154;
        
        public System.Nullable<decimal> CTR159;
        
        public System.Nullable<decimal> CTR147;
        
        public System.Nullable<decimal> CTR148;
        
        public System.Nullable<bool> CTR331;
        
        public System.Nullable<bool> CTR332;
        
        public System.Nullable<decimal> CTR333;
        
        public System.Nullable<decimal> CTR334;
        
        public System.Nullable<decimal> CTR335;
        
        public System.Nullable<decimal> CTR149;
        
        public System.Nullable<decimal> CTR150;
        
        public System.Nullable<decimal> CTR336;
        
        public System.Nullable<decimal> CTR337;
        
        public System.Nullable<decimal> CTR338;
        
        public System.Nullable<decimal> CTR246;
        
        public System.Nullable<decimal> CTR175;
        
        public System.Nullable<bool> CTR177;
        
        public System.Nullable<decimal> CTR346;
        
        public System.Nullable<decimal> CTR347;
        
        public System.Nullable<bool> CTR348;
        
        public System.Nullable<bool> CTR349;
        
        public System.Nullable<bool> CTR350;
        
        public System.Nullable<bool> CTR351;
        
        public System.Nullable<bool> CTR352;
        
        public System.Nullable<decimal> CTR178;
        
        public System.Nullable<decimal> CTR182;
        
        public System.Nullable<decimal> CTR183;
        
        public System.Nullable<decimal> CTR184;
        
        public System.Nullable<decimal> CTR185;
        
        public System.Nullable<decimal> CTR308;
        
        public System.Nullable<decimal> CTR309;
        
        public System.Nullable<decimal> CTR190;
        
        public System.Nullable<decimal> CTR201;
        
        public System.Nullable<decimal> CTR328;
        
        public System.Nullable<decimal> CTR300;
        
        public System.Nullable<decimal> CTR210;
        
        public System.Nullable<decimal> CTR354;
        
        public System.Nullable<bool> CTR192;
        
        public System.Nullable<bool> CTR319;
        
        public System.Nullable<bool> CTR193;
        
        public System.Nullable<bool> CTR194;
        
        public System.Nullable<bool> CTR195;
        
        public System.Nullable<bool> CTR196;
        
        public System.Nullable<bool> CTR198;
        
        public System.Nullable<decimal> CTR320;
        
        public System.Nullable<decimal> CTR321;
        
        public System.Nullable<decimal> CTR199;
        
        public System.Nullable<decimal> CTR327;
        
        public System.Nullable<decimal> CTR322;
        
        public System.Nullable<decimal> CTR323;
        
        public System.Nullable<decimal> CTR324;
        
        public System.Nullable<decimal> CTR316;
        
        public System.Nullable<decimal> CTR325;
        
        public System.Nullable<decimal> CTR203;
        
        public System.Nullable<decimal> CTR204;
        
        public System.Nullable<decimal> CTR206;
        
        /// <summary>
        /// This outer pair sits above the DFRW_RP and DNOABN_RP groups below. Each group pairs one
        /// string with one Nullable&lt;decimal&gt;: CTR241 with CTR207, and CTR242 with CTR208.
        /// </summary>
        public bool ItpaygWithholdingDetailsCollectionExists;
        
        public int ItpaygWithholdingDetailsCollectionCount;
        
        public bool ItpaygWithholdingDetailsCollection_DFRW_RPExists;
        
        public int ItpaygWithholdingDetailsCollection_DFRW_RPCount;
        
        public int ItpaygWithholdingDetailsCollection_DFRW_RPOccurrenceIndex;
        
        public int ItpaygWithholdingDetailsCollection_DFRW_RPLastOccurrenceIndex;
        
        public string CTR241;
        
        public System.Nullable<decimal> CTR207;
        
        public bool ItpaygWithholdingDetailsCollection_DNOABN_RPExists;
        
        public int ItpaygWithholdingDetailsCollection_DNOABN_RPCount;
        
        public int ItpaygWithholdingDetailsCollection_DNOABN_RPOccurrenceIndex;
        
        public int ItpaygWithholdingDetailsCollection_DNOABN_RPLastOccurrenceIndex;
        
        public string CTR242;
        
        public System.Nullable<decimal> CTR208;
        
        public System.Nullable<decimal> CTR209;
        
        public System.Nullable<decimal> CTR299;
        
        public System.Nullable<decimal> CTR367;
        
        public System.Nullable<decimal> CTR211;
        
        public System.Nullable<decimal> CTR317;
        
        public System.Nullable<decimal> CTR326;
        
        public System.Nullable<decimal> CTR205;
        
        public System.Nullable<decimal> CTR360;
        
        /// <summary>
        /// This is the second TrueAndCorrect group under the DeclarationCollection pair near the
        /// top. Its value fields follow the INT group's shapes in the same order (string,
        /// Nullable&lt;bool&gt;, string, Nullable&lt;DateTime&gt;, string), but the two groups
        /// share no storage.
        /// </summary>
        public bool DeclarationCollection_TrueAndCorrect_RPExists;
        
        public int DeclarationCollection_TrueAndCorrect_RPCount;
        
        public int DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex;
        
        public int DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex;
        
        public string CTR262;
        
        public System.Nullable<bool> CTR239;
        
        public string CTR240;
        
        public System.Nullable<System.DateTime> CTR236;
        
        public string CTR282;
        
        public string CTR314;
        
        public string CTR313;
        
        /// <summary>
        /// This outer pair sits above the single LGL_DeclarationSignatory_RP group below. It is
        /// independent of both PersonUnstructuredNameCollection pairs declared earlier.
        /// </summary>
        public bool PersonNameDetailsCollectionExists;
        
        public int PersonNameDetailsCollectionCount;
        
        public bool PersonNameDetailsCollection_LGL_DeclarationSignatory_RPExists;
        
        public int PersonNameDetailsCollection_LGL_DeclarationSignatory_RPCount;
        
        public int PersonNameDetailsCollection_LGL_DeclarationSignatory_RPOccurrenceIndex;
        
        public int PersonNameDetailsCollection_LGL_DeclarationSignatory_RPLastOccurrenceIndex;
        
        public string CTR280;
        
        public string CTR279;
        
        public string CTR284;
        
        public string CTR218;
        
        public string CTR220;
        
        public string CTR219;
        
        public string CTR221;
        
        public string CTR222;
        
        /// <summary>
        /// This is the RP counterpart of the _03_INT group, sitting under the
        /// ElectronicContactTelephoneCollection pair near the top. Its own Count is not added into
        /// that outer count.
        /// </summary>
        public bool ElectronicContactTelephoneCollection_03_RPExists;
        
        public int ElectronicContactTelephoneCollection_03_RPCount;
        
        public int ElectronicContactTelephoneCollection_03_RPOccurrenceIndex;
        
        public int ElectronicContactTelephoneCollection_03_RPLastOccurrenceIndex;
        
        public string CTR275;
        
        public string CTR230;
        
        public string CTR223;
        
        public string CTR224;
        
        public System.Nullable<decimal> CTR217;
        
        public string CTR263;
        
        /// <summary>
        /// This is an instant-type context group: it has one InstantDate instead of a start and end
        /// date, so no period ordering applies. With RPInstantInstantDate null, every lifted
        /// comparison against it is false.
        /// </summary>
        public string RPInstantId;
        
        public bool RPInstantExists;
        
        public int RPInstantCount;
        
        public int RPInstantOccurrenceIndex;
        
        public int RPInstantLastOccurrenceIndex;
        
        public string RPInstantIdentifier;
        
        public string RPInstantIdentifierScheme;
        
        public string RPInstantIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPInstantInstantDate;
        
        public System.Nullable<decimal> CTR176;
        
        /// <summary>
        /// From here each RP-prefixed context group repeats the RP layout from Id through its
        /// dates, then holds its own CTR values. None of them shares fields with RP, so an
        /// identifier set on RP is not seen here unless it is copied.
        /// </summary>
        public string RPJAUSId;
        
        public bool RPJAUSExists;
        
        public int RPJAUSCount;
        
        public int RPJAUSOccurrenceIndex;
        
        public int RPJAUSLastOccurrenceIndex;
        
        public string RPJAUSIdentifier;
        
        public string RPJAUSIdentifierScheme;
        
        public string RPJAUSIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPJAUSStartDate;
        
        public System.Nullable<System.DateTime> RPJAUSEndDate;
        
        public System.Nullable<decimal> CTR77;
        
        public System.Nullable<decimal> CTR80;
        
        public System.Nullable<decimal> CTR365;
        
        public string RPJFOREIGNId;
        
        public bool RPJFOREIGNExists;
        
        public int RPJFOREIGNCount;
        
        public int RPJFOREIGNOccurrenceIndex;
        
        public int RPJFOREIGNLastOccurrenceIndex;
        
        public string RPJFOREIGNIdentifier;
        
        public string RPJFOREIGNIdentifierScheme;
        
        public string RPJFOREIGNIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPJFOREIGNStartDate;
        
        public System.Nullable<System.DateTime> RPJFOREIGNEndDate;
        
        public System.Nullable<decimal> CTR78;
        
        public System.Nullable<decimal> CTR81;
        
        public System.Nullable<decimal> CTR366;
        
        public string RPY0Id;
        
        public bool RPY0Exists;
        
        public int RPY0Count;
        
        public int RPY0OccurrenceIndex;
        
        public int RPY0LastOccurrenceIndex;
        
        public string RPY0Identifier;
        
        public string RPY0IdentifierScheme;
        
        public string RPY0IdentifierTFN;
        
        /// <summary>
        /// Each period group holds its own start and end dates. Nothing here relates one group's
        /// dates to another's, so RPY0, RPY0Minus1, RPYPrevious and RPY0Plus1 may hold overlapping
        /// or out-of-order periods if assigned that way.
        /// </summary>
        public System.Nullable<System.DateTime> RPY0StartDate;
        
        public System.Nullable<System.DateTime> RPY0EndDate;
        
        public System.Nullable<decimal> CTR111;
        
        public string RPY0Minus1Id;
        
        public bool RPY0Minus1Exists;
        
        public int RPY0Minus1Count;
        
        public int RPY0Minus1OccurrenceIndex;
        
        public int RPY0Minus1LastOccurrenceIndex;
        
        public string RPY0Minus1Identifier;
        
        public string RPY0Minus1IdentifierScheme;
        
        public string RPY0Minus1IdentifierTFN;
        
        public System.Nullable<System.DateTime> RPY0Minus1StartDate;
        
        public System.Nullable<System.DateTime> RPY0Minus1EndDate;
        
        public string CTR13;
        
        public string CTR14;
        
        public System.Nullable<decimal> CTR202;
        
        public string RPYPreviousId;
        
        public bool RPYPreviousExists;
        
        public int RPYPreviousCount;
        
        public int RPYPreviousOccurrenceIndex;
        
        public int RPYPreviousLastOccurrenceIndex;
        
        public string RPYPreviousIdentifier;
        
        public string RPYPreviousIdentifierScheme;
        
        public string RPYPreviousIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPYPreviousStartDate;
        
        public System.Nullable<System.DateTime> RPYPreviousEndDate;
        
        public System.Nullable<decimal> CTR353;
        
        public string RPY0Plus1Id;
        
        public bool RPY0Plus1Exists;
        
        public int RPY0Plus1Count;
        
        public int RPY0Plus1OccurrenceIndex;
        
        public int RPY0Plus1LastOccurrenceIndex;
        
        public string RPY0Plus1Identifier;
        
        public string RPY0Plus1IdentifierScheme;
        
        public string RPY0Plus1IdentifierTFN;
        
        public System.Nullable<System.DateTime> RPY0Plus1StartDate;
        
        public System.Nullable<System.DateTime> RPY0Plus1EndDate;
        
        public System.Nullable<decimal> CTR302;
        
        public string RPCFCLCId;
        
        public bool RPCFCLCExists;
        
        public int RPCFCLCCount;
        
        public int RPCFCLCOccurrenceIndex;
        
        public int RPCFCLCLastOccurrenceIndex;
        
        public string RPCFCLCIdentifier;
        
        public string RPCFCLCIdentifierScheme;
        
        public string RPCFCLCIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPCFCLCStartDate;
        
        public System.Nullable<System.DateTime> RPCFCLCEndDate;
        
        public System.Nullable<decimal> CTR156;
        
        public string RPCFCUCId;
        
        public bool RPCFCUCExists;
        
        public int RPCFCUCCount;
        
        public int RPCFCUCOccurrenceIndex;
        
        public int RPCFCUCLastOccurrenceIndex;
        
        public string RPCFCUCIdentifier;
        
        public string RPCFCUCIdentifierScheme;
        
        public string RPCFCUCIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPCFCUCStartDate;
        
        public System.Nullable<System.DateTime> RPCFCUCEndDate;
        
        public System.Nullable<decimal> CTR158;
        
        public string RPTOFAId;
        
        public bool RPTOFAExists;
        
        public int RPTOFACount;
        
        public int RPTOFAOccurrenceIndex;
        
        public int RPTOFALastOccurrenceIndex;
        
        public string RPTOFAIdentifier;
        
        public string RPTOFAIdentifierScheme;
        
        public string RPTOFAIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPTOFAStartDate;
        
        public System.Nullable<System.DateTime> RPTOFAEndDate;
        
        /// <summary>
        /// RPTOFA holds five Nullable&lt;decimal&gt; values, each null until set. A sum over all
        /// five stays null if any one is unset, so 10m plus four nulls gives null, not 10m.
        /// </summary>
        public System.Nullable<decimal> CTR255;
        
        public System.Nullable<decimal> CTR256;
        
        public System.Nullable<decimal> CTR310;
        
        public System.Nullable<decimal> CTR311;
        
        public System.Nullable<decimal> CTR290;
        
        public string RPCMPLYId;
        
        public bool RPCMPLYExists;
        
        public int RPCMPLYCount;
        
        public int RPCMPLYOccurrenceIndex;
        
        public int RPCMPLYLastOccurrenceIndex;
        
        public string RPCMPLYIdentifier;
        
        public string RPCMPLYIdentifierScheme;
        
        public string RPCMPLYIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPCMPLYStartDate;
        
        public System.Nullable<System.DateTime> RPCMPLYEndDate;
        
        public System.Nullable<decimal> CTR179;
        
        public System.Nullable<decimal> CTR180;
        
        public string RPORDId;
        
        public bool RPORDExists;
        
        public int RPORDCount;
        
        public int RPORDOccurrenceIndex;
        
        public int RPORDLastOccurrenceIndex;
        
        public string RPORDIdentifier;
        
        public string RPORDIdentifierScheme;
        
        public string RPORDIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPORDStartDate;
        
        public System.Nullable<System.DateTime> RPORDEndDate;
        
        public System.Nullable<decimal> CTR181;
        
        /// <summary>
        /// RPClosingInstant and RPOpeningInstant each keep their own InstantDate, and nothing here
        /// orders opening before closing. With opening on 1 July and closing on 30 June, the values
        /// are kept as assigned.
        /// </summary>
        public string RPClosingInstantId;
        
        public bool RPClosingInstantExists;
        
        public int RPClosingInstantCount;
        
        public int RPClosingInstantOccurrenceIndex;
        
        public int RPClosingInstantLastOccurrenceIndex;
        
        public string RPClosingInstantIdentifier;
        
        public string RPClosingInstantIdentifierScheme;
        
        public string RPClosingInstantIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPClosingInstantInstantDate;
        
        public System.Nullable<decimal> CTR121;
        
        public System.Nullable<decimal> CTR125;
        
        public string CTR126;
        
        public System.Nullable<decimal> CTR128;
        
        public System.Nullable<decimal> CTR129;
        
        public System.Nullable<decimal> CTR130;
        
        public System.Nullable<decimal> CTR131;
        
        public System.Nullable<decimal> CTR132;
        
        public System.Nullable<decimal> CTR133;
        
        public string RPOpeningInstantId;
        
        public bool RPOpeningInstantExists;
        
        public int RPOpeningInstantCount;
        
        public int RPOpeningInstantOccurrenceIndex;
        
        public int RPOpeningInstantLastOccurrenceIndex;
        
        public string RPOpeningInstantIdentifier;
        
        public string RPOpeningInstantIdentifierScheme;
        
        public string RPOpeningInstantIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPOpeningInstantInstantDate;
        
        public System.Nullable<decimal> CTR123;
        
        /// <summary>
        /// RPLowCost and RPGeneralPool each hold one Nullable&lt;decimal&gt; (CTR168, CTR169) after
        /// the shared context layout. A null there stays distinct from 0m.
        /// </summary>
        public string RPLowCostId;
        
        public bool RPLowCostExists;
        
        public int RPLowCostCount;
        
        public int RPLowCostOccurrenceIndex;
        
        public int RPLowCostLastOccurrenceIndex;
        
        public string RPLowCostIdentifier;
        
        public string RPLowCostIdentifierScheme;
        
        public string RPLowCostIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPLowCostStartDate;
        
        public System.Nullable<System.DateTime> RPLowCostEndDate;
        
        public System.Nullable<decimal> CTR168;
        
        public string RPGeneralPoolId;
        
        public bool RPGeneralPoolExists;
        
        public int RPGeneralPoolCount;
        
        public int RPGeneralPoolOccurrenceIndex;
        
        public int RPGeneralPoolLastOccurrenceIndex;
        
        public string RPGeneralPoolIdentifier;
        
        public string RPGeneralPoolIdentifierScheme;
        
        public string RPGeneralPoolIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPGeneralPoolStartDate;
        
        public System.Nullable<System.DateTime> RPGeneralPoolEndDate;
        
        public System.Nullable<decimal> CTR169;
        
        /// <summary>
        /// The three rules groups, RPPreRules, RPInterimRules and RPProspectiveRules, share one
        /// layout. Each has one Nullable&lt;decimal&gt; value (CTR339, CTR340, CTR341) and its own
        /// dates, with nothing linking the three periods.
        /// </summary>
        public string RPPreRulesId;
        
        public bool RPPreRulesExists;
        
        public int RPPreRulesCount;
        
        public int RPPreRulesOccurrenceIndex;
        
        public int RPPreRulesLastOccurrenceIndex;
        
        public string RPPreRulesIdentifier;
        
        public string RPPreRulesIdentifierScheme;
        
        public string RPPreRulesIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPPreRulesStartDate;
        
        public System.Nullable<System.DateTime> RPPreRulesEndDate;
        
        public System.Nullable<decimal> CTR339;
        
        public string RPInterimRulesId;
        
        public bool RPInterimRulesExists;
        
        public int RPInterimRulesCount;
        
        public int RPInterimRulesOccurrenceIndex;
        
        public int RPInterimRulesLastOccurrenceIndex;
        
        public string RPInterimRulesIdentifier;
        
        public string RPInterimRulesIdentifierScheme;
        
        public string RPInterimRulesIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPInterimRulesStartDate;
        
        public System.Nullable<System.DateTime> RPInterimRulesEndDate;
        
        public System.Nullable<decimal> CTR340;
        
        public string RPProspectiveRulesId;
        
        public bool RPProspectiveRulesExists;
        
        public int RPProspectiveRulesCount;
        
        public int RPProspectiveRulesOccurrenceIndex;
        
        public int RPProspectiveRulesLastOccurrenceIndex;
        
        public string RPProspectiveRulesIdentifier;
        
        public string RPProspectiveRulesIdentifierScheme;
        
        public string RPProspectiveRulesIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPProspectiveRulesStartDate;
        
        public System.Nullable<System.DateTime> RPProspectiveRulesEndDate;
        
        public System.Nullable<decimal> CTR341;
        
        /// <summary>
        /// RPInvestor and RPLimitedPartners have YPrevious counterparts further down with separate
        /// fields. A value set on the current group is not carried into its YPrevious group.
        /// </summary>
        public string RPInvestorId;
        
        public bool RPInvestorExists;
        
        public int RPInvestorCount;
        
        public int RPInvestorOccurrenceIndex;
        
        public int RPInvestorLastOccurrenceIndex;
        
        public string RPInvestorIdentifier;
        
        public string RPInvestorIdentifierScheme;
        
        public string RPInvestorIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPInvestorStartDate;
        
        public System.Nullable<System.DateTime> RPInvestorEndDate;
        
        public System.Nullable<decimal> CTR368;
        
        public string RPLimitedPartnersId;
        
        public bool RPLimitedPartnersExists;
        
        public int RPLimitedPartnersCount;
        
        public int RPLimitedPartnersOccurrenceIndex;
        
        public int RPLimitedPartnersLastOccurrenceIndex;
        
        public string RPLimitedPartnersIdentifier;
        
        public string RPLimitedPartnersIdentifierScheme;
        
        public string RPLimitedPartnersIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPLimitedPartnersStartDate;
        
        public System.Nullable<System.DateTime> RPLimitedPartnersEndDate;
        
        public System.Nullable<decimal> CTR369;
        
        public string RPInvestorYPreviousId;
        
        public bool RPInvestorYPreviousExists;
        
        public int RPInvestorYPreviousCount;
        
        public int RPInvestorYPreviousOccurrenceIndex;
        
        public int RPInvestorYPreviousLastOccurrenceIndex;
        
        public string RPInvestorYPreviousIdentifier;
        
        public string RPInvestorYPreviousIdentifierScheme;
        
        public string RPInvestorYPreviousIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPInvestorYPreviousStartDate;
        
        public System.Nullable<System.DateTime> RPInvestorYPreviousEndDate;
        
        public System.Nullable<decimal> CTR374;
        
        public string RPLimitedPartnersYPreviousId;
        
        public bool RPLimitedPartnersYPreviousExists;
        
        public int RPLimitedPartnersYPreviousCount;
        
        public int RPLimitedPartnersYPreviousOccurrenceIndex;
        
        public int RPLimitedPartnersYPreviousLastOccurrenceIndex;
        
        public string RPLimitedPartnersYPreviousIdentifier;
        
        public string RPLimitedPartnersYPreviousIdentifierScheme;
        
        public string RPLimitedPartnersYPreviousIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPLimitedPartnersYPreviousStartDate;
        
        public System.Nullable<System.DateTime> RPLimitedPartnersYPreviousEndDate;
        
        /// <summary>
        /// This is the last field. Like every Nullable&lt;decimal&gt; here it is null on a new
        /// instance, so a sum that includes it stays null until it is assigned.
        /// </summary>
        public System.Nullable<decimal> CTR373;
    }
}
