/*
 * Holds one flat set of values as public mutable fields. The values are nullable scalars named
 * with a CTR prefix, plus repeated bookkeeping groups (an Id, an Exists flag, a Count, an
 * occurrence index and a last occurrence index) for each named context or collection. The type has
 * no methods and no constructor of its own, so there is no call order to follow and no logic runs
 * when a field changes; code holding an instance reads and writes the fields directly. Every field
 * starts at its type's default, so on a fresh instance an unset count cannot be told from a real
 * zero, nor an unset flag from a real false. The CTR values use nullable value types so that "no
 * value" stays distinct from 0, false or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    /// <summary>
    /// The class is not sealed and has only the compiler-supplied public parameterless constructor,
    /// so new CTR2021() yields an instance with every field at the initial values below. All
    /// members are fields rather than properties, so turning one into a property breaks callers
    /// compiled against the field and any caller that passes it by ref or out.
    /// </summary>
    public class CTR2021
    {
    /// <summary>
    /// This is the first context group. Its Id, flags, identifier parts and dates are unrelated
    /// variables, so setting INTExists does not fill INTId or INTCount, and setting those does not
    /// change INTExists.
    /// </summary>
    public string INTId = null;
    /// <summary>
    /// The class keeps no rule tying this flag to INTCount, such as Exists being true exactly when
    /// Count is above zero, so code reading both must treat them as separate values that the writer
    /// keeps in step.
    /// </summary>
    public bool INTExists = false;
    public int INTCount = 0;
    /// <summary>
    /// Both occurrence indexes start at 0, like the count, so after construction an index of 0
    /// cannot be told from one that was deliberately set to 0. No bound against INTCount is checked
    /// here.
    /// </summary>
    public int INTOccurrenceIndex = 0;
    public int INTLastOccurrenceIndex = 0;
    /// <summary>
    /// The identifier is held as three strings: INTIdentifier, INTIdentifierScheme and
    /// INTIdentifierABN. Each can be null on its own and none is derived from another, so changing
    /// one leaves the other two unchanged.
    /// </summary>
    public string INTIdentifier = null;
    public string INTIdentifierScheme = null;
    public string INTIdentifierABN = null;
    /// <summary>
    /// Start and end are separate DateTime? values. Either may be null while the other is set, and
    /// nothing keeps INTStartDate on or before INTEndDate. Reading .Value on a null one throws
    /// InvalidOperationException, so check HasValue or use GetValueOrDefault first.
    /// </summary>
    public DateTime? INTStartDate = null;
    public DateTime? INTEndDate = null;
    /// <summary>
    /// This outer flag and count are declared once, but two TrueAndCorrect groups carry the prefix:
    /// one suffixed _INT just below and one suffixed _RP further down. Each group has its own
    /// Exists, Count and index fields, and changing either group does not update this outer pair.
    /// </summary>
    public bool DeclarationCollectionExists = false;
    public int DeclarationCollectionCount = 0;
    public bool DeclarationCollection_TrueAndCorrect_INTExists = false;
    public int DeclarationCollection_TrueAndCorrect_INTCount = 0;
    public int DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex = 0;
    public int DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex = 0;
    /// <summary>
    /// The CTR fields mix types, so check a field's type before using it. In this group CTR237 is
    /// bool?, CTR234 is DateTime?, and CTR261, CTR238 and CTR281 are strings.
    /// </summary>
    public string CTR261 = null;
    /// <summary>
    /// A bool? has three states, and C# does not accept it directly as an if condition. CTR237 ==
    /// true is false for both false and null, while CTR237 != false is true for null as well as
    /// true, so the chosen test decides how an unset value is treated.
    /// </summary>
    public bool? CTR237 = null;
    public string CTR238 = null;
    /// <summary>
    /// Lifted relational operators on DateTime? return false whenever either side is null. For
    /// example, CTR234 &lt; INTStartDate and CTR234 &gt;= INTStartDate are both false while CTR234
    /// is unset, so a null date never counts as earlier or later.
    /// </summary>
    public DateTime? CTR234 = null;
    public string CTR281 = null;
    /// <summary>
    /// This declaration-scoped name collection has its own outer flag and count, separate from the
    /// PersonUnstructuredNameCollection pair declared further down. Setting one pair leaves the
    /// other at false and 0.
    /// </summary>
    public bool Declaration_PersonUnstructuredNameCollectionExists = false;
    public int Declaration_PersonUnstructuredNameCollectionCount = 0;
    /// <summary>
    /// The long compound names are the only link between a nested group and its outer collection.
    /// No field holds a reference to another, so renaming the outer pair does not carry over to
    /// these four fields.
    /// </summary>
    public bool Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists = false;
    public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount = 0;
    public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex = 0;
    public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex = 0;
    /// <summary>
    /// A string keeps null and the empty string apart. string.IsNullOrEmpty treats both as missing,
    /// but a check against null alone lets an empty value through.
    /// </summary>
    public string CTR292 = null;
    public string CTR291 = null;
    public string CTR213 = null;
    /// <summary>
    /// This is the outer pair for telephone entries. The _03_INT group follows directly, and an
    /// _03_RP group with its own four fields is declared much later under the same outer pair.
    /// </summary>
    public bool ElectronicContactTelephoneCollectionExists = false;
    public int ElectronicContactTelephoneCollectionCount = 0;
    public bool ElectronicContactTelephoneCollection_03_INTExists = false;
    public int ElectronicContactTelephoneCollection_03_INTCount = 0;
    public int ElectronicContactTelephoneCollection_03_INTOccurrenceIndex = 0;
    public int ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex = 0;
    public string CTR276 = null;
    public string CTR274 = null;
    public string CTR215 = null;
    public string CTR216 = null;
    /// <summary>
    /// Contact_INT is the only nested group with this exact prefix. The Declaration_-prefixed name
    /// pair near the top is a separate set of fields.
    /// </summary>
    public bool PersonUnstructuredNameCollectionExists = false;
    public int PersonUnstructuredNameCollectionCount = 0;
    public bool PersonUnstructuredNameCollection_Contact_INTExists = false;
    public int PersonUnstructuredNameCollection_Contact_INTCount = 0;
    public int PersonUnstructuredNameCollection_Contact_INTOccurrenceIndex = 0;
    public int PersonUnstructuredNameCollection_Contact_INTLastOccurrenceIndex = 0;
    public string CTR278 = null;
    public string CTR214 = null;
    public string CTR3 = null;
    /// <summary>
    /// RP opens a context group with the same ten-field layout as INT, except that the third
    /// identifier string is RPIdentifierTFN where INT has INTIdentifierABN. The many RP-prefixed
    /// groups below repeat this layout under their own prefixes.
    /// </summary>
    public string RPId = null;
    public bool RPExists = false;
    public int RPCount = 0;
    public int RPOccurrenceIndex = 0;
    public int RPLastOccurrenceIndex = 0;
    public string RPIdentifier = null;
    public string RPIdentifierScheme = null;
    public string RPIdentifierTFN = null;
    public DateTime? RPStartDate = null;
    public DateTime? RPEndDate = null;
    public string CTR8 = null;
    /// <summary>
    /// CTR2 and CTR55 are the only int? fields among the CTR values. int? arithmetic wraps silently
    /// in the default unchecked context, while decimal? arithmetic throws OverflowException on
    /// overflow whatever the context.
    /// </summary>
    public int? CTR2 = null;
    public bool? CTR298 = null;
    public string CTR306 = null;
    /// <summary>
    /// The lifted + and * return null if either operand is null, so CTR305 + 10m is null while
    /// CTR305 is unset. Writing CTR305 ?? 0m treats an unset value as zero instead.
    /// </summary>
    public decimal? CTR305 = null;
    public string CTR307 = null;
    /// <summary>
    /// This is the outer pair for organisation names held directly on the class. The MN_C_RP group
    /// follows; an MN_P_RP group comes after the first address group, and the two holding-company
    /// groups declare their own OrganisationNameDetailsCollection pairs under longer prefixes.
    /// </summary>
    public bool OrganisationNameDetailsCollectionExists = false;
    public int OrganisationNameDetailsCollectionCount = 0;
    public bool OrganisationNameDetailsCollection_MN_C_RPExists = false;
    public int OrganisationNameDetailsCollection_MN_C_RPCount = 0;
    public int OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = 0;
    public int OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = 0;
    public string CTR228 = null;
    public string CTR285 = null;
    public string CTR9 = null;
    public string CTR10 = null;
    public string CTR11 = null;
    /// <summary>
    /// One outer pair covers three address groups: POS_C_RP, POS_P_RP and BUS_C_RP, with the
    /// MN_P_RP name group between the first two. Each carries a bool? and eleven strings after its
    /// index fields, and the class never clears those values when a group's Exists flag returns to
    /// false.
    /// </summary>
    public bool AddressDetailsCollectionExists = false;
    public int AddressDetailsCollectionCount = 0;
    public bool AddressDetailsCollection_POS_C_RPExists = false;
    public int AddressDetailsCollection_POS_C_RPCount = 0;
    public int AddressDetailsCollection_POS_C_RPOccurrenceIndex = 0;
    public int AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = 0;
    /// <summary>
    /// The default here is null, not false. CTR22.GetValueOrDefault() returns false for an unset
    /// value, which merges the two cases; keep the nullable form wherever "not given" must stay
    /// visible.
    /// </summary>
    public bool? CTR22 = null;
    public string CTR267 = null;
    public string CTR268 = null;
    public string CTR15 = null;
    public string CTR16 = null;
    public string CTR17 = null;
    public string CTR18 = null;
    public string CTR19 = null;
    /// <summary>
    /// The numbers in CTR names do not follow declaration order; here CTR21 comes before CTR20.
    /// Searching by number does not find neighbouring fields.
    /// </summary>
    public string CTR21 = null;
    public string CTR20 = null;
    public string CTR264 = null;
    public string CTR23 = null;
    public bool OrganisationNameDetailsCollection_MN_P_RPExists = false;
    public int OrganisationNameDetailsCollection_MN_P_RPCount = 0;
    public int OrganisationNameDetailsCollection_MN_P_RPOccurrenceIndex = 0;
    public int OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex = 0;
    public string CTR229 = null;
    public string CTR286 = null;
    public string CTR12 = null;
    public bool AddressDetailsCollection_POS_P_RPExists = false;
    public int AddressDetailsCollection_POS_P_RPCount = 0;
    public int AddressDetailsCollection_POS_P_RPOccurrenceIndex = 0;
    public int AddressDetailsCollection_POS_P_RPLastOccurrenceIndex = 0;
    /// <summary>
    /// This is the POS_P_RP counterpart of CTR22, and the same three-state rules apply. An unset
    /// CTR31 does not inherit CTR22's value, because each group's values are separate fields.
    /// </summary>
    public bool? CTR31 = null;
    public string CTR273 = null;
    public string CTR270 = null;
    public string CTR24 = null;
    public string CTR25 = null;
    public string CTR26 = null;
    public string CTR27 = null;
    public string CTR28 = null;
    public string CTR30 = null;
    public string CTR29 = null;
    public string CTR265 = null;
    public string CTR32 = null;
    public bool AddressDetailsCollection_BUS_C_RPExists = false;
    public int AddressDetailsCollection_BUS_C_RPCount = 0;
    public int AddressDetailsCollection_BUS_C_RPOccurrenceIndex = 0;
    public int AddressDetailsCollection_BUS_C_RPLastOccurrenceIndex = 0;
    public bool? CTR40 = null;
    public string CTR269 = null;
    public string CTR283 = null;
    public string CTR33 = null;
    public string CTR34 = null;
    public string CTR35 = null;
    public string CTR36 = null;
    public string CTR37 = null;
    public string CTR39 = null;
    public string CTR38 = null;
    public string CTR266 = null;
    public string CTR41 = null;
    public bool? CTR42 = null;
    /// <summary>
    /// Unlike the address and name groups, this collection has only an Exists flag and a Count,
    /// with no occurrence index fields. Its five string values follow directly.
    /// </summary>
    public bool FinancialInstitutionAccountCollectionExists = false;
    public int FinancialInstitutionAccountCollectionCount = 0;
    public string CTR293 = null;
    public string CTR294 = null;
    public string CTR295 = null;
    public string CTR296 = null;
    public string CTR297 = null;
    /// <summary>
    /// Three levels of flags sit here: the holding-company collection, its own organisation-name
    /// collection and the MN_C_RP group under that. Each level starts at false and 0 and is set
    /// separately, so code reading the innermost values should check every level it depends on.
    /// </summary>
    public bool UltimateHoldingCompanyCollectionExists = false;
    public int UltimateHoldingCompanyCollectionCount = 0;
    public bool UltimateHoldingCompany_OrganisationNameDetailsCollectionExists = false;
    public int UltimateHoldingCompany_OrganisationNameDetailsCollectionCount = 0;
    public bool UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPExists = false;
    public int UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPCount = 0;
    public int UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = 0;
    public int UltimateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = 0;
    public string CTR271 = null;
    public string CTR287 = null;
    public string CTR43 = null;
    public string CTR44 = null;
    public string CTR45 = null;
    /// <summary>
    /// This uses the same three-level layout as the ultimate holding company group above, but with
    /// distinct fields and no shared sub-object. Copying values from one group to the other has to
    /// be done field by field.
    /// </summary>
    public bool ImmediateHoldingCompanyCollectionExists = false;
    public int ImmediateHoldingCompanyCollectionCount = 0;
    public bool ImmediateHoldingCompany_OrganisationNameDetailsCollectionExists = false;
    public int ImmediateHoldingCompany_OrganisationNameDetailsCollectionCount = 0;
    public bool ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPExists = false;
    public int ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPCount = 0;
    public int ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = 0;
    public int ImmediateHoldingCompany_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = 0;
    public string CTR272 = null;
    public string CTR288 = null;
    public string CTR46 = null;
    public string CTR47 = null;
    public string CTR48 = null;
    public string CTR49 = null;
    /// <summary>
    /// decimal keeps trailing-zero scale: 1.5m and 1.50m compare equal, but ToString gives "1.5"
    /// and "1.50". Text produced from these fields can therefore differ for equal amounts.
    /// </summary>
    public decimal? CTR50 = null;
    public string CTR51 = null;
    public string CTR52 = null;
    public string CTR53 = null;
    public string CTR54 = null;
    public bool? CTR363 = null;
    public bool? CTR375 = null;
    public bool? CTR370 = null;
    public bool? CTR378 = null;
    public int? CTR55 = null;
    public string CTR56 = null;
    public bool? CTR371 = null;
    public bool? CTR372 = null;
    /// <summary>
    /// Summing with the lifted + gives null if any operand is null. With CTR57 = 100m, CTR58 = 20m
    /// and CTR59 = null, CTR57 + CTR58 + CTR59 is null, while Enumerable.Sum over the same decimal?
    /// values skips the null and returns 120m.
    /// </summary>
    public decimal? CTR57 = null;
    public decimal? CTR58 = null;
    public decimal? CTR59 = null;
    public decimal? CTR60 = null;
    /// <summary>
    /// Like the financial institution account group, this collection has only an Exists flag and a
    /// Count, with no index fields. It is followed by one decimal?, CTR61, and one string, CTR379.
    /// </summary>
    public bool TrustDistributionIncomeCollectionExists = false;
    public int TrustDistributionIncomeCollectionCount = 0;
    public decimal? CTR61 = null;
    public string CTR379 = null;
    public decimal? CTR63 = null;
    public decimal? CTR64 = null;
    public decimal? CTR65 = null;
    public decimal? CTR66 = null;
    public decimal? CTR67 = null;
    public decimal? CTR68 = null;
    public bool? CTR69 = null;
    public decimal? CTR70 = null;
    public decimal? CTR71 = null;
    public decimal? CTR72 = null;
    public decimal? CTR73 = null;
    public decimal? CTR364 = null;
    public decimal? CTR75 = null;
    public decimal? CTR76 = null;
    public decimal? CTR79 = null;
    public decimal? CTR84 = null;
    public decimal? CTR85 = null;
    public decimal? CTR86 = null;
    public decimal? CTR87 = null;
    public decimal? CTR88 = null;
    public bool? CTR89 = null;
    public bool? CTR329 = null;
    /// <summary>
    /// This is the only collection-typed field, and it starts as null rather than an empty list.
    /// Calling Add or reading Count before a List&lt;string&gt; is assigned throws
    /// NullReferenceException. Null and an empty list are different states, and List&lt;T&gt;
    /// accepts null and duplicate strings.
    /// </summary>
    public List<string> CTR330Collection = null; 
    /// <summary>
    /// When CTR91 is null, both CTR91 &gt; 0m and CTR91 &lt;= 0m are false. A pair of range checks
    /// written with these operators can therefore both fail for an unset value.
    /// </summary>
    public decimal? CTR91 = null;
    public decimal? CTR92 = null;
    public decimal? CTR93 = null;
    public decimal? CTR94 = null;
    public decimal? CTR95 = null;
    public decimal? CTR96 = null;
    public decimal? CTR97 = null;
    public decimal? CTR98 = null;
    public decimal? CTR99 = null;
    public decimal? CTR100 = null;
    public decimal? CTR101 = null;
    public decimal? CTR102 = null;
    public decimal? CTR103 = null;
    public decimal? CTR104 = null;
    public decimal? CTR112 = null;
    public decimal? CTR113 = null;
    public decimal? CTR114 = null;
    public decimal? CTR115 = null;
    public decimal? CTR116 = null;
    public decimal? CTR117 = null;
    public decimal? CTR118 = null;
    public decimal? CTR120 = null;
    public string CTR244 = null;
    public decimal? CTR124 = null;
    public bool? CTR127 = null;
    public decimal? CTR134 = null;
    public decimal? CTR135 = null;
    public decimal? CTR137 = null;
    public decimal? CTR138 = null;
    public string CTR392 = null;
    /// <summary>
    /// With ==, two null decimal? values compare equal, so CTR393 == CTR395 is true when both are
    /// unset. Check HasValue first if an unset pair must not count as a match.
    /// </summary>
    public decimal? CTR393 = null;
    public decimal? CTR142 = null;
    public decimal? CTR145 = null;
    public string CTR146 = null;
    public decimal? CTR151 = null;
    public string CTR152 = null;
    public decimal? CTR153 = null;
    public decimal? CTR318 = null;
    public decimal? CTR154 = null;
    public decimal? CTR159 = null;
    public decimal? CTR147 = null;
    public decimal? CTR148 = null;
    public string CTR380 = null;
    public decimal? CTR381 = null;
    public decimal? CTR382 = null;
    public decimal? CTR383 = null;
    public decimal? CTR384 = null;
    public bool? CTR385 = null;
    public string CTR386 = null;
    public decimal? CTR387 = null;
    public decimal? CTR388 = null;
    public decimal? CTR389 = null;
    /// <summary>
    /// The lifted &amp; and | on bool? use three-valued logic. With CTR331 null, CTR331 &amp; false
    /// is false, CTR331 | true is true and CTR331 &amp; true is null. The short-circuit &amp;&amp;
    /// and || cannot be applied to bool? at all.
    /// </summary>
    public bool? CTR331 = null;
    public bool? CTR332 = null;
    public decimal? CTR333 = null;
    public decimal? CTR334 = null;
    public decimal? CTR335 = null;
    public decimal? CTR149 = null;
    public decimal? CTR150 = null;
    public decimal? CTR390 = null;
    public decimal? CTR391 = null;
    public decimal? CTR336 = null;
    public decimal? CTR337 = null;
    public decimal? CTR338 = null;
    public decimal? CTR246 = null;
    public decimal? CTR175 = null;
    public decimal? CTR405 = null;
    public decimal? CTR408 = null;
    public decimal? CTR410 = null;
    public decimal? CTR413 = null;
    public bool? CTR177 = null;
    public decimal? CTR346 = null;
    public decimal? CTR347 = null;
    /// <summary>
    /// These are five consecutive bool? values, all null by default, so any count of "yes" answers
    /// must choose how to treat null. With only CTR348 = true and the rest null, counting == true
    /// gives 1 and counting != false gives 5.
    /// </summary>
    public bool? CTR348 = null;
    public bool? CTR349 = null;
    public bool? CTR350 = null;
    public bool? CTR351 = null;
    public bool? CTR352 = null;
    public decimal? CTR178 = null;
    /// <summary>
    /// Math.Round on a decimal rounds halves to even by default, so Math.Round(2.5m) is 2 and
    /// Math.Round(3.5m) is 4. Whole-unit rounding of CTR182 or its neighbours needs
    /// MidpointRounding.AwayFromZero if halves must move away from zero.
    /// </summary>
    public decimal? CTR182 = null;
    public decimal? CTR183 = null;
    public decimal? CTR184 = null;
    public decimal? CTR185 = null;
    public decimal? CTR308 = null;
    public decimal? CTR309 = null;
    public decimal? CTR190 = null;
    public decimal? CTR201 = null;
    public decimal? CTR328 = null;
    public decimal? CTR300 = null;
    public decimal? CTR210 = null;
    public decimal? CTR354 = null;
    public bool? CTR319 = null;
    public bool? CTR193 = null;
    public bool? CTR194 = null;
    public bool? CTR195 = null;
    public bool? CTR196 = null;
    public bool? CTR198 = null;
    public decimal? CTR320 = null;
    public decimal? CTR321 = null;
    /// <summary>
    /// decimal holds 28 to 29 significant digits up to about 7.9 × 10^28. An addition past that
    /// throws OverflowException in checked and unchecked code alike, while a null operand makes the
    /// lifted operator return null without computing anything.
    /// </summary>
    public decimal? CTR199 = null;
    public decimal? CTR327 = null;
    public decimal? CTR322 = null;
    public decimal? CTR323 = null;
    public decimal? CTR324 = null;
    public decimal? CTR316 = null;
    public decimal? CTR325 = null;
    public decimal? CTR203 = null;
    public decimal? CTR204 = null;
    public decimal? CTR206 = null;
    /// <summary>
    /// This outer pair covers two groups, DFRW_RP and DNOABN_RP. Each group is followed by one
    /// string and one decimal? of its own: CTR241 with CTR207, and CTR242 with CTR208.
    /// </summary>
    public bool ItpaygWithholdingDetailsCollectionExists = false;
    public int ItpaygWithholdingDetailsCollectionCount = 0;
    public bool ItpaygWithholdingDetailsCollection_DFRW_RPExists = false;
    public int ItpaygWithholdingDetailsCollection_DFRW_RPCount = 0;
    public int ItpaygWithholdingDetailsCollection_DFRW_RPOccurrenceIndex = 0;
    public int ItpaygWithholdingDetailsCollection_DFRW_RPLastOccurrenceIndex = 0;
    public string CTR241 = null;
    public decimal? CTR207 = null;
    public bool ItpaygWithholdingDetailsCollection_DNOABN_RPExists = false;
    public int ItpaygWithholdingDetailsCollection_DNOABN_RPCount = 0;
    public int ItpaygWithholdingDetailsCollection_DNOABN_RPOccurrenceIndex = 0;
    public int ItpaygWithholdingDetailsCollection_DNOABN_RPLastOccurrenceIndex = 0;
    public string CTR242 = null;
    public decimal? CTR208 = null;
    public decimal? CTR209 = null;
    public decimal? CTR299 = null;
    public decimal? CTR367 = null;
    public decimal? CTR211 = null;
    public decimal? CTR317 = null;
    public decimal? CTR326 = null;
    public decimal? CTR205 = null;
    public decimal? CTR360 = null;
    /// <summary>
    /// This is the _RP counterpart of the TrueAndCorrect group under the declaration pair near the
    /// top. Its string, bool?, string, DateTime? and string values follow the same type order as
    /// the _INT group's CTR261, CTR237, CTR238, CTR234 and CTR281.
    /// </summary>
    public bool DeclarationCollection_TrueAndCorrect_RPExists = false;
    public int DeclarationCollection_TrueAndCorrect_RPCount = 0;
    public int DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex = 0;
    public int DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex = 0;
    public string CTR262 = null;
    public bool? CTR239 = null;
    public string CTR240 = null;
    public DateTime? CTR236 = null;
    public string CTR282 = null;
    public string CTR314 = null;
    public string CTR313 = null;
    /// <summary>
    /// This outer pair has a single LGL_DeclarationSignatory_RP group, whose eight string values
    /// follow its index fields.
    /// </summary>
    public bool PersonNameDetailsCollectionExists = false;
    public int PersonNameDetailsCollectionCount = 0;
    public bool PersonNameDetailsCollection_LGL_DeclarationSignatory_RPExists = false;
    public int PersonNameDetailsCollection_LGL_DeclarationSignatory_RPCount = 0;
    public int PersonNameDetailsCollection_LGL_DeclarationSignatory_RPOccurrenceIndex = 0;
    public int PersonNameDetailsCollection_LGL_DeclarationSignatory_RPLastOccurrenceIndex = 0;
    public string CTR280 = null;
    public string CTR279 = null;
    public string CTR284 = null;
    public string CTR218 = null;
    public string CTR220 = null;
    public string CTR219 = null;
    public string CTR221 = null;
    public string CTR222 = null;
    /// <summary>
    /// By name, this _03_RP group belongs to the telephone pair near the top, not to the
    /// person-name pair just above. Its position in the source has no effect on any value.
    /// </summary>
    public bool ElectronicContactTelephoneCollection_03_RPExists = false;
    public int ElectronicContactTelephoneCollection_03_RPCount = 0;
    public int ElectronicContactTelephoneCollection_03_RPOccurrenceIndex = 0;
    public int ElectronicContactTelephoneCollection_03_RPLastOccurrenceIndex = 0;
    public string CTR275 = null;
    public string CTR230 = null;
    public string CTR223 = null;
    public string CTR224 = null;
    public decimal? CTR217 = null;
    public string CTR263 = null;
    /// <summary>
    /// This context group replaces the start and end dates with a single RPInstantInstantDate, so
    /// code that handles contexts generically must accept a group with one date instead of two. One
    /// decimal?, CTR176, follows it.
    /// </summary>
    public string RPInstantId = null;
    public bool RPInstantExists = false;
    public int RPInstantCount = 0;
    public int RPInstantOccurrenceIndex = 0;
    public int RPInstantLastOccurrenceIndex = 0;
    public string RPInstantIdentifier = null;
    public string RPInstantIdentifierScheme = null;
    public string RPInstantIdentifierTFN = null;
    public DateTime? RPInstantInstantDate = null;
    public decimal? CTR176 = null;
    /// <summary>
    /// RPJAUS and the next group, RPJFOREIGN, each repeat the RP layout with their own ten fields.
    /// Their Exists and Count are not tied to RPExists or RPCount, so nothing here stops them being
    /// marked present while the RP group is not.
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
    /// <summary>
    /// Three decimal? values follow each of these two groups: CTR77, CTR80 and CTR365 here, and
    /// CTR78, CTR81 and CTR366 after RPJFOREIGN. A sum across the pair, such as CTR77 + CTR78, is
    /// null unless both are set.
    /// </summary>
    public decimal? CTR77 = null;
    public decimal? CTR80 = null;
    public decimal? CTR365 = null;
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
    public decimal? CTR78 = null;
    public decimal? CTR81 = null;
    public decimal? CTR366 = null;
    /// <summary>
    /// This starts a run of year-offset groups (Y0, Y0Minus1, Y0Minus2, YPrevious, Y0Plus1, Y0SAP).
    /// The class does not compute one group's dates from another's, so each group's StartDate and
    /// EndDate must be written separately.
    /// </summary>
    public string RPY0Id = null;
    public bool RPY0Exists = false;
    public int RPY0Count = 0;
    public int RPY0OccurrenceIndex = 0;
    public int RPY0LastOccurrenceIndex = 0;
    public string RPY0Identifier = null;
    public string RPY0IdentifierScheme = null;
    public string RPY0IdentifierTFN = null;
    public DateTime? RPY0StartDate = null;
    public DateTime? RPY0EndDate = null;
    public decimal? CTR111 = null;
    /// <summary>
    /// RPY0Minus1 is followed by the widest mix of values among the year groups: two strings, three
    /// decimals, a string and two decimals, CTR13 to CTR202 in declaration order.
    /// </summary>
    public string RPY0Minus1Id = null;
    public bool RPY0Minus1Exists = false;
    public int RPY0Minus1Count = 0;
    public int RPY0Minus1OccurrenceIndex = 0;
    public int RPY0Minus1LastOccurrenceIndex = 0;
    public string RPY0Minus1Identifier = null;
    public string RPY0Minus1IdentifierScheme = null;
    public string RPY0Minus1IdentifierTFN = null;
    public DateTime? RPY0Minus1StartDate = null;
    public DateTime? RPY0Minus1EndDate = null;
    public string CTR13 = null;
    public string CTR14 = null;
    public decimal? CTR404 = null;
    public decimal? CTR407 = null;
    public decimal? CTR409 = null;
    public string CTR394 = null;
    public decimal? CTR395 = null;
    public decimal? CTR202 = null;
    /// <summary>
    /// RPY0Minus2 carries two decimal? values, CTR403 and CTR406. Numerically close names such as
    /// CTR404 and CTR405 are declared in other groups, so numbering says nothing about placement.
    /// </summary>
    public string RPY0Minus2Id = null;
    public bool RPY0Minus2Exists = false;
    public int RPY0Minus2Count = 0;
    public int RPY0Minus2OccurrenceIndex = 0;
    public int RPY0Minus2LastOccurrenceIndex = 0;
    public string RPY0Minus2Identifier = null;
    public string RPY0Minus2IdentifierScheme = null;
    public string RPY0Minus2IdentifierTFN = null;
    public DateTime? RPY0Minus2StartDate = null;
    public DateTime? RPY0Minus2EndDate = null;
    public decimal? CTR403 = null;
    public decimal? CTR406 = null;
    public string RPYPreviousId = null;
    public bool RPYPreviousExists = false;
    public int RPYPreviousCount = 0;
    public int RPYPreviousOccurrenceIndex = 0;
    public int RPYPreviousLastOccurrenceIndex = 0;
    public string RPYPreviousIdentifier = null;
    public string RPYPreviousIdentifierScheme = null;
    public string RPYPreviousIdentifierTFN = null;
    public DateTime? RPYPreviousStartDate = null;
    public DateTime? RPYPreviousEndDate = null;
    public decimal? CTR353 = null;
    public string RPY0Plus1Id = null;
    public bool RPY0Plus1Exists = false;
    public int RPY0Plus1Count = 0;
    public int RPY0Plus1OccurrenceIndex = 0;
    public int RPY0Plus1LastOccurrenceIndex = 0;
    public string RPY0Plus1Identifier = null;
    public string RPY0Plus1IdentifierScheme = null;
    public string RPY0Plus1IdentifierTFN = null;
    public DateTime? RPY0Plus1StartDate = null;
    public DateTime? RPY0Plus1EndDate = null;
    public decimal? CTR302 = null;
    /// <summary>
    /// RPY0SAP is the only year group whose values end in a string and decimal pair, CTR411 and
    /// CTR412. Either can be set without the other.
    /// </summary>
    public string RPY0SAPId = null;
    public bool RPY0SAPExists = false;
    public int RPY0SAPCount = 0;
    public int RPY0SAPOccurrenceIndex = 0;
    public int RPY0SAPLastOccurrenceIndex = 0;
    public string RPY0SAPIdentifier = null;
    public string RPY0SAPIdentifierScheme = null;
    public string RPY0SAPIdentifierTFN = null;
    public DateTime? RPY0SAPStartDate = null;
    public DateTime? RPY0SAPEndDate = null;
    public string CTR411 = null;
    public decimal? CTR412 = null;
    /// <summary>
    /// RPCFCLC and RPCFCUC below have the same layout and carry one decimal? each, CTR156 and
    /// CTR158. Their identifier strings are separate, and nothing checks for the same identifier
    /// stored in both.
    /// </summary>
    public string RPCFCLCId = null;
    public bool RPCFCLCExists = false;
    public int RPCFCLCCount = 0;
    public int RPCFCLCOccurrenceIndex = 0;
    public int RPCFCLCLastOccurrenceIndex = 0;
    public string RPCFCLCIdentifier = null;
    public string RPCFCLCIdentifierScheme = null;
    public string RPCFCLCIdentifierTFN = null;
    public DateTime? RPCFCLCStartDate = null;
    public DateTime? RPCFCLCEndDate = null;
    public decimal? CTR156 = null;
    public string RPCFCUCId = null;
    public bool RPCFCUCExists = false;
    public int RPCFCUCCount = 0;
    public int RPCFCUCOccurrenceIndex = 0;
    public int RPCFCUCLastOccurrenceIndex = 0;
    public string RPCFCUCIdentifier = null;
    public string RPCFCUCIdentifierScheme = null;
    public string RPCFCUCIdentifierTFN = null;
    public DateTime? RPCFCUCStartDate = null;
    public DateTime? RPCFCUCEndDate = null;
    public decimal? CTR158 = null;
    /// <summary>
    /// Five decimal? values follow this group: CTR255, CTR256, CTR310, CTR311 and CTR290. Like all
    /// the CTR values they start null, so a total over them needs ?? 0m on each term or it becomes
    /// null.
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
    public decimal? CTR255 = null;
    public decimal? CTR256 = null;
    public decimal? CTR310 = null;
    public decimal? CTR311 = null;
    public decimal? CTR290 = null;
    public string RPCMPLYId = null;
    public bool RPCMPLYExists = false;
    public int RPCMPLYCount = 0;
    public int RPCMPLYOccurrenceIndex = 0;
    public int RPCMPLYLastOccurrenceIndex = 0;
    public string RPCMPLYIdentifier = null;
    public string RPCMPLYIdentifierScheme = null;
    public string RPCMPLYIdentifierTFN = null;
    public DateTime? RPCMPLYStartDate = null;
    public DateTime? RPCMPLYEndDate = null;
    public decimal? CTR179 = null;
    public decimal? CTR180 = null;
    public string RPORDId = null;
    public bool RPORDExists = false;
    public int RPORDCount = 0;
    public int RPORDOccurrenceIndex = 0;
    public int RPORDLastOccurrenceIndex = 0;
    public string RPORDIdentifier = null;
    public string RPORDIdentifierScheme = null;
    public string RPORDIdentifierTFN = null;
    public DateTime? RPORDStartDate = null;
    public DateTime? RPORDEndDate = null;
    public decimal? CTR181 = null;
    /// <summary>
    /// RPClosing and RPOpening carry start and end dates, while the RPClosingInstant and
    /// RPOpeningInstant groups after them carry a single instant date. The two kinds share a name
    /// stem but no fields.
    /// </summary>
    public string RPClosingId = null;
    public bool RPClosingExists = false;
    public int RPClosingCount = 0;
    public int RPClosingOccurrenceIndex = 0;
    public int RPClosingLastOccurrenceIndex = 0;
    public string RPClosingIdentifier = null;
    public string RPClosingIdentifierScheme = null;
    public string RPClosingIdentifierTFN = null;
    public DateTime? RPClosingStartDate = null;
    public DateTime? RPClosingEndDate = null;
    public decimal? CTR139 = null;
    public string RPOpeningId = null;
    public bool RPOpeningExists = false;
    public int RPOpeningCount = 0;
    public int RPOpeningOccurrenceIndex = 0;
    public int RPOpeningLastOccurrenceIndex = 0;
    public string RPOpeningIdentifier = null;
    public string RPOpeningIdentifierScheme = null;
    public string RPOpeningIdentifierTFN = null;
    public DateTime? RPOpeningStartDate = null;
    public DateTime? RPOpeningEndDate = null;
    public decimal? CTR396 = null;
    public string RPClosingInstantId = null;
    public bool RPClosingInstantExists = false;
    public int RPClosingInstantCount = 0;
    public int RPClosingInstantOccurrenceIndex = 0;
    public int RPClosingInstantLastOccurrenceIndex = 0;
    public string RPClosingInstantIdentifier = null;
    public string RPClosingInstantIdentifierScheme = null;
    public string RPClosingInstantIdentifierTFN = null;
    public DateTime? RPClosingInstantInstantDate = null;
    /// <summary>
    /// A difference such as CTR121 - CTR123 is null if either is unset; with 500m and 320m it is
    /// 180m. Between CTR121 and CTR133, only CTR126 is a string, so it cannot enter that
    /// arithmetic.
    /// </summary>
    public decimal? CTR121 = null;
    public decimal? CTR125 = null;
    public string CTR126 = null;
    public decimal? CTR128 = null;
    public decimal? CTR129 = null;
    public decimal? CTR130 = null;
    public decimal? CTR131 = null;
    public decimal? CTR132 = null;
    public decimal? CTR133 = null;
    public string RPOpeningInstantId = null;
    public bool RPOpeningInstantExists = false;
    public int RPOpeningInstantCount = 0;
    public int RPOpeningInstantOccurrenceIndex = 0;
    public int RPOpeningInstantLastOccurrenceIndex = 0;
    public string RPOpeningInstantIdentifier = null;
    public string RPOpeningInstantIdentifierScheme = null;
    public string RPOpeningInstantIdentifierTFN = null;
    public DateTime? RPOpeningInstantInstantDate = null;
    public decimal? CTR123 = null;
    /// <summary>
    /// RPLowCost and RPGeneralPool each hold one decimal?, CTR168 and CTR169. Their Exists flags
    /// are separate, so both, one or neither can be marked present.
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
    public decimal? CTR168 = null;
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
    public decimal? CTR169 = null;
    /// <summary>
    /// RPPreRules, RPInterimRules and RPProspectiveRules are three groups with the same layout,
    /// holding CTR339, CTR340 and CTR341 in that order. No field records which of them applies.
    /// </summary>
    public string RPPreRulesId = null;
    public bool RPPreRulesExists = false;
    public int RPPreRulesCount = 0;
    public int RPPreRulesOccurrenceIndex = 0;
    public int RPPreRulesLastOccurrenceIndex = 0;
    public string RPPreRulesIdentifier = null;
    public string RPPreRulesIdentifierScheme = null;
    public string RPPreRulesIdentifierTFN = null;
    public DateTime? RPPreRulesStartDate = null;
    public DateTime? RPPreRulesEndDate = null;
    public decimal? CTR339 = null;
    public string RPInterimRulesId = null;
    public bool RPInterimRulesExists = false;
    public int RPInterimRulesCount = 0;
    public int RPInterimRulesOccurrenceIndex = 0;
    public int RPInterimRulesLastOccurrenceIndex = 0;
    public string RPInterimRulesIdentifier = null;
    public string RPInterimRulesIdentifierScheme = null;
    public string RPInterimRulesIdentifierTFN = null;
    public DateTime? RPInterimRulesStartDate = null;
    public DateTime? RPInterimRulesEndDate = null;
    public decimal? CTR340 = null;
    public string RPProspectiveRulesId = null;
    public bool RPProspectiveRulesExists = false;
    public int RPProspectiveRulesCount = 0;
    public int RPProspectiveRulesOccurrenceIndex = 0;
    public int RPProspectiveRulesLastOccurrenceIndex = 0;
    public string RPProspectiveRulesIdentifier = null;
    public string RPProspectiveRulesIdentifierScheme = null;
    public string RPProspectiveRulesIdentifierTFN = null;
    public DateTime? RPProspectiveRulesStartDate = null;
    public DateTime? RPProspectiveRulesEndDate = null;
    public decimal? CTR341 = null;
    /// <summary>
    /// RPInvestor and RPLimitedPartners are followed by YPrevious variants of each. The value
    /// numbers run CTR368, CTR369, CTR374, CTR373, so the last two are declared in reverse numeric
    /// order.
    /// </summary>
    public string RPInvestorId = null;
    public bool RPInvestorExists = false;
    public int RPInvestorCount = 0;
    public int RPInvestorOccurrenceIndex = 0;
    public int RPInvestorLastOccurrenceIndex = 0;
    public string RPInvestorIdentifier = null;
    public string RPInvestorIdentifierScheme = null;
    public string RPInvestorIdentifierTFN = null;
    public DateTime? RPInvestorStartDate = null;
    public DateTime? RPInvestorEndDate = null;
    public decimal? CTR368 = null;
    public string RPLimitedPartnersId = null;
    public bool RPLimitedPartnersExists = false;
    public int RPLimitedPartnersCount = 0;
    public int RPLimitedPartnersOccurrenceIndex = 0;
    public int RPLimitedPartnersLastOccurrenceIndex = 0;
    public string RPLimitedPartnersIdentifier = null;
    public string RPLimitedPartnersIdentifierScheme = null;
    public string RPLimitedPartnersIdentifierTFN = null;
    public DateTime? RPLimitedPartnersStartDate = null;
    public DateTime? RPLimitedPartnersEndDate = null;
    public decimal? CTR369 = null;
    public string RPInvestorYPreviousId = null;
    public bool RPInvestorYPreviousExists = false;
    public int RPInvestorYPreviousCount = 0;
    public int RPInvestorYPreviousOccurrenceIndex = 0;
    public int RPInvestorYPreviousLastOccurrenceIndex = 0;
    public string RPInvestorYPreviousIdentifier = null;
    public string RPInvestorYPreviousIdentifierScheme = null;
    public string RPInvestorYPreviousIdentifierTFN = null;
    public DateTime? RPInvestorYPreviousStartDate = null;
    public DateTime? RPInvestorYPreviousEndDate = null;
    public decimal? CTR374 = null;
    public string RPLimitedPartnersYPreviousId = null;
    public bool RPLimitedPartnersYPreviousExists = false;
    public int RPLimitedPartnersYPreviousCount = 0;
    public int RPLimitedPartnersYPreviousOccurrenceIndex = 0;
    public int RPLimitedPartnersYPreviousLastOccurrenceIndex = 0;
    public string RPLimitedPartnersYPreviousIdentifier = null;
    public string RPLimitedPartnersYPreviousIdentifierScheme = null;
    public string RPLimitedPartnersYPreviousIdentifierTFN = null;
    public DateTime? RPLimitedPartnersYPreviousStartDate = null;
    public DateTime? RPLimitedPartnersYPreviousEndDate = null;
    public decimal? CTR373 = null;
    /// <summary>
    /// The last six context groups are each named for a span of year offsets and carry one decimal?
    /// apiece, CTR397 to CTR402. Unlike most CTR values, their numbers rise in the same order as
    /// the fields.
    /// </summary>
    public string RPY0Minus1toY0Minus2Id = null;
    public bool RPY0Minus1toY0Minus2Exists = false;
    public int RPY0Minus1toY0Minus2Count = 0;
    public int RPY0Minus1toY0Minus2OccurrenceIndex = 0;
    public int RPY0Minus1toY0Minus2LastOccurrenceIndex = 0;
    public string RPY0Minus1toY0Minus2Identifier = null;
    public string RPY0Minus1toY0Minus2IdentifierScheme = null;
    public string RPY0Minus1toY0Minus2IdentifierTFN = null;
    public DateTime? RPY0Minus1toY0Minus2StartDate = null;
    public DateTime? RPY0Minus1toY0Minus2EndDate = null;
    public decimal? CTR397 = null;
    public string RPY0toY0Minus2Id = null;
    public bool RPY0toY0Minus2Exists = false;
    public int RPY0toY0Minus2Count = 0;
    public int RPY0toY0Minus2OccurrenceIndex = 0;
    public int RPY0toY0Minus2LastOccurrenceIndex = 0;
    public string RPY0toY0Minus2Identifier = null;
    public string RPY0toY0Minus2IdentifierScheme = null;
    public string RPY0toY0Minus2IdentifierTFN = null;
    public DateTime? RPY0toY0Minus2StartDate = null;
    public DateTime? RPY0toY0Minus2EndDate = null;
    public decimal? CTR398 = null;
    public string RPY0toY0Minus1Id = null;
    public bool RPY0toY0Minus1Exists = false;
    public int RPY0toY0Minus1Count = 0;
    public int RPY0toY0Minus1OccurrenceIndex = 0;
    public int RPY0toY0Minus1LastOccurrenceIndex = 0;
    public string RPY0toY0Minus1Identifier = null;
    public string RPY0toY0Minus1IdentifierScheme = null;
    public string RPY0toY0Minus1IdentifierTFN = null;
    public DateTime? RPY0toY0Minus1StartDate = null;
    public DateTime? RPY0toY0Minus1EndDate = null;
    public decimal? CTR399 = null;
    public string RPY0Plus1toY0Minus2Id = null;
    public bool RPY0Plus1toY0Minus2Exists = false;
    public int RPY0Plus1toY0Minus2Count = 0;
    public int RPY0Plus1toY0Minus2OccurrenceIndex = 0;
    public int RPY0Plus1toY0Minus2LastOccurrenceIndex = 0;
    public string RPY0Plus1toY0Minus2Identifier = null;
    public string RPY0Plus1toY0Minus2IdentifierScheme = null;
    public string RPY0Plus1toY0Minus2IdentifierTFN = null;
    public DateTime? RPY0Plus1toY0Minus2StartDate = null;
    public DateTime? RPY0Plus1toY0Minus2EndDate = null;
    public decimal? CTR400 = null;
    public string RPY0Plus1toY0Minus1Id = null;
    public bool RPY0Plus1toY0Minus1Exists = false;
    public int RPY0Plus1toY0Minus1Count = 0;
    public int RPY0Plus1toY0Minus1OccurrenceIndex = 0;
    public int RPY0Plus1toY0Minus1LastOccurrenceIndex = 0;
    public string RPY0Plus1toY0Minus1Identifier = null;
    public string RPY0Plus1toY0Minus1IdentifierScheme = null;
    public string RPY0Plus1toY0Minus1IdentifierTFN = null;
    public DateTime? RPY0Plus1toY0Minus1StartDate = null;
    public DateTime? RPY0Plus1toY0Minus1EndDate = null;
    public decimal? CTR401 = null;
    public string RPY0Plus1toY0Id = null;
    public bool RPY0Plus1toY0Exists = false;
    public int RPY0Plus1toY0Count = 0;
    public int RPY0Plus1toY0OccurrenceIndex = 0;
    public int RPY0Plus1toY0LastOccurrenceIndex = 0;
    public string RPY0Plus1toY0Identifier = null;
    public string RPY0Plus1toY0IdentifierScheme = null;
    public string RPY0Plus1toY0IdentifierTFN = null;
    public DateTime? RPY0Plus1toY0StartDate = null;
    public DateTime? RPY0Plus1toY0EndDate = null;
    /// <summary>
    /// This is the last field. A field added after it also starts at its default, and because no
    /// method or constructor here lists the fields, nothing else in the class needs to change for
    /// it to exist.
    /// </summary>
    public decimal? CTR402 = null;
}
}
