/*
 * Defines PTR2021, a container of public fields with no methods or constructors. It also defines
 * three nested row classes that its three List fields hold. The fields come in repeated blocks. A
 * context block has an Id string, an Exists flag, a Count, two occurrence indexes, identifier
 * strings and dates, and is followed by the PTR-numbered values kept under it. A collection block
 * pairs an Exists flag and a Count with either flat fields or a List of rows. Every field starts
 * at null, false or 0, so a fresh instance reports nothing present, and callers assign and read
 * fields directly in any order.
 */
using System;
using System.Collections.Generic;
namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    /// <summary>
    /// Instances are mutable, and assigning one variable to another shares the same object rather
    /// than copying it. The three List fields are references too, so two instances given the same
    /// list see each other's additions.
    /// </summary>
    public class PTR2021
    {
        /// <summary>
        /// INTId through INTEndDate form the INT context block. The same field shape recurs for RP
        /// and for every RP-prefixed block below. Because the blocks are separate fields rather
        /// than one shared type, any change to the shape has to be made in each block by hand.
        /// </summary>
        public string INTId = null;
        public bool INTExists = false;
		/// <summary>
		/// INTCount and INTExists are independent fields, and neither is derived from the other.
		/// Exists can be true while Count is still 0 unless whoever assigns them keeps the two in
		/// step.
		/// </summary>
		public int INTCount = 0;
        /// <summary>
        /// Both indexes are plain ints defaulting to 0, so a real index of 0 cannot be told apart
        /// from one never set. The class also does not keep OccurrenceIndex at or below
        /// LastOccurrenceIndex.
        /// </summary>
        public int INTOccurrenceIndex = 0;
        public int INTLastOccurrenceIndex = 0;
		public string INTIdentifier = null;
        public string INTIdentifierScheme = null;
        /// <summary>
        /// The INT block carries IdentifierABN where the RP-family blocks carry IdentifierTFN
        /// instead. It is a plain string with no format or length check here.
        /// </summary>
        public string INTIdentifierABN = null;
        /// <summary>
        /// Start and end dates are nullable DateTime values with no Kind or ordering applied.
        /// Reading .Value on either while it is null throws InvalidOperationException, so use
        /// HasValue or GetValueOrDefault first.
        /// </summary>
        public DateTime? INTStartDate = null;
        public DateTime? INTEndDate = null;
		public string PTR170 = null;
		public string PTR2 = null;
		/// <summary>
		/// The declaration collection keeps its own Exists and Count, separate from the
		/// TrueAndCorrect sub-block's flags below. A caller can therefore mark the collection
		/// present while the sub-block stays absent.
		/// </summary>
		public bool DeclarationCollectionExists = false;
		public int DeclarationCollectionCount = 0;
        /// <summary>
        /// The INT declaration sub-block stores one occurrence only, as flat fields. Its Count can
        /// exceed 1, but there is room for just one set of values.
        /// </summary>
        public bool DeclarationCollection_TrueAndCorrect_INTExists = false;
		public int DeclarationCollection_TrueAndCorrect_INTCount = 0;
        public int DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex = 0;
        public int DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex = 0;
		public string PTR296 = null;
		/// <summary>
		/// PTR295 is a three-state bool?, where null means no value. The test "PTR295 == true" is
		/// false for both null and false, while "PTR295 != false" is true for null. Choosing the
		/// wrong test silently treats an absent answer as yes or no.
		/// </summary>
		public bool? PTR295 = null;
		public string PTR298 = null;
		/// <summary>
		/// PTR294 is the only date inside this declaration block; the string fields around it stay
		/// null until assigned.
		/// </summary>
		public DateTime? PTR294 = null;
		public string PTR297 = null;
		/// <summary>
		/// The signatory name sub-block nests under the declaration. Its Exists flag can still be
		/// set while Declaration_PersonUnstructuredNameCollectionExists is false, because no field
		/// depends on another.
		/// </summary>
		public bool Declaration_PersonUnstructuredNameCollectionExists = false;
		public int Declaration_PersonUnstructuredNameCollectionCount = 0;
        public bool Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists = false;
		public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount = 0;
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex = 0;
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex = 0;
		public string PTR313 = null;
		public string PTR314 = null;
		/// <summary>
		/// The contact name and the telephone block below each keep their own collection-level
		/// Exists and Count. They are not covered by the INT declaration flags above.
		/// </summary>
		public bool PersonUnstructuredNameCollectionExists = false;
		public int PersonUnstructuredNameCollectionCount = 0;
        public bool PersonUnstructuredNameCollection_Contact_INTExists = false;
		public int PersonUnstructuredNameCollection_Contact_INTCount = 0;
        public int PersonUnstructuredNameCollection_Contact_INTOccurrenceIndex = 0;
        public int PersonUnstructuredNameCollection_Contact_INTLastOccurrenceIndex = 0;
		public string PTR171 = null;
		public string PTR242 = null;
		/// <summary>
		/// The telephone block holds four strings, PTR245, PTR244, PTR172 and PTR173, read after
		/// its flags. Any digits they hold stay as text, with no numeric parsing.
		/// </summary>
		public bool ElectronicContactTelephoneCollectionExists = false;
		public int ElectronicContactTelephoneCollectionCount = 0;
        public bool ElectronicContactTelephoneCollection_03_INTExists = false;
		public int ElectronicContactTelephoneCollection_03_INTCount = 0;
        public int ElectronicContactTelephoneCollection_03_INTOccurrenceIndex = 0;
        public int ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex = 0;
		public string PTR245 = null;
		public string PTR244 = null;
		public string PTR172 = null;
		public string PTR173 = null;
		/// <summary>
		/// The RP context block mirrors the INT block in shape but carries IdentifierTFN rather
		/// than IdentifierABN. Most of the fields that follow, up to RPPrimId, belong under this
		/// context.
		/// </summary>
		public string RPId = null;
		public bool RPExists = false;
		public int RPCount = 0;
        public int RPOccurrenceIndex = 0;
        public int RPLastOccurrenceIndex = 0;
        public string RPIdentifier = null;
        public string RPIdentifierScheme = null;
        public string RPIdentifierTFN = null;
        /// <summary>
        /// As with the INT dates, null here means the period was never set, not a default or
        /// minimum date.
        /// </summary>
        public DateTime? RPStartDate = null;
        public DateTime? RPEndDate = null;
        public string PTR5 = null;
        /// <summary>
        /// PTR1 is an int?, so converting it with (int)PTR1 throws when it is null. PTR1 ?? 0
        /// yields 0 for an absent value.
        /// </summary>
        public int? PTR1 = null;
        public string PTR7 = null;
        public bool? PTR316 = null;
        /// <summary>
        /// PTR319 is a decimal?. Arithmetic on it is lifted: PTR319 + 10m is null when PTR319 is
        /// null. A total built from several of these fields needs "?? 0" on each operand, or the
        /// whole sum becomes null.
        /// </summary>
        public decimal? PTR319 = null;
        public string PTR317 = null;
        public string PTR318 = null;
        /// <summary>
        /// These two collection-level fields cover both organisation-name sub-blocks that follow,
        /// MN_C_RP and P_MN_RP. Each sub-block stores exactly one name as three strings.
        /// </summary>
        public bool OrganisationNameDetailsCollectionExists = false;
        public int OrganisationNameDetailsCollectionCount = 0;
        public bool OrganisationNameDetailsCollection_MN_C_RPExists = false;
        public int OrganisationNameDetailsCollection_MN_C_RPCount = 0;
        public int OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = 0;
        public int OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = 0;
        public string PTR229 = null;
        public string PTR261 = null;
        public string PTR6 = null;
        /// <summary>
        /// The P_MN_RP name block has the same four flag fields and three strings as MN_C_RP. Only
        /// the PTR numbers differ (PTR230, PTR262, PTR8 against PTR229, PTR261, PTR6).
        /// </summary>
        public bool OrganisationNameDetailsCollection_P_MN_RPExists = false;
        public int OrganisationNameDetailsCollection_P_MN_RPCount = 0;
        public int OrganisationNameDetailsCollection_P_MN_RPOccurrenceIndex = 0;
        public int OrganisationNameDetailsCollection_P_MN_RPLastOccurrenceIndex = 0;
        public string PTR230 = null;
        public string PTR262 = null;
        public string PTR8 = null;
        /// <summary>
        /// The address collection flags cover the POS_C_RP, POS_P_RP and BUS_C_RP sub-blocks. Each
        /// of them is laid out as one bool? followed by eleven strings.
        /// </summary>
        public bool AddressDetailsCollectionExists = false;
        public int AddressDetailsCollectionCount = 0;
        public bool AddressDetailsCollection_POS_C_RPExists = false;
        public int AddressDetailsCollection_POS_C_RPCount = 0;
        public int AddressDetailsCollection_POS_C_RPOccurrenceIndex = 0;
        public int AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = 0;
        /// <summary>
        /// PTR216 opens the POS_C_RP address as a bool?. The eleven strings after it, PTR223
        /// through PTR302, are stored as separate fields with no joining or validation.
        /// </summary>
        public bool? PTR216 = null;
        public string PTR223 = null;
        public string PTR226 = null;
        public string PTR9 = null;
        public string PTR211 = null;
        public string PTR214 = null;
        public string PTR215 = null;
        public string PTR10 = null;
        public string PTR12 = null;
        public string PTR11 = null;
        public string PTR13 = null;
        public string PTR302 = null;
        /// <summary>
        /// POS_P_RP repeats the POS_C_RP layout field for field: PTR219 as the bool?, then PTR224
        /// through PTR303 as eleven strings.
        /// </summary>
        public bool AddressDetailsCollection_POS_P_RPExists = false;
        public int AddressDetailsCollection_POS_P_RPCount = 0;
        public int AddressDetailsCollection_POS_P_RPOccurrenceIndex = 0;
        public int AddressDetailsCollection_POS_P_RPLastOccurrenceIndex = 0;
        public bool? PTR219 = null;
        public string PTR224 = null;
        public string PTR227 = null;
        public string PTR14 = null;
        public string PTR212 = null;
        public string PTR217 = null;
        public string PTR218 = null;
        public string PTR15 = null;
        public string PTR17 = null;
        public string PTR16 = null;
        public string PTR18 = null;
        public string PTR303 = null;
        /// <summary>
        /// The mail recipient collection has two nested collections, person names and organisation
        /// names. Each has its own Exists and Count pair and its own four-field sub-block flags,
        /// all independent of MailRecipientCollectionExists.
        /// </summary>
        public bool MailRecipientCollectionExists = false;
        public int MailRecipientCollectionCount = 0;
        /// <summary>
        /// The person-name sub-block holds seven strings, PTR231 through PTR23, for a single
        /// recipient.
        /// </summary>
        public bool MailRecipient_PersonNameDetailsCollectionExists = false;
        public int MailRecipient_PersonNameDetailsCollectionCount = 0;
        public bool MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPExists = false;
        public int MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPCount = 0;
        public int MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPOccurrenceIndex = 0;
        public int MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPLastOccurrenceIndex = 0;
        public string PTR231 = null;
        public string PTR232 = null;
        public string PTR233 = null;
        public string PTR19 = null;
        public string PTR21 = null;
        public string PTR20 = null;
        public string PTR22 = null;
        public string PTR23 = null;
        /// <summary>
        /// The organisation-name form of the mail recipient holds one name as PTR234, PTR280 and
        /// PTR24. Its flags are set apart from the person-name form above.
        /// </summary>
        public bool MailRecipient_OrganisationNameDetailsCollectionExists = false;
        public int MailRecipient_OrganisationNameDetailsCollectionCount = 0;
        public bool MailRecipient_OrganisationNameDetailsCollection_MN_C_RPExists = false;
        public int MailRecipient_OrganisationNameDetailsCollection_MN_C_RPCount = 0;
        public int MailRecipient_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = 0;
        public int MailRecipient_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = 0;
        public string PTR234 = null;
        public string PTR280 = null;
        public string PTR24 = null;
        public string PTR25 = null;
        /// <summary>
        /// PTR26 is the only int? in this stretch, and it sits between string fields PTR25 and
        /// PTR27.
        /// </summary>
        public int? PTR26 = null;
        public string PTR27 = null;
        public bool? PTR29 = null;
        public string PTR30 = null;
        public string PTR31 = null;
        public string PTR32 = null;
        public bool? PTR33 = null;
        /// <summary>
        /// A run of bool? fields follows. Each needs an explicit comparison such as "== true"
        /// before it can drive an if statement, since a bool? does not convert implicitly to bool.
        /// </summary>
        public bool? PTR355 = null;
        public bool? PTR372 = null;
        public bool? PTR108 = null;
        public bool? PTR277 = null;
        public bool? PTR109 = null;
        public bool? PTR110 = null;
        /// <summary>
        /// PTR265 and PTR266 are the only decimals inside this run of flags, and they are nullable
        /// like the rest.
        /// </summary>
        public decimal? PTR265 = null;
        public decimal? PTR266 = null;
        public bool? PTR268 = null;
        public bool? PTR271 = null;
        public bool? PTR276 = null;
        public bool? PTR272 = null;
        public bool? PTR275 = null;
        /// <summary>
        /// The MTR_C_RP organisation-name block reuses OrganisationNameDetailsCollectionExists and
        /// OrganisationNameDetailsCollectionCount with MN_C_RP and P_MN_RP. It has no
        /// collection-level flags of its own.
        /// </summary>
        public bool OrganisationNameDetailsCollection_MTR_C_RPExists = false;
        public int OrganisationNameDetailsCollection_MTR_C_RPCount = 0;
        public int OrganisationNameDetailsCollection_MTR_C_RPOccurrenceIndex = 0;
        public int OrganisationNameDetailsCollection_MTR_C_RPLastOccurrenceIndex = 0;
        public string PTR273 = null;
        public string PTR274 = null;
        public string PTR116 = null;
        public bool AddressDetailsCollection_BUS_C_RPExists = false;
        public int AddressDetailsCollection_BUS_C_RPCount = 0;
        public int AddressDetailsCollection_BUS_C_RPOccurrenceIndex = 0;
        public int AddressDetailsCollection_BUS_C_RPLastOccurrenceIndex = 0;
        /// <summary>
        /// The BUS_C_RP address has the same layout as the two POS addresses, a bool? and eleven
        /// strings. Its collection-level flags are again the shared AddressDetailsCollection pair.
        /// </summary>
        public bool? PTR222 = null;
        public string PTR225 = null;
        public string PTR228 = null;
        public string PTR117 = null;
        public string PTR213 = null;
        public string PTR220 = null;
        public string PTR221 = null;
        public string PTR118 = null;
        public string PTR120 = null;
        public string PTR119 = null;
        public string PTR263 = null;
        public string PTR304 = null;
        /// <summary>
        /// The amounts from here on are decimal?, which keeps the scale it is given: 1.5m and 1.50m
        /// compare equal but print differently. The class applies no rounding or sign rule.
        /// </summary>
        public decimal? PTR122 = null;
        public decimal? PTR127 = null;
        public string PTR128 = null;
        public decimal? PTR129 = null;
        public decimal? PTR136 = null;
        public bool? PTR140 = null;
        /// <summary>
        /// String fields PTR411, PTR403 and PTR408 sit inside runs of decimal amounts. Each appears
        /// just before the decimals that follow it.
        /// </summary>
        public string PTR411 = null;
        public decimal? PTR412 = null;
        public decimal? PTR130 = null;
        public decimal? PTR131 = null;
        public string PTR403 = null;
        public decimal? PTR404 = null;
        public decimal? PTR405 = null;
        public decimal? PTR406 = null;
        public decimal? PTR407 = null;
        public string PTR408 = null;
        public decimal? PTR409 = null;
        public decimal? PTR410 = null;
        public decimal? PTR400 = null;
        public decimal? PTR401 = null;
        public decimal? PTR402 = null;
        /// <summary>
        /// PTR283 and PTR278 are three-state flags placed before the decimals PTR279, PTR282 and
        /// PTR281.
        /// </summary>
        public bool? PTR283 = null;
        public bool? PTR278 = null;
        public decimal? PTR279 = null;
        public decimal? PTR282 = null;
        public decimal? PTR281 = null;
        public decimal? PTR132 = null;
        public decimal? PTR133 = null;
        public decimal? PTR134 = null;
        public decimal? PTR135 = null;
        public decimal? PTR248 = null;
        public decimal? PTR254 = null;
        public decimal? PTR255 = null;
        /// <summary>
        /// StatementOfDistributionCollectionCount is a separate int, not the list's own Count.
        /// Adding three rows to the list leaves this field at 0 until it is assigned, so the two
        /// can disagree.
        /// </summary>
        public bool StatementOfDistributionCollectionExists = false;
        public int StatementOfDistributionCollectionCount = 0;
        /// <summary>
        /// The list starts as null, not empty. A foreach over it or a call to Add throws
        /// NullReferenceException until a List is assigned, so readers should check for null first.
        /// </summary>
        public List<StatementOfDistribution> StatementOfDistributionCollection = null;
        /// <summary>
        /// The RP declaration repeats the INT declaration's shape in the same type order: string,
        /// bool?, string, DateTime?, string. PTR291, PTR290, PTR293, PTR289 and PTR292 line up with
        /// PTR296, PTR295, PTR298, PTR294 and PTR297.
        /// </summary>
        public bool DeclarationCollection_TrueAndCorrect_RPExists = false;
        public int DeclarationCollection_TrueAndCorrect_RPCount = 0;
        public int DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex = 0;
        public int DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex = 0;
        public string PTR291 = null;
        public bool? PTR290 = null;
        public string PTR293 = null;
        public DateTime? PTR289 = null;
        public string PTR292 = null;
        /// <summary>
        /// The RP signatory sub-block holds two strings, PTR260 and PTR264, matching PTR313 and
        /// PTR314 in the INT signatory block. No collection-level flags sit next to it.
        /// </summary>
        public bool Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPExists = false;
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount = 0;
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPOccurrenceIndex = 0;
        public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex = 0;
        public string PTR260 = null;
        public string PTR264 = null;
        /// <summary>
        /// PTR169 and PTR315 come after the declaration but before the next context block. They
        /// therefore sit alongside the RP context fields rather than RPPrim.
        /// </summary>
        public decimal? PTR169 = null;
        public string PTR315 = null;
        /// <summary>
        /// RPPrim starts a series of narrow context blocks, RPPrim, RPNonPrim, RPSharePrim and
        /// RPShareNonPrim. Each one carries only a pair of decimals: PTR360/361, PTR364/365,
        /// PTR362/363 and PTR366/367.
        /// </summary>
        public string RPPrimId = null;
        public bool RPPrimExists = false;
        public int RPPrimCount = 0;
        public int RPPrimOccurrenceIndex = 0;
        public int RPPrimLastOccurrenceIndex = 0;
        public string RPPrimIdentifier = null;
        public string RPPrimIdentifierScheme = null;
        public string RPPrimIdentifierTFN = null;
        public DateTime? RPPrimStartDate = null;
        public DateTime? RPPrimEndDate = null;
        public decimal? PTR360 = null;
        public decimal? PTR361 = null;
        public string RPNonPrimId = null;
        public bool RPNonPrimExists = false;
        public int RPNonPrimCount = 0;
        public int RPNonPrimOccurrenceIndex = 0;
        public int RPNonPrimLastOccurrenceIndex = 0;
        public string RPNonPrimIdentifier = null;
        public string RPNonPrimIdentifierScheme = null;
        public string RPNonPrimIdentifierTFN = null;
        public DateTime? RPNonPrimStartDate = null;
        public DateTime? RPNonPrimEndDate = null;
        public decimal? PTR364 = null;
        public decimal? PTR365 = null;
        /// <summary>
        /// The RPJAUS block has the longest run of amounts of any context. PTR56 is its only
        /// string.
        /// </summary>
        public string RPJAUSId = null;
        public bool RPJAUSExists = false;
        public int RPJAUSCount = 0;
        public int RPJAUSOccurrenceIndex = 0;
        public int RPJAUSLastOccurrenceIndex = 0;
        public string RPJAUSIdentifier = null;
        public string RPJAUSIdentifierScheme = null;
        public string RPJAUSIdentifierTFN = null;
        public DateTime? RPJAUSStartDate = null;
        public DateTime? RPJAUSEndDate = null;
        public decimal? PTR45 = null;
        public decimal? PTR46 = null;
        public decimal? PTR47 = null;
        public decimal? PTR343 = null;
        public decimal? PTR344 = null;
        public decimal? PTR50 = null;
        public decimal? PTR345 = null;
        public decimal? PTR346 = null;
        public decimal? PTR347 = null;
        public decimal? PTR54 = null;
        public decimal? PTR348 = null;
        public string PTR56 = null;
        public decimal? PTR349 = null;
        public decimal? PTR58 = null;
        public decimal? PTR59 = null;
        public decimal? PTR328 = null;
        public decimal? PTR352 = null;
        public decimal? PTR63 = null;
        public decimal? PTR350 = null;
        public decimal? PTR73 = null;
        public decimal? PTR74 = null;
        public decimal? PTR75 = null;
        public decimal? PTR320 = null;
        public decimal? PTR76 = null;
        public decimal? PTR77 = null;
        public decimal? PTR78 = null;
        public decimal? PTR79 = null;
        public decimal? PTR80 = null;
        public decimal? PTR81 = null;
        public decimal? PTR82 = null;
        public decimal? PTR83 = null;
        public decimal? PTR84 = null;
        public decimal? PTR85 = null;
        public decimal? PTR86 = null;
        public decimal? PTR87 = null;
        /// <summary>
        /// The OtherAustralianIncome flags and list work like the statement-of-distribution trio.
        /// The list is null until assigned, and the Count field is kept apart from the list's own
        /// Count.
        /// </summary>
        public bool OtherAustralianIncomeCollectionExists = false;
        public int OtherAustralianIncomeCollectionCount = 0;
        /// <summary>
        /// The generic argument and the closing angle bracket are split across two lines. C#
        /// ignores the line break, so the declaration is still an ordinary List of
        /// OtherAustralianIncome rows.
        /// </summary>
        public List<OtherAustralianIncome
> OtherAustralianIncomeCollection = null;
        public decimal? PTR90 = null;
        public decimal? PTR91 = null;
        /// <summary>
        /// OtherDeductions follows the same pattern: null list, separate Count, and rows holding
        /// one string and one decimal?.
        /// </summary>
        public bool OtherDeductionsCollectionExists = false;
        public int OtherDeductionsCollectionCount = 0;
        public List<OtherDeductions
> OtherDeductionsCollection = null;
        /// <summary>
        /// PTR97 follows the deductions list but is a single field on PTR2021, not part of each
        /// row.
        /// </summary>
        public decimal? PTR97 = null;
        /// <summary>
        /// RPJFOREIGN is a full context block. Its values mix one bool?, PTR102, with decimals.
        /// </summary>
        public string RPJFOREIGNId = null;
        public bool RPJFOREIGNExists = false;
        public int RPJFOREIGNCount = 0;
        public int RPJFOREIGNOccurrenceIndex = 0;
        public int RPJFOREIGNLastOccurrenceIndex = 0;
        public string RPJFOREIGNIdentifier = null;
        public string RPJFOREIGNIdentifierScheme = null;
        public string RPJFOREIGNIdentifierTFN = null;
        public DateTime? RPJFOREIGNStartDate = null;
        public DateTime? RPJFOREIGNEndDate = null;
        public bool? PTR102 = null;
        public decimal? PTR104 = null;
        public decimal? PTR105 = null;
        public decimal? PTR106 = null;
        public decimal? PTR107 = null;
        public decimal? PTR137 = null;
        public decimal? PTR138 = null;
        /// <summary>
        /// RPTOFA carries just two amounts, PTR251 and PTR252.
        /// </summary>
        public string RPTOFAId = null;
        public bool RPTOFAExists = false;
        public int RPTOFACount = 0;
        public int RPTOFAOccurrenceIndex = 0;
        public int RPTOFALastOccurrenceIndex = 0;
        public string RPTOFAIdentifier = null;
        public string RPTOFAIdentifierScheme = null;
        public string RPTOFAIdentifierTFN = null;
        public DateTime? RPTOFAStartDate = null;
        public DateTime? RPTOFAEndDate = null;
        public decimal? PTR251 = null;
        public decimal? PTR252 = null;
        /// <summary>
        /// RPJFOREIGNCFCLC and RPJFOREIGNCFCUC each carry a single amount, PTR98 and PTR100.
        /// </summary>
        public string RPJFOREIGNCFCLCId = null;
        public bool RPJFOREIGNCFCLCExists = false;
        public int RPJFOREIGNCFCLCCount = 0;
        public int RPJFOREIGNCFCLCOccurrenceIndex = 0;
        public int RPJFOREIGNCFCLCLastOccurrenceIndex = 0;
        public string RPJFOREIGNCFCLCIdentifier = null;
        public string RPJFOREIGNCFCLCIdentifierScheme = null;
        public string RPJFOREIGNCFCLCIdentifierTFN = null;
        public DateTime? RPJFOREIGNCFCLCStartDate = null;
        public DateTime? RPJFOREIGNCFCLCEndDate = null;
        public decimal? PTR98 = null;
        public string RPJFOREIGNCFCUCId = null;
        public bool RPJFOREIGNCFCUCExists = false;
        public int RPJFOREIGNCFCUCCount = 0;
        public int RPJFOREIGNCFCUCOccurrenceIndex = 0;
        public int RPJFOREIGNCFCUCLastOccurrenceIndex = 0;
        public string RPJFOREIGNCFCUCIdentifier = null;
        public string RPJFOREIGNCFCUCIdentifierScheme = null;
        public string RPJFOREIGNCFCUCIdentifierTFN = null;
        public DateTime? RPJFOREIGNCFCUCStartDate = null;
        public DateTime? RPJFOREIGNCFCUCEndDate = null;
        public decimal? PTR100 = null;
        /// <summary>
        /// RPClosingInstant is an instant context. It has one InstantDate in place of the StartDate
        /// and EndDate pair used by the period blocks, so code that reads period dates cannot treat
        /// it like the others.
        /// </summary>
        public string RPClosingInstantId = null;
        public bool RPClosingInstantExists = false;
        public int RPClosingInstantCount = 0;
        public int RPClosingInstantOccurrenceIndex = 0;
        public int RPClosingInstantLastOccurrenceIndex = 0;
        public string RPClosingInstantIdentifier = null;
        public string RPClosingInstantIdentifierScheme = null;
        public string RPClosingInstantIdentifierTFN = null;
        public DateTime? RPClosingInstantInstantDate = null;
        public decimal? PTR111 = null;
        public decimal? PTR112 = null;
        public decimal? PTR113 = null;
        public decimal? PTR114 = null;
        public decimal? PTR123 = null;
        /// <summary>
        /// PTR124 is the only string among this context's amounts.
        /// </summary>
        public string PTR124 = null;
        public decimal? PTR125 = null;
        public decimal? PTR126 = null;
        /// <summary>
        /// RPOpeningInstant also uses a single InstantDate and carries one amount, PTR121.
        /// </summary>
        public string RPOpeningInstantId = null;
        public bool RPOpeningInstantExists = false;
        public int RPOpeningInstantCount = 0;
        public int RPOpeningInstantOccurrenceIndex = 0;
        public int RPOpeningInstantLastOccurrenceIndex = 0;
        public string RPOpeningInstantIdentifier = null;
        public string RPOpeningInstantIdentifierScheme = null;
        public string RPOpeningInstantIdentifierTFN = null;
        public DateTime? RPOpeningInstantInstantDate = null;
        public decimal? PTR121 = null;
        /// <summary>
        /// RPLowCost and RPGeneralPool are period contexts holding one amount each, PTR141 and
        /// PTR142.
        /// </summary>
        public string RPLowCostId = null;
        public bool RPLowCostExists = false;
        public int RPLowCostCount = 0;
        public int RPLowCostOccurrenceIndex = 0;
        public int RPLowCostLastOccurrenceIndex = 0;
        public string RPLowCostIdentifier = null;
        public string RPLowCostIdentifierScheme = null;
        public string RPLowCostIdentifierTFN = null;
        public DateTime? RPLowCostStartDate = null;
        public DateTime? RPLowCostEndDate = null;
        public decimal? PTR141 = null;
        public string RPGeneralPoolId = null;
        public bool RPGeneralPoolExists = false;
        public int RPGeneralPoolCount = 0;
        public int RPGeneralPoolOccurrenceIndex = 0;
        public int RPGeneralPoolLastOccurrenceIndex = 0;
        public string RPGeneralPoolIdentifier = null;
        public string RPGeneralPoolIdentifierScheme = null;
        public string RPGeneralPoolIdentifierTFN = null;
        public DateTime? RPGeneralPoolStartDate = null;
        public DateTime? RPGeneralPoolEndDate = null;
        public decimal? PTR142 = null;
        /// <summary>
        /// RPJAUSPrim and RPJAUSNonPrim each mix amounts with one bool? and one string. The bool?
        /// fields are PTR258 and PTR259, and the strings are PTR299 and PTR327.
        /// </summary>
        public string RPJAUSPrimId = null;
        public bool RPJAUSPrimExists = false;
        public int RPJAUSPrimCount = 0;
        public int RPJAUSPrimOccurrenceIndex = 0;
        public int RPJAUSPrimLastOccurrenceIndex = 0;
        public string RPJAUSPrimIdentifier = null;
        public string RPJAUSPrimIdentifierScheme = null;
        public string RPJAUSPrimIdentifierTFN = null;
        public DateTime? RPJAUSPrimStartDate = null;
        public DateTime? RPJAUSPrimEndDate = null;
        public decimal? PTR35 = null;
        public decimal? PTR39 = null;
        public bool? PTR258 = null;
        public decimal? PTR43 = null;
        public decimal? PTR61 = null;
        public decimal? PTR65 = null;
        public decimal? PTR66 = null;
        public string PTR299 = null;
        public decimal? PTR68 = null;
        public decimal? PTR356 = null;
        public decimal? PTR357 = null;
        /// <summary>
        /// The RPJAUSNonPrim block has more amounts than RPJAUSPrim. PTR322 and PTR323 have no
        /// counterpart there.
        /// </summary>
        public string RPJAUSNonPrimId = null;
        public bool RPJAUSNonPrimExists = false;
        public int RPJAUSNonPrimCount = 0;
        public int RPJAUSNonPrimOccurrenceIndex = 0;
        public int RPJAUSNonPrimLastOccurrenceIndex = 0;
        public string RPJAUSNonPrimIdentifier = null;
        public string RPJAUSNonPrimIdentifierScheme = null;
        public string RPJAUSNonPrimIdentifierTFN = null;
        public DateTime? RPJAUSNonPrimStartDate = null;
        public DateTime? RPJAUSNonPrimEndDate = null;
        public decimal? PTR36 = null;
        public decimal? PTR38 = null;
        public decimal? PTR41 = null;
        public bool? PTR259 = null;
        public decimal? PTR44 = null;
        public decimal? PTR62 = null;
        public decimal? PTR69 = null;
        public decimal? PTR70 = null;
        public string PTR327 = null;
        public decimal? PTR72 = null;
        public decimal? PTR322 = null;
        public decimal? PTR323 = null;
        public decimal? PTR358 = null;
        public decimal? PTR359 = null;
        /// <summary>
        /// The Share blocks repeat the Prim and NonPrim shape of two decimals each. They are
        /// separate fields, not shared with RPPrim or RPNonPrim.
        /// </summary>
        public string RPSharePrimId = null;
        public bool RPSharePrimExists = false;
        public int RPSharePrimCount = 0;
        public int RPSharePrimOccurrenceIndex = 0;
        public int RPSharePrimLastOccurrenceIndex = 0;
        public string RPSharePrimIdentifier = null;
        public string RPSharePrimIdentifierScheme = null;
        public string RPSharePrimIdentifierTFN = null;
        public DateTime? RPSharePrimStartDate = null;
        public DateTime? RPSharePrimEndDate = null;
        public decimal? PTR362 = null;
        public decimal? PTR363 = null;
        public string RPShareNonPrimId = null;
        public bool RPShareNonPrimExists = false;
        public int RPShareNonPrimCount = 0;
        public int RPShareNonPrimOccurrenceIndex = 0;
        public int RPShareNonPrimLastOccurrenceIndex = 0;
        public string RPShareNonPrimIdentifier = null;
        public string RPShareNonPrimIdentifierScheme = null;
        public string RPShareNonPrimIdentifierTFN = null;
        public DateTime? RPShareNonPrimStartDate = null;
        public DateTime? RPShareNonPrimEndDate = null;
        public decimal? PTR366 = null;
        public decimal? PTR367 = null;
        /// <summary>
        /// A nested type, referred to from outside as PTR2021.StatementOfDistribution. A row holds
        /// no link to its owning PTR2021, so moving it between lists needs no other update.
        /// </summary>
        public class StatementOfDistribution
{
    /// <summary>
    /// OccurrenceIndex defaults to 0 for every new row and is not tied to the row's position in the
    /// list. Two rows can both report 0 unless it is assigned.
    /// </summary>
    public int OccurrenceIndex = 0;
    /// <summary>
    /// PTR284 is the only date in a row, and null means it was not supplied.
    /// </summary>
    public DateTime? PTR284 = null;
    public bool StatementOfDistribution_PersonNameDetailsCollectionExists = false;
    public int StatementOfDistribution_PersonNameDetailsCollectionCount = 0;
    /// <summary>
    /// Each row holds one person name of eight strings, PTR235 through PTR148, followed by the
    /// bool? PTR246.
    /// </summary>
    public bool StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPExists = false;
    public int StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPCount = 0;
    public int StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPOccurrenceIndex = 0;
    public int StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPLastOccurrenceIndex = 0;
    public string PTR235 = null;
    public string PTR310 = null;
    public string PTR267 = null;
    public string PTR311 = null;
    public string PTR312 = null;
    public string PTR146 = null;
    public string PTR147 = null;
    public string PTR148 = null;
    public bool? PTR246 = null;
    /// <summary>
    /// Each row has two address sub-blocks, RES_C_RP and BUS_C_RP, both under the same row-level
    /// address Exists and Count pair. Each opens with one bool?.
    /// </summary>
    public bool StatementOfDistribution_AddressDetailsCollectionExists = false;
    public int StatementOfDistribution_AddressDetailsCollectionCount = 0;
    public bool StatementOfDistribution_AddressDetailsCollection_RES_C_RPExists = false;
    public int StatementOfDistribution_AddressDetailsCollection_RES_C_RPCount = 0;
    public int StatementOfDistribution_AddressDetailsCollection_RES_C_RPOccurrenceIndex = 0;
    public int StatementOfDistribution_AddressDetailsCollection_RES_C_RPLastOccurrenceIndex = 0;
    public bool? PTR329 = null;
    public string PTR330 = null;
    public string PTR331 = null;
    public string PTR332 = null;
    public string PTR333 = null;
    public string PTR339 = null;
    public string PTR340 = null;
    public string PTR334 = null;
    public string PTR335 = null;
    public string PTR336 = null;
    public string PTR341 = null;
    public string PTR337 = null;
    /// <summary>
    /// The row's organisation name is three strings, PTR236, PTR269 and PTR149. PTR285 follows as a
    /// separate string field.
    /// </summary>
    public bool StatementOfDistribution_OrganisationNameDetailsCollectionExists = false;
    public int StatementOfDistribution_OrganisationNameDetailsCollectionCount = 0;
    public bool StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPExists = false;
    public int StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPCount = 0;
    public int StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = 0;
    public int StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = 0;
    public string PTR236 = null;
    public string PTR269 = null;
    public string PTR149 = null;
    public string PTR285 = null;
    public bool StatementOfDistribution_AddressDetailsCollection_BUS_C_RPExists = false;
    public int StatementOfDistribution_AddressDetailsCollection_BUS_C_RPCount = 0;
    public int StatementOfDistribution_AddressDetailsCollection_BUS_C_RPOccurrenceIndex = 0;
    public int StatementOfDistribution_AddressDetailsCollection_BUS_C_RPLastOccurrenceIndex = 0;
    public bool? PTR240 = null;
    public string PTR237 = null;
    public string PTR270 = null;
    public string PTR151 = null;
    public string PTR152 = null;
    public string PTR238 = null;
    public string PTR239 = null;
    public string PTR153 = null;
    public string PTR155 = null;
    public string PTR154 = null;
    public string PTR156 = null;
    /// <summary>
    /// PTR157 comes directly after the BUS_C_RP address strings and ends the string fields. Every
    /// field after it in the row is a decimal?.
    /// </summary>
    public string PTR308 = null;
    public string PTR157 = null;
    /// <summary>
    /// The per-row amounts are nullable. Summing one field across the list, for example PTR158,
    /// gives null for any row that lacks the value unless each term is written as PTR158 ?? 0.
    /// </summary>
    public decimal? PTR158 = null;
    public decimal? PTR368 = null;
    public decimal? PTR369 = null;
    public decimal? PTR159 = null;
    public decimal? PTR370 = null;
    public decimal? PTR371 = null;
    public decimal? PTR160 = null;
    public decimal? PTR324 = null;
    public decimal? PTR161 = null;
    public decimal? PTR162 = null;
    public decimal? PTR321 = null;
    public decimal? PTR351 = null;
    public decimal? PTR353 = null;
    public decimal? PTR164 = null;
    public decimal? PTR249 = null;
    public decimal? PTR256 = null;
    public decimal? PTR257 = null;
    public decimal? PTR342 = null;
}
/// <summary>
/// Each row pairs one string, PTR88, with one amount, PTR89. Rows are held only in
/// OtherAustralianIncomeCollection.
/// </summary>
public class OtherAustralianIncome
{
    /// <summary>
    /// As in StatementOfDistribution, this index starts at 0 and is independent of the row's
    /// position in the list.
    /// </summary>
    public int OccurrenceIndex = 0;
    public string PTR88 = null;
    public decimal? PTR89 = null;
}
/// <summary>
/// Each row has the same shape as OtherAustralianIncome, with PTR95 as the string and PTR96 as the
/// amount. It is a distinct type, so rows cannot be mixed between the two lists.
/// </summary>
public class OtherDeductions
{
    /// <summary>
    /// This index also starts at 0 and stays 0 unless assigned.
    /// </summary>
    public int OccurrenceIndex = 0;
    public string PTR95 = null;
    public decimal? PTR96 = null;
}
    }
}
