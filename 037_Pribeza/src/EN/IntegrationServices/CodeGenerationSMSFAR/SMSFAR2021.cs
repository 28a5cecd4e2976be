/*
 * Holds the values of one filled-in form as a flat set of public fields, with no methods,
 * properties or checks of its own, so code that uses an instance reads and writes every field
 * directly. The fields come in repeated runs. Each context run opens with an Id, an Exists flag, a
 * Count, an OccurrenceIndex, a LastOccurrenceIndex, identifier strings and either a start/end date
 * pair or a single instant date, and the SMSFAR-numbered value fields declared after it follow
 * until the next run. Sub-runs repeat the Exists/Count/OccurrenceIndex/LastOccurrenceIndex quartet
 * without identifiers or dates. Repeating member data sits in a list of the nested
 * MemberInformation type. Every field starts at null, false or 0, so a fresh instance stands for a
 * form with nothing supplied.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// No constructor is declared, so C# supplies a public parameterless one, and the field
  /// initializers run on each new instance. The initializers assign the same null, false and 0 the
  /// fields would hold by default anyway. An instance is passed by reference, so two holders of one
  /// reference see each other's writes. No copy or clone method is declared here to take a
  /// snapshot.
  /// </summary>
  public class SMSFAR2021
  {
      /// <summary>
      /// RPId and RPIdentifier are separate strings and nothing here derives one from the other, so
      /// writing RPIdentifier leaves RPId null unless it is assigned too.
      /// </summary>
      public string RPId = null;
      /// <summary>
      /// RPExists and RPCount are independent and the class does not keep them in step. After one
      /// occurrence is recorded, a writer has to set both, for example true and 1. A fresh instance
      /// has false and 0.
      /// </summary>
      public Boolean RPExists = false;
      public int RPCount = 0;
      /// <summary>
      /// Both indexes start at 0, which is also an ordinary index value. A 0 here therefore cannot
      /// show whether an occurrence was ever seen; RPExists or RPCount has to answer that.
      /// </summary>
      public int RPOccurrenceIndex = 0;
      public int RPLastOccurrenceIndex = 0;
      /// <summary>
      /// The identifier, its scheme and the TFN-suffixed identifier are three separate slots with
      /// no format check. Every later RP-prefixed run repeats this pattern, while the INT run ends
      /// in ABN and the Auditor run in SAN.
      /// </summary>
      public string RPIdentifier = null;
      public string RPIdentifierScheme = null;
      public string RPIdentifierTFN = null;
      /// <summary>
      /// The dates are nullable, so "not supplied" is null rather than DateTime.MinValue. Reading
      /// .Value on a null one throws InvalidOperationException, so test HasValue first.
      /// </summary>
      public System.Nullable<System.DateTime> RPStartDate = null;
      public System.Nullable<System.DateTime> RPEndDate = null;
      /// <summary>
      /// The SMSFAR-numbered fields are not declared in numeric order (3, then 1, then 5 here).
      /// Find a field by its exact name rather than by counting through the declarations.
      /// </summary>
      public string SMSFAR3 = null;
      /// <summary>
      /// A nullable int, so null (absent) and a supplied 0 are different states that a reader can
      /// tell apart with HasValue.
      /// </summary>
      public System.Nullable<System.Int32> SMSFAR1 = null;
      public string SMSFAR5 = null;
      /// <summary>
      /// This is the outer pair for organisation-name details. The MN_C_RP quartet below has its
      /// own Exists, Count and indexes, and nothing links the two levels, so setting one level
      /// leaves the other at false and 0.
      /// </summary>
      public Boolean OrganisationNameDetailsCollectionExists = false;
      public int OrganisationNameDetailsCollectionCount = 0;
      public Boolean OrganisationNameDetailsCollection_MN_C_RPExists = false;
      public int OrganisationNameDetailsCollection_MN_C_RPCount = 0;
      public int OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = 0;
      public int OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = 0;
      /// <summary>
      /// These are plain strings, so null is their only "absent" marker. The class does not turn an
      /// empty string into null, so "" is kept as a distinct supplied value.
      /// </summary>
      public string SMSFAR234 = null;
      public string SMSFAR319 = null;
      public string SMSFAR4 = null;
      /// <summary>
      /// The address flags use the same two-level layout as the organisation-name flags above: an
      /// outer pair for the collection, then the POS_C_RP quartet for the one occurrence tied to
      /// the RP context.
      /// </summary>
      public Boolean AddressDetailsCollectionExists = false;
      public int AddressDetailsCollectionCount = 0;
      public Boolean AddressDetailsCollection_POS_C_RPExists = false;
      public int AddressDetailsCollection_POS_C_RPCount = 0;
      public int AddressDetailsCollection_POS_C_RPOccurrenceIndex = 0;
      public int AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = 0;
      /// <summary>
      /// A nullable bool has three states: null, true and false. Both SMSFAR281 == true and
      /// SMSFAR281 == false yield false when it is null, so null must be handled as its own case.
      /// </summary>
      public System.Nullable<System.Boolean> SMSFAR281 = null;
      /// <summary>
      /// This run of strings after the address flags has no length, format or required-value rule
      /// here; any of them may stay null while the others are set.
      /// </summary>
      public string SMSFAR237 = null;
      public string SMSFAR282 = null;
      public string SMSFAR6 = null;
      public string SMSFAR239 = null;
      public string SMSFAR241 = null;
      public string SMSFAR243 = null;
      public string SMSFAR7 = null;
      public string SMSFAR9 = null;
      public string SMSFAR8 = null;
      public string SMSFAR283 = null;
      public string SMSFAR245 = null;
      public System.Nullable<System.Boolean> SMSFAR186 = null;
      public string SMSFAR290 = null;
      /// <summary>
      /// A nullable decimal keeps decimal's 28–29 significant digits with no binary rounding. Null
      /// marks absence, so 0m is a real supplied amount.
      /// </summary>
      public System.Nullable<decimal> SMSFAR291 = null;
      public string SMSFAR289 = null;
      public System.Nullable<System.Boolean> SMSFAR360 = null;
      /// <summary>
      /// The Kind a writer gives this DateTime (Utc, Local or Unspecified) is stored unchanged. No
      /// time-zone conversion or date-only truncation happens in this class.
      /// </summary>
      public System.Nullable<System.DateTime> SMSFAR23 = null;
      public System.Nullable<System.Boolean> SMSFAR405 = null;
      public System.Nullable<System.Boolean> SMSFAR24 = null;
      public System.Nullable<System.Boolean> SMSFAR320 = null;
      public string SMSFAR369 = null;
      public System.Nullable<System.Boolean> SMSFAR406 = null;
      public System.Nullable<System.Boolean> SMSFAR25 = null;
      public string SMSFAR26 = null;
      public System.Nullable<System.Boolean> SMSFAR27 = null;
      public System.Nullable<System.Boolean> SMSFAR28 = null;
      public System.Nullable<System.DateTime> SMSFAR29 = null;
      public System.Nullable<System.Boolean> SMSFAR30 = null;
      public System.Nullable<System.Boolean> SMSFAR321 = null;
      public System.Nullable<decimal> SMSFAR301 = null;
      public string SMSFAR323 = null;
      public System.Nullable<System.Boolean> SMSFAR324 = null;
      public System.Nullable<System.Boolean> SMSFAR352 = null;
      public System.Nullable<System.Boolean> SMSFAR31 = null;
      public System.Nullable<System.Boolean> SMSFAR327 = null;
      /// <summary>
      /// This list starts as null, not empty, so a foreach over it before a list is assigned throws
      /// NullReferenceException. Null versus an empty list lets a reader tell "never set" from "set
      /// with no entries".
      /// </summary>
      public System.Collections.Generic.List<String> SMSFAR328Collection = null;
      /// <summary>
      /// In this long run of nullable decimals each field is independent, and the class computes no
      /// totals. With C# lifted arithmetic, a sum like SMSFAR33 + SMSFAR34 is null if either is
      /// null; for example, 100m + null gives null, not 100m.
      /// </summary>
      public System.Nullable<decimal> SMSFAR33 = null;
      public System.Nullable<decimal> SMSFAR34 = null;
      public System.Nullable<decimal> SMSFAR35 = null;
      public System.Nullable<decimal> SMSFAR36 = null;
      public System.Nullable<decimal> SMSFAR39 = null;
      public System.Nullable<decimal> SMSFAR40 = null;
      public System.Nullable<decimal> SMSFAR41 = null;
      public System.Nullable<decimal> SMSFAR42 = null;
      public System.Nullable<decimal> SMSFAR43 = null;
      public System.Nullable<decimal> SMSFAR44 = null;
      public System.Nullable<decimal> SMSFAR45 = null;
      public System.Nullable<decimal> SMSFAR46 = null;
      public System.Nullable<decimal> SMSFAR47 = null;
      /// <summary>
      /// SMSFAR48 is a string among decimals, so its value is text and is not parsed or
      /// range-checked here. SMSFAR54 just below is typed the same way.
      /// </summary>
      public string SMSFAR48 = null;
      public System.Nullable<decimal> SMSFAR53 = null;
      public string SMSFAR54 = null;
      public System.Nullable<decimal> SMSFAR55 = null;
      public System.Nullable<decimal> SMSFAR49 = null;
      public System.Nullable<decimal> SMSFAR50 = null;
      public System.Nullable<decimal> SMSFAR51 = null;
      public System.Nullable<decimal> SMSFAR52 = null;
      public System.Nullable<decimal> SMSFAR56 = null;
      public System.Nullable<decimal> SMSFAR57 = null;
      public System.Nullable<decimal> SMSFAR58 = null;
      /// <summary>
      /// The decimals continue in mixed numeric order (73, 338, 315, 316, 74 …). Adding or renaming
      /// one means finding it by exact name, since a gap or jump in the numbers says nothing about
      /// where it sits.
      /// </summary>
      public System.Nullable<decimal> SMSFAR73 = null;
      public System.Nullable<decimal> SMSFAR338 = null;
      public System.Nullable<decimal> SMSFAR315 = null;
      public System.Nullable<decimal> SMSFAR316 = null;
      public System.Nullable<decimal> SMSFAR74 = null;
      public System.Nullable<decimal> SMSFAR75 = null;
      public System.Nullable<decimal> SMSFAR76 = null;
      public System.Nullable<decimal> SMSFAR305 = null;
      public System.Nullable<decimal> SMSFAR304 = null;
      public System.Nullable<decimal> SMSFAR389 = null;
      public System.Nullable<decimal> SMSFAR390 = null;
      public System.Nullable<decimal> SMSFAR81 = null;
      public System.Nullable<decimal> SMSFAR225 = null;
      public System.Nullable<decimal> SMSFAR227 = null;
      public System.Nullable<decimal> SMSFAR370 = null;
      public System.Nullable<decimal> SMSFAR306 = null;
      public System.Nullable<decimal> SMSFAR307 = null;
      public System.Nullable<decimal> SMSFAR77 = null;
      public System.Nullable<decimal> SMSFAR78 = null;
      public System.Nullable<decimal> SMSFAR79 = null;
      public System.Nullable<decimal> SMSFAR80 = null;
      public System.Nullable<decimal> SMSFAR298 = null;
      public System.Nullable<decimal> SMSFAR226 = null;
      public System.Nullable<decimal> SMSFAR388 = null;
      public System.Nullable<decimal> SMSFAR308 = null;
      public System.Nullable<decimal> SMSFAR309 = null;
      public System.Nullable<decimal> SMSFAR82 = null;
      public System.Nullable<decimal> SMSFAR83 = null;
      public System.Nullable<decimal> SMSFAR361 = null;
      public System.Nullable<decimal> SMSFAR362 = null;
      public System.Nullable<decimal> SMSFAR84 = null;
      /// <summary>
      /// MemberInformationCollectionCount is a separate int from the list's own Count property.
      /// Adding to the list does not change it, so a list of 3 elements can sit beside a count of 0
      /// unless a writer updates both.
      /// </summary>
      public Boolean MemberInformationCollectionExists = false;
      public int MemberInformationCollectionCount = 0;
      /// <summary>
      /// The elements are the nested MemberInformation objects declared at the end of this class.
      /// The list starts null, so it must be created before Add is called, or the Add call throws
      /// NullReferenceException.
      /// </summary>
      public System.Collections.Generic.List<MemberInformation> MemberInformationCollection = null;
      public System.Nullable<System.Boolean> SMSFAR384 = null;
      public System.Nullable<System.Boolean> SMSFAR385 = null;
      public System.Nullable<decimal> SMSFAR399 = null;
      public System.Nullable<decimal> SMSFAR381 = null;
      public System.Nullable<decimal> SMSFAR382 = null;
      public System.Nullable<decimal> SMSFAR136 = null;
      /// <summary>
      /// SMSFAR162 and SMSFAR164 are nullable ints, each followed by a string (SMSFAR163,
      /// SMSFAR165). Each int and the string beside it are stored apart, and nothing here checks
      /// one against the other.
      /// </summary>
      public System.Nullable<System.Int32> SMSFAR162 = null;
      public string SMSFAR163 = null;
      public System.Nullable<System.Int32> SMSFAR164 = null;
      public string SMSFAR165 = null;
      public string SMSFAR355 = null;
      public System.Nullable<decimal> SMSFAR176 = null;
      /// <summary>
      /// This is the only collection-level declaration pair in the class. The RP quartet below and
      /// the INT quartet further down both have just these two outer fields above them.
      /// </summary>
      public Boolean DeclarationCollectionExists = false;
      public int DeclarationCollectionCount = 0;
      public Boolean DeclarationCollection_TrueAndCorrect_RPExists = false;
      public int DeclarationCollection_TrueAndCorrect_RPCount = 0;
      public int DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex = 0;
      public int DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex = 0;
      public string SMSFAR267 = null;
      /// <summary>
      /// SMSFAR268 is a nullable bool and SMSFAR192 a nullable date. Each can be left null while
      /// the string fields around it are filled; no field in this declaration run depends on
      /// another.
      /// </summary>
      public System.Nullable<System.Boolean> SMSFAR268 = null;
      public string SMSFAR191 = null;
      public System.Nullable<System.DateTime> SMSFAR192 = null;
      public string SMSFAR269 = null;
      /// <summary>
      /// This is the only outer pair for unstructured person names. The RP signatory quartet here
      /// and the INT signatory quartet later both sit under it.
      /// </summary>
      public Boolean Declaration_PersonUnstructuredNameCollectionExists = false;
      public int Declaration_PersonUnstructuredNameCollectionCount = 0;
      public Boolean Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPExists = false;
      public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount = 0;
      public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPOccurrenceIndex = 0;
      public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex = 0;
      public string SMSFAR277 = null;
      public string SMSFAR278 = null;
      /// <summary>
      /// Trustee-or-director data has its own outer pair, separate from the un-prefixed collection
      /// pairs. The person-name, telephone, e-mail and organisation-name sub-runs below each add
      /// their own outer pair and inner _RP quartet.
      /// </summary>
      public Boolean TrusteeOrDirectorCollectionExists = false;
      public int TrusteeOrDirectorCollectionCount = 0;
      /// <summary>
      /// Person-name sub-run: the outer pair and the LGL_Contact_C_RP quartet are set
      /// independently. The eight strings after them each stay null unless written.
      /// </summary>
      public Boolean TrusteeOrDirector_PersonNameDetailsCollectionExists = false;
      public int TrusteeOrDirector_PersonNameDetailsCollectionCount = 0;
      public Boolean TrusteeOrDirector_PersonNameDetailsCollection_LGL_Contact_C_RPExists = false;
      public int TrusteeOrDirector_PersonNameDetailsCollection_LGL_Contact_C_RPCount = 0;
      public int TrusteeOrDirector_PersonNameDetailsCollection_LGL_Contact_C_RPOccurrenceIndex = 0;
      public int TrusteeOrDirector_PersonNameDetailsCollection_LGL_Contact_C_RPLastOccurrenceIndex = 0;
      public string SMSFAR252 = null;
      public string SMSFAR256 = null;
      public string SMSFAR260 = null;
      public string SMSFAR166 = null;
      public string SMSFAR168 = null;
      public string SMSFAR167 = null;
      public string SMSFAR169 = null;
      public string SMSFAR170 = null;
      /// <summary>
      /// Telephone sub-run with an _03_RP quartet; the four strings that follow are plain text with
      /// no number-format check here.
      /// </summary>
      public Boolean TrusteeOrDirector_ElectronicContactTelephoneCollectionExists = false;
      public int TrusteeOrDirector_ElectronicContactTelephoneCollectionCount = 0;
      public Boolean TrusteeOrDirector_ElectronicContactTelephoneCollection_03_RPExists = false;
      public int TrusteeOrDirector_ElectronicContactTelephoneCollection_03_RPCount = 0;
      public int TrusteeOrDirector_ElectronicContactTelephoneCollection_03_RPOccurrenceIndex = 0;
      public int TrusteeOrDirector_ElectronicContactTelephoneCollection_03_RPLastOccurrenceIndex = 0;
      public string SMSFAR262 = null;
      public string SMSFAR265 = null;
      public string SMSFAR171 = null;
      public string SMSFAR172 = null;
      /// <summary>
      /// E-mail sub-run following the same outer-pair-plus-quartet layout. Two strings follow, and
      /// no address syntax is checked in this class.
      /// </summary>
      public Boolean TrusteeOrDirector_ElectronicContactElectronicMailCollectionExists = false;
      public int TrusteeOrDirector_ElectronicContactElectronicMailCollectionCount = 0;
      public Boolean TrusteeOrDirector_ElectronicContactElectronicMailCollection_03_RPExists = false;
      public int TrusteeOrDirector_ElectronicContactElectronicMailCollection_03_RPCount = 0;
      public int TrusteeOrDirector_ElectronicContactElectronicMailCollection_03_RPOccurrenceIndex = 0;
      public int TrusteeOrDirector_ElectronicContactElectronicMailCollection_03_RPLastOccurrenceIndex = 0;
      public string SMSFAR284 = null;
      public string SMSFAR173 = null;
      /// <summary>
      /// Organisation-name sub-run under trustee-or-director, separate from the top-level
      /// organisation-name pair. Setting this one does not mark the other as present, nor the
      /// reverse.
      /// </summary>
      public Boolean TrusteeOrDirector_OrganisationNameDetailsCollectionExists = false;
      public int TrusteeOrDirector_OrganisationNameDetailsCollectionCount = 0;
      public Boolean TrusteeOrDirector_OrganisationNameDetailsCollection_MN_C_RPExists = false;
      public int TrusteeOrDirector_OrganisationNameDetailsCollection_MN_C_RPCount = 0;
      public int TrusteeOrDirector_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = 0;
      public int TrusteeOrDirector_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = 0;
      public string SMSFAR236 = null;
      public string SMSFAR317 = null;
      public string SMSFAR174 = null;
      public string SMSFAR175 = null;
      /// <summary>
      /// RPInstant swaps the start/end pair for a single InstantDate. Its one value field,
      /// SMSFAR139, follows the context fields.
      /// </summary>
      public string RPInstantId = null;
      public Boolean RPInstantExists = false;
      public int RPInstantCount = 0;
      public int RPInstantOccurrenceIndex = 0;
      public int RPInstantLastOccurrenceIndex = 0;
      public string RPInstantIdentifier = null;
      public string RPInstantIdentifierScheme = null;
      public string RPInstantIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPInstantInstantDate = null;
      public System.Nullable<decimal> SMSFAR139 = null;
      /// <summary>
      /// INT follows the RP layout, but its identifier slot is IdentifierABN instead of
      /// IdentifierTFN. Its start and end dates are separate fields from RP's and are set
      /// independently.
      /// </summary>
      public string INTId = null;
      public Boolean INTExists = false;
      public int INTCount = 0;
      public int INTOccurrenceIndex = 0;
      public int INTLastOccurrenceIndex = 0;
      public string INTIdentifier = null;
      public string INTIdentifierScheme = null;
      public string INTIdentifierABN = null;
      public System.Nullable<System.DateTime> INTStartDate = null;
      public System.Nullable<System.DateTime> INTEndDate = null;
      public string SMSFAR185 = null;
      public string SMSFAR2 = null;
      /// <summary>
      /// The INT declaration quartet has no collection-level pair of its own, so
      /// DeclarationCollectionExists and DeclarationCollectionCount are the only outer flags over
      /// both the RP and INT declaration quartets.
      /// </summary>
      public Boolean DeclarationCollection_TrueAndCorrect_INTExists = false;
      public int DeclarationCollection_TrueAndCorrect_INTCount = 0;
      public int DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex = 0;
      public int DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex = 0;
      public string SMSFAR270 = null;
      public System.Nullable<System.Boolean> SMSFAR271 = null;
      public string SMSFAR193 = null;
      public System.Nullable<System.DateTime> SMSFAR194 = null;
      public string SMSFAR272 = null;
      /// <summary>
      /// This INT signatory quartet sits under Declaration_PersonUnstructuredNameCollectionExists
      /// and its Count, the same outer pair used for the RP signatory.
      /// </summary>
      public Boolean Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists = false;
      public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount = 0;
      public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex = 0;
      public int Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex = 0;
      public string SMSFAR279 = null;
      public string SMSFAR280 = null;
      /// <summary>
      /// This is the un-prefixed outer pair for person-name details. The INT quartet right below
      /// and the Auditor quartet later both sit under it, while the trustee-or-director names have
      /// their own.
      /// </summary>
      public Boolean PersonNameDetailsCollectionExists = false;
      public int PersonNameDetailsCollectionCount = 0;
      public Boolean PersonNameDetailsCollection_LGL_Contact_C_INTExists = false;
      public int PersonNameDetailsCollection_LGL_Contact_C_INTCount = 0;
      public int PersonNameDetailsCollection_LGL_Contact_C_INTOccurrenceIndex = 0;
      public int PersonNameDetailsCollection_LGL_Contact_C_INTLastOccurrenceIndex = 0;
      public string SMSFAR273 = null;
      public string SMSFAR274 = null;
      public string SMSFAR275 = null;
      public string SMSFAR177 = null;
      public string SMSFAR179 = null;
      public string SMSFAR178 = null;
      public string SMSFAR180 = null;
      public string SMSFAR181 = null;
      /// <summary>
      /// The INT organisation-name quartet has no outer pair beside it; the top-level
      /// OrganisationNameDetailsCollectionExists and Count are the only un-prefixed outer fields
      /// for both RP and INT.
      /// </summary>
      public Boolean OrganisationNameDetailsCollection_MN_C_INTExists = false;
      public int OrganisationNameDetailsCollection_MN_C_INTCount = 0;
      public int OrganisationNameDetailsCollection_MN_C_INTOccurrenceIndex = 0;
      public int OrganisationNameDetailsCollection_MN_C_INTLastOccurrenceIndex = 0;
      public string SMSFAR276 = null;
      public string SMSFAR318 = null;
      public string SMSFAR182 = null;
      /// <summary>
      /// This is the un-prefixed telephone outer pair. The Auditor telephone quartet later also has
      /// no pair of its own and sits under it.
      /// </summary>
      public Boolean ElectronicContactTelephoneCollectionExists = false;
      public int ElectronicContactTelephoneCollectionCount = 0;
      public Boolean ElectronicContactTelephoneCollection_03_INTExists = false;
      public int ElectronicContactTelephoneCollection_03_INTCount = 0;
      public int ElectronicContactTelephoneCollection_03_INTOccurrenceIndex = 0;
      public int ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex = 0;
      public string SMSFAR263 = null;
      public string SMSFAR266 = null;
      public string SMSFAR183 = null;
      public string SMSFAR184 = null;
      /// <summary>
      /// The Auditor run keeps the context layout with IdentifierSAN as its identifier slot. Its
      /// one value field after the dates, SMSFAR300, is a string.
      /// </summary>
      public string AuditorId = null;
      public Boolean AuditorExists = false;
      public int AuditorCount = 0;
      public int AuditorOccurrenceIndex = 0;
      public int AuditorLastOccurrenceIndex = 0;
      public string AuditorIdentifier = null;
      public string AuditorIdentifierScheme = null;
      public string AuditorIdentifierSAN = null;
      public System.Nullable<System.DateTime> AuditorStartDate = null;
      public System.Nullable<System.DateTime> AuditorEndDate = null;
      public string SMSFAR300 = null;
      /// <summary>
      /// The Auditor name quartet falls under the PersonNameDetailsCollection outer pair declared
      /// in the INT section. Writing only this quartet leaves that outer pair at false and 0.
      /// </summary>
      public Boolean PersonNameDetailsCollection_LGL_Contact_C_AuditorExists = false;
      public int PersonNameDetailsCollection_LGL_Contact_C_AuditorCount = 0;
      public int PersonNameDetailsCollection_LGL_Contact_C_AuditorOccurrenceIndex = 0;
      public int PersonNameDetailsCollection_LGL_Contact_C_AuditorLastOccurrenceIndex = 0;
      public string SMSFAR249 = null;
      public string SMSFAR253 = null;
      public string SMSFAR257 = null;
      public string SMSFAR10 = null;
      public string SMSFAR12 = null;
      public string SMSFAR11 = null;
      public string SMSFAR13 = null;
      public string SMSFAR14 = null;
      public Boolean ElectronicContactTelephoneCollection_03_AuditorExists = false;
      public int ElectronicContactTelephoneCollection_03_AuditorCount = 0;
      public int ElectronicContactTelephoneCollection_03_AuditorOccurrenceIndex = 0;
      public int ElectronicContactTelephoneCollection_03_AuditorLastOccurrenceIndex = 0;
      public string SMSFAR261 = null;
      public string SMSFAR264 = null;
      public string SMSFAR17 = null;
      public string SMSFAR18 = null;
      /// <summary>
      /// The Auditor address quartet sits under the top-level AddressDetailsCollection pair. The
      /// fields after it repeat the type pattern of the RP address run: one nullable bool, then
      /// strings.
      /// </summary>
      public Boolean AddressDetailsCollection_POS_C_AuditorExists = false;
      public int AddressDetailsCollection_POS_C_AuditorCount = 0;
      public int AddressDetailsCollection_POS_C_AuditorOccurrenceIndex = 0;
      public int AddressDetailsCollection_POS_C_AuditorLastOccurrenceIndex = 0;
      public System.Nullable<System.Boolean> SMSFAR286 = null;
      public string SMSFAR238 = null;
      public string SMSFAR285 = null;
      public string SMSFAR19 = null;
      public string SMSFAR240 = null;
      public string SMSFAR242 = null;
      public string SMSFAR244 = null;
      public string SMSFAR20 = null;
      public string SMSFAR22 = null;
      public string SMSFAR21 = null;
      public string SMSFAR287 = null;
      public string SMSFAR246 = null;
      /// <summary>
      /// RPJAUS has nine nullable decimals after its context fields. As elsewhere, they are stored
      /// independently, and no relation between them is enforced here.
      /// </summary>
      public string RPJAUSId = null;
      public Boolean RPJAUSExists = false;
      public int RPJAUSCount = 0;
      public int RPJAUSOccurrenceIndex = 0;
      public int RPJAUSLastOccurrenceIndex = 0;
      public string RPJAUSIdentifier = null;
      public string RPJAUSIdentifierScheme = null;
      public string RPJAUSIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPJAUSStartDate = null;
      public System.Nullable<System.DateTime> RPJAUSEndDate = null;
      public System.Nullable<decimal> SMSFAR117 = null;
      public System.Nullable<decimal> SMSFAR118 = null;
      public System.Nullable<decimal> SMSFAR124 = null;
      public System.Nullable<decimal> SMSFAR125 = null;
      public System.Nullable<decimal> SMSFAR407 = null;
      public System.Nullable<decimal> SMSFAR311 = null;
      public System.Nullable<decimal> SMSFAR127 = null;
      public System.Nullable<decimal> SMSFAR128 = null;
      public System.Nullable<decimal> SMSFAR312 = null;
      /// <summary>
      /// RPJFOREIGN has four nullable decimals after its context fields; its dates and identifiers
      /// are separate from the RP and RPJAUS ones.
      /// </summary>
      public string RPJFOREIGNId = null;
      public Boolean RPJFOREIGNExists = false;
      public int RPJFOREIGNCount = 0;
      public int RPJFOREIGNOccurrenceIndex = 0;
      public int RPJFOREIGNLastOccurrenceIndex = 0;
      public string RPJFOREIGNIdentifier = null;
      public string RPJFOREIGNIdentifierScheme = null;
      public string RPJFOREIGNIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPJFOREIGNStartDate = null;
      public System.Nullable<System.DateTime> RPJFOREIGNEndDate = null;
      public System.Nullable<decimal> SMSFAR37 = null;
      public System.Nullable<decimal> SMSFAR38 = null;
      public System.Nullable<decimal> SMSFAR132 = null;
      public System.Nullable<decimal> SMSFAR133 = null;
      /// <summary>
      /// RPClosing holds a nullable bool, SMSFAR350, between two decimals. A reader must allow for
      /// any mix of null and set values across the three.
      /// </summary>
      public string RPClosingId = null;
      public Boolean RPClosingExists = false;
      public int RPClosingCount = 0;
      public int RPClosingOccurrenceIndex = 0;
      public int RPClosingLastOccurrenceIndex = 0;
      public string RPClosingIdentifier = null;
      public string RPClosingIdentifierScheme = null;
      public string RPClosingIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPClosingStartDate = null;
      public System.Nullable<System.DateTime> RPClosingEndDate = null;
      public System.Nullable<decimal> SMSFAR85 = null;
      public System.Nullable<System.Boolean> SMSFAR350 = null;
      public System.Nullable<decimal> SMSFAR137 = null;
      /// <summary>
      /// RPClosingInstant uses a single InstantDate and carries three decimals.
      /// </summary>
      public string RPClosingInstantId = null;
      public Boolean RPClosingInstantExists = false;
      public int RPClosingInstantCount = 0;
      public int RPClosingInstantOccurrenceIndex = 0;
      public int RPClosingInstantLastOccurrenceIndex = 0;
      public string RPClosingInstantIdentifier = null;
      public string RPClosingInstantIdentifierScheme = null;
      public string RPClosingInstantIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPClosingInstantInstantDate = null;
      public System.Nullable<decimal> SMSFAR351 = null;
      public System.Nullable<decimal> SMSFAR383 = null;
      public System.Nullable<decimal> SMSFAR138 = null;
      /// <summary>
      /// RPTOFA carries only two decimals, SMSFAR228 and SMSFAR230.
      /// </summary>
      public string RPTOFAId = null;
      public Boolean RPTOFAExists = false;
      public int RPTOFACount = 0;
      public int RPTOFAOccurrenceIndex = 0;
      public int RPTOFALastOccurrenceIndex = 0;
      public string RPTOFAIdentifier = null;
      public string RPTOFAIdentifierScheme = null;
      public string RPTOFAIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPTOFAStartDate = null;
      public System.Nullable<System.DateTime> RPTOFAEndDate = null;
      public System.Nullable<decimal> SMSFAR228 = null;
      public System.Nullable<decimal> SMSFAR230 = null;
      /// <summary>
      /// RPDeductible holds mostly decimals, but SMSFAR71 is a string placed between SMSFAR70 and
      /// SMSFAR72, so that one value is text rather than a number.
      /// </summary>
      public string RPDeductibleId = null;
      public Boolean RPDeductibleExists = false;
      public int RPDeductibleCount = 0;
      public int RPDeductibleOccurrenceIndex = 0;
      public int RPDeductibleLastOccurrenceIndex = 0;
      public string RPDeductibleIdentifier = null;
      public string RPDeductibleIdentifierScheme = null;
      public string RPDeductibleIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPDeductibleStartDate = null;
      public System.Nullable<System.DateTime> RPDeductibleEndDate = null;
      public System.Nullable<decimal> SMSFAR62 = null;
      public System.Nullable<decimal> SMSFAR63 = null;
      public System.Nullable<decimal> SMSFAR64 = null;
      public System.Nullable<decimal> SMSFAR66 = null;
      public System.Nullable<decimal> SMSFAR67 = null;
      public System.Nullable<decimal> SMSFAR302 = null;
      public System.Nullable<decimal> SMSFAR69 = null;
      public System.Nullable<decimal> SMSFAR70 = null;
      public string SMSFAR71 = null;
      public System.Nullable<decimal> SMSFAR72 = null;
      /// <summary>
      /// RPNonDeductible ends with a string, SMSFAR337, after eight decimals. Its decimal fields
      /// are a separate set from the RPDeductible ones and are not cross-checked.
      /// </summary>
      public string RPNonDeductibleId = null;
      public Boolean RPNonDeductibleExists = false;
      public int RPNonDeductibleCount = 0;
      public int RPNonDeductibleOccurrenceIndex = 0;
      public int RPNonDeductibleLastOccurrenceIndex = 0;
      public string RPNonDeductibleIdentifier = null;
      public string RPNonDeductibleIdentifierScheme = null;
      public string RPNonDeductibleIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPNonDeductibleStartDate = null;
      public System.Nullable<System.DateTime> RPNonDeductibleEndDate = null;
      public System.Nullable<decimal> SMSFAR331 = null;
      public System.Nullable<decimal> SMSFAR332 = null;
      public System.Nullable<decimal> SMSFAR353 = null;
      public System.Nullable<decimal> SMSFAR333 = null;
      public System.Nullable<decimal> SMSFAR334 = null;
      public System.Nullable<decimal> SMSFAR349 = null;
      public System.Nullable<decimal> SMSFAR335 = null;
      public System.Nullable<decimal> SMSFAR336 = null;
      public string SMSFAR337 = null;
      /// <summary>
      /// RPClosingJAUSInstant is an instant run: one InstantDate, followed by six decimals.
      /// </summary>
      public string RPClosingJAUSInstantId = null;
      public Boolean RPClosingJAUSInstantExists = false;
      public int RPClosingJAUSInstantCount = 0;
      public int RPClosingJAUSInstantOccurrenceIndex = 0;
      public int RPClosingJAUSInstantLastOccurrenceIndex = 0;
      public string RPClosingJAUSInstantIdentifier = null;
      public string RPClosingJAUSInstantIdentifierScheme = null;
      public string RPClosingJAUSInstantIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPClosingJAUSInstantInstantDate = null;
      public System.Nullable<decimal> SMSFAR119 = null;
      public System.Nullable<decimal> SMSFAR120 = null;
      public System.Nullable<decimal> SMSFAR121 = null;
      public System.Nullable<decimal> SMSFAR122 = null;
      public System.Nullable<decimal> SMSFAR123 = null;
      public System.Nullable<decimal> SMSFAR130 = null;
      /// <summary>
      /// RPClosingJFOREIGNInstant is an instant run with three decimals.
      /// </summary>
      public string RPClosingJFOREIGNInstantId = null;
      public Boolean RPClosingJFOREIGNInstantExists = false;
      public int RPClosingJFOREIGNInstantCount = 0;
      public int RPClosingJFOREIGNInstantOccurrenceIndex = 0;
      public int RPClosingJFOREIGNInstantLastOccurrenceIndex = 0;
      public string RPClosingJFOREIGNInstantIdentifier = null;
      public string RPClosingJFOREIGNInstantIdentifierScheme = null;
      public string RPClosingJFOREIGNInstantIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPClosingJFOREIGNInstantInstantDate = null;
      public System.Nullable<decimal> SMSFAR131 = null;
      public System.Nullable<decimal> SMSFAR134 = null;
      public System.Nullable<decimal> SMSFAR135 = null;
      /// <summary>
      /// RPY0PlusClosingInstant is an instant run with a single decimal, SMSFAR380.
      /// </summary>
      public string RPY0PlusClosingInstantId = null;
      public Boolean RPY0PlusClosingInstantExists = false;
      public int RPY0PlusClosingInstantCount = 0;
      public int RPY0PlusClosingInstantOccurrenceIndex = 0;
      public int RPY0PlusClosingInstantLastOccurrenceIndex = 0;
      public string RPY0PlusClosingInstantIdentifier = null;
      public string RPY0PlusClosingInstantIdentifierScheme = null;
      public string RPY0PlusClosingInstantIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPY0PlusClosingInstantInstantDate = null;
      public System.Nullable<decimal> SMSFAR380 = null;
      /// <summary>
      /// Each of the four runs from here to RPNonDeductibleJFOREIGN carries the full context fields
      /// but just one decimal: SMSFAR60, 61, 329 and 330 in turn.
      /// </summary>
      public string RPDeductibleJAUSId = null;
      public Boolean RPDeductibleJAUSExists = false;
      public int RPDeductibleJAUSCount = 0;
      public int RPDeductibleJAUSOccurrenceIndex = 0;
      public int RPDeductibleJAUSLastOccurrenceIndex = 0;
      public string RPDeductibleJAUSIdentifier = null;
      public string RPDeductibleJAUSIdentifierScheme = null;
      public string RPDeductibleJAUSIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPDeductibleJAUSStartDate = null;
      public System.Nullable<System.DateTime> RPDeductibleJAUSEndDate = null;
      public System.Nullable<decimal> SMSFAR60 = null;
      public string RPDeductibleJFOREIGNId = null;
      public Boolean RPDeductibleJFOREIGNExists = false;
      public int RPDeductibleJFOREIGNCount = 0;
      public int RPDeductibleJFOREIGNOccurrenceIndex = 0;
      public int RPDeductibleJFOREIGNLastOccurrenceIndex = 0;
      public string RPDeductibleJFOREIGNIdentifier = null;
      public string RPDeductibleJFOREIGNIdentifierScheme = null;
      public string RPDeductibleJFOREIGNIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPDeductibleJFOREIGNStartDate = null;
      public System.Nullable<System.DateTime> RPDeductibleJFOREIGNEndDate = null;
      public System.Nullable<decimal> SMSFAR61 = null;
      public string RPNonDeductibleJAUSId = null;
      public Boolean RPNonDeductibleJAUSExists = false;
      public int RPNonDeductibleJAUSCount = 0;
      public int RPNonDeductibleJAUSOccurrenceIndex = 0;
      public int RPNonDeductibleJAUSLastOccurrenceIndex = 0;
      public string RPNonDeductibleJAUSIdentifier = null;
      public string RPNonDeductibleJAUSIdentifierScheme = null;
      public string RPNonDeductibleJAUSIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPNonDeductibleJAUSStartDate = null;
      public System.Nullable<System.DateTime> RPNonDeductibleJAUSEndDate = null;
      public System.Nullable<decimal> SMSFAR329 = null;
      public string RPNonDeductibleJFOREIGNId = null;
      public Boolean RPNonDeductibleJFOREIGNExists = false;
      public int RPNonDeductibleJFOREIGNCount = 0;
      public int RPNonDeductibleJFOREIGNOccurrenceIndex = 0;
      public int RPNonDeductibleJFOREIGNLastOccurrenceIndex = 0;
      public string RPNonDeductibleJFOREIGNIdentifier = null;
      public string RPNonDeductibleJFOREIGNIdentifierScheme = null;
      public string RPNonDeductibleJFOREIGNIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPNonDeductibleJFOREIGNStartDate = null;
      public System.Nullable<System.DateTime> RPNonDeductibleJFOREIGNEndDate = null;
      public System.Nullable<decimal> SMSFAR330 = null;
      /// <summary>
      /// Each of the six RPJAUS…/Overseas runs from here carries one decimal. Each has its own
      /// Exists, Count and indexes, so marking one present does not mark the others.
      /// </summary>
      public string RPJAUSAustNonResidentialRealPropertyId = null;
      public Boolean RPJAUSAustNonResidentialRealPropertyExists = false;
      public int RPJAUSAustNonResidentialRealPropertyCount = 0;
      public int RPJAUSAustNonResidentialRealPropertyOccurrenceIndex = 0;
      public int RPJAUSAustNonResidentialRealPropertyLastOccurrenceIndex = 0;
      public string RPJAUSAustNonResidentialRealPropertyIdentifier = null;
      public string RPJAUSAustNonResidentialRealPropertyIdentifierScheme = null;
      public string RPJAUSAustNonResidentialRealPropertyIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPJAUSAustNonResidentialRealPropertyStartDate = null;
      public System.Nullable<System.DateTime> RPJAUSAustNonResidentialRealPropertyEndDate = null;
      public System.Nullable<decimal> SMSFAR344 = null;
      public string RPJAUSAustralianSharesId = null;
      public Boolean RPJAUSAustralianSharesExists = false;
      public int RPJAUSAustralianSharesCount = 0;
      public int RPJAUSAustralianSharesOccurrenceIndex = 0;
      public int RPJAUSAustralianSharesLastOccurrenceIndex = 0;
      public string RPJAUSAustralianSharesIdentifier = null;
      public string RPJAUSAustralianSharesIdentifierScheme = null;
      public string RPJAUSAustralianSharesIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPJAUSAustralianSharesStartDate = null;
      public System.Nullable<System.DateTime> RPJAUSAustralianSharesEndDate = null;
      public System.Nullable<decimal> SMSFAR346 = null;
      public string RPJAUSAustResidentialRealPropertyId = null;
      public Boolean RPJAUSAustResidentialRealPropertyExists = false;
      public int RPJAUSAustResidentialRealPropertyCount = 0;
      public int RPJAUSAustResidentialRealPropertyOccurrenceIndex = 0;
      public int RPJAUSAustResidentialRealPropertyLastOccurrenceIndex = 0;
      public string RPJAUSAustResidentialRealPropertyIdentifier = null;
      public string RPJAUSAustResidentialRealPropertyIdentifierScheme = null;
      public string RPJAUSAustResidentialRealPropertyIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPJAUSAustResidentialRealPropertyStartDate = null;
      public System.Nullable<System.DateTime> RPJAUSAustResidentialRealPropertyEndDate = null;
      public System.Nullable<decimal> SMSFAR322 = null;
      public string RPJAUSOtherId = null;
      public Boolean RPJAUSOtherExists = false;
      public int RPJAUSOtherCount = 0;
      public int RPJAUSOtherOccurrenceIndex = 0;
      public int RPJAUSOtherLastOccurrenceIndex = 0;
      public string RPJAUSOtherIdentifier = null;
      public string RPJAUSOtherIdentifierScheme = null;
      public string RPJAUSOtherIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPJAUSOtherStartDate = null;
      public System.Nullable<System.DateTime> RPJAUSOtherEndDate = null;
      public System.Nullable<decimal> SMSFAR348 = null;
      public string RPJAUSOtherSharesId = null;
      public Boolean RPJAUSOtherSharesExists = false;
      public int RPJAUSOtherSharesCount = 0;
      public int RPJAUSOtherSharesOccurrenceIndex = 0;
      public int RPJAUSOtherSharesLastOccurrenceIndex = 0;
      public string RPJAUSOtherSharesIdentifier = null;
      public string RPJAUSOtherSharesIdentifierScheme = null;
      public string RPJAUSOtherSharesIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPJAUSOtherSharesStartDate = null;
      public System.Nullable<System.DateTime> RPJAUSOtherSharesEndDate = null;
      public System.Nullable<decimal> SMSFAR347 = null;
      public string RPJAUSOverseasRealPropertyId = null;
      public Boolean RPJAUSOverseasRealPropertyExists = false;
      public int RPJAUSOverseasRealPropertyCount = 0;
      public int RPJAUSOverseasRealPropertyOccurrenceIndex = 0;
      public int RPJAUSOverseasRealPropertyLastOccurrenceIndex = 0;
      public string RPJAUSOverseasRealPropertyIdentifier = null;
      public string RPJAUSOverseasRealPropertyIdentifierScheme = null;
      public string RPJAUSOverseasRealPropertyIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPJAUSOverseasRealPropertyStartDate = null;
      public System.Nullable<System.DateTime> RPJAUSOverseasRealPropertyEndDate = null;
      public System.Nullable<decimal> SMSFAR345 = null;
      /// <summary>
      /// RPIncomeTaxRefund has no decimal; the account flags and five strings after it come next.
      /// </summary>
      public string RPIncomeTaxRefundId = null;
      public Boolean RPIncomeTaxRefundExists = false;
      public int RPIncomeTaxRefundCount = 0;
      public int RPIncomeTaxRefundOccurrenceIndex = 0;
      public int RPIncomeTaxRefundLastOccurrenceIndex = 0;
      public string RPIncomeTaxRefundIdentifier = null;
      public string RPIncomeTaxRefundIdentifierScheme = null;
      public string RPIncomeTaxRefundIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPIncomeTaxRefundStartDate = null;
      public System.Nullable<System.DateTime> RPIncomeTaxRefundEndDate = null;
      /// <summary>
      /// This is the only un-prefixed financial-institution-account pair. The refund pair just
      /// below and the superannuation pair later are spelled with "Rp" rather than "RP", so a
      /// search on the "RP" prefix will not find them.
      /// </summary>
      public Boolean FinancialInstitutionAccountCollectionExists = false;
      public int FinancialInstitutionAccountCollectionCount = 0;
      public Boolean RpIncomeTaxRefundFinancialInstitutionAccountCollectionExists = false;
      public int RpIncomeTaxRefundFinancialInstitutionAccountCollectionCount = 0;
      /// <summary>
      /// These five strings after the refund account pair have no format or length checks here;
      /// each may be null on its own.
      /// </summary>
      public string SMSFAR293 = null;
      public string SMSFAR294 = null;
      public string SMSFAR295 = null;
      public string SMSFAR296 = null;
      public string SMSFAR297 = null;
      /// <summary>
      /// RPSuperannuation has its own Rp-spelled account pair and five strings, parallel to the
      /// refund block. No un-prefixed outer pair is declared alongside it.
      /// </summary>
      public string RPSuperannuationId = null;
      public Boolean RPSuperannuationExists = false;
      public int RPSuperannuationCount = 0;
      public int RPSuperannuationOccurrenceIndex = 0;
      public int RPSuperannuationLastOccurrenceIndex = 0;
      public string RPSuperannuationIdentifier = null;
      public string RPSuperannuationIdentifierScheme = null;
      public string RPSuperannuationIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPSuperannuationStartDate = null;
      public System.Nullable<System.DateTime> RPSuperannuationEndDate = null;
      public Boolean RpSuperannuationFinancialInstitutionAccountCollectionExists = false;
      public int RpSuperannuationFinancialInstitutionAccountCollectionCount = 0;
      public string SMSFAR364 = null;
      public string SMSFAR365 = null;
      public string SMSFAR366 = null;
      public string SMSFAR367 = null;
      public string SMSFAR368 = null;
      /// <summary>
      /// These four runs each carry one decimal, in this order: SMSFAR387, 386, 391, 392. The
      /// YPrevious runs have their own dates, separate from the runs without that suffix.
      /// </summary>
      public string RPLimitedPartnersId = null;
      public Boolean RPLimitedPartnersExists = false;
      public int RPLimitedPartnersCount = 0;
      public int RPLimitedPartnersOccurrenceIndex = 0;
      public int RPLimitedPartnersLastOccurrenceIndex = 0;
      public string RPLimitedPartnersIdentifier = null;
      public string RPLimitedPartnersIdentifierScheme = null;
      public string RPLimitedPartnersIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPLimitedPartnersStartDate = null;
      public System.Nullable<System.DateTime> RPLimitedPartnersEndDate = null;
      public System.Nullable<decimal> SMSFAR387 = null;
      public string RPInvestorId = null;
      public Boolean RPInvestorExists = false;
      public int RPInvestorCount = 0;
      public int RPInvestorOccurrenceIndex = 0;
      public int RPInvestorLastOccurrenceIndex = 0;
      public string RPInvestorIdentifier = null;
      public string RPInvestorIdentifierScheme = null;
      public string RPInvestorIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPInvestorStartDate = null;
      public System.Nullable<System.DateTime> RPInvestorEndDate = null;
      public System.Nullable<decimal> SMSFAR386 = null;
      public string RPLimitedPartnersYPreviousId = null;
      public Boolean RPLimitedPartnersYPreviousExists = false;
      public int RPLimitedPartnersYPreviousCount = 0;
      public int RPLimitedPartnersYPreviousOccurrenceIndex = 0;
      public int RPLimitedPartnersYPreviousLastOccurrenceIndex = 0;
      public string RPLimitedPartnersYPreviousIdentifier = null;
      public string RPLimitedPartnersYPreviousIdentifierScheme = null;
      public string RPLimitedPartnersYPreviousIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPLimitedPartnersYPreviousStartDate = null;
      public System.Nullable<System.DateTime> RPLimitedPartnersYPreviousEndDate = null;
      public System.Nullable<decimal> SMSFAR391 = null;
      public string RPInvestorYPreviousId = null;
      public Boolean RPInvestorYPreviousExists = false;
      public int RPInvestorYPreviousCount = 0;
      public int RPInvestorYPreviousOccurrenceIndex = 0;
      public int RPInvestorYPreviousLastOccurrenceIndex = 0;
      public string RPInvestorYPreviousIdentifier = null;
      public string RPInvestorYPreviousIdentifierScheme = null;
      public string RPInvestorYPreviousIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPInvestorYPreviousStartDate = null;
      public System.Nullable<System.DateTime> RPInvestorYPreviousEndDate = null;
      public System.Nullable<decimal> SMSFAR392 = null;
      /// <summary>
      /// The last four context runs (Accumulation, Retirement and their Closing forms) carry only
      /// context fields. No SMSFAR field follows any of them in this class.
      /// </summary>
      public string RPAccumulationId = null;
      public Boolean RPAccumulationExists = false;
      public int RPAccumulationCount = 0;
      public int RPAccumulationOccurrenceIndex = 0;
      public int RPAccumulationLastOccurrenceIndex = 0;
      public string RPAccumulationIdentifier = null;
      public string RPAccumulationIdentifierScheme = null;
      public string RPAccumulationIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPAccumulationStartDate = null;
      public System.Nullable<System.DateTime> RPAccumulationEndDate = null;
      public string RPRetirementId = null;
      public Boolean RPRetirementExists = false;
      public int RPRetirementCount = 0;
      public int RPRetirementOccurrenceIndex = 0;
      public int RPRetirementLastOccurrenceIndex = 0;
      public string RPRetirementIdentifier = null;
      public string RPRetirementIdentifierScheme = null;
      public string RPRetirementIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPRetirementStartDate = null;
      public System.Nullable<System.DateTime> RPRetirementEndDate = null;
      public string RPClosingAccumulationId = null;
      public Boolean RPClosingAccumulationExists = false;
      public int RPClosingAccumulationCount = 0;
      public int RPClosingAccumulationOccurrenceIndex = 0;
      public int RPClosingAccumulationLastOccurrenceIndex = 0;
      public string RPClosingAccumulationIdentifier = null;
      public string RPClosingAccumulationIdentifierScheme = null;
      public string RPClosingAccumulationIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPClosingAccumulationStartDate = null;
      public System.Nullable<System.DateTime> RPClosingAccumulationEndDate = null;
      public string RPClosingRetirementId = null;
      public Boolean RPClosingRetirementExists = false;
      public int RPClosingRetirementCount = 0;
      public int RPClosingRetirementOccurrenceIndex = 0;
      public int RPClosingRetirementLastOccurrenceIndex = 0;
      public string RPClosingRetirementIdentifier = null;
      public string RPClosingRetirementIdentifierScheme = null;
      public string RPClosingRetirementIdentifierTFN = null;
      public System.Nullable<System.DateTime> RPClosingRetirementStartDate = null;
      public System.Nullable<System.DateTime> RPClosingRetirementEndDate = null;

      #region [MemberInformation Class Definition]

      /// <summary>
      /// This public nested class holds no reference to an outer SMSFAR2021 instance, so it can be
      /// created alone as new SMSFAR2021.MemberInformation(). Like the outer class, it has only
      /// public fields and an implicit parameterless constructor.
      /// </summary>
      public class MemberInformation
      {
          /// <summary>
          /// The element's own OccurrenceIndex starts at 0 and is not tied to its position in
          /// MemberInformationCollection. Inserting or removing list items does not renumber it, so
          /// the third element still carries 0 unless a writer assigns 2.
          /// </summary>
          public int OccurrenceIndex = 0;
          public string SMSFAR195 = null;
          /// <summary>
          /// Each member keeps its own person-name outer pair and LGL_Identifier_C_RP quartet.
          /// Setting them on one element leaves every other element's copy unchanged.
          /// </summary>
          public Boolean MemberInformation_PersonNameDetailsCollectionExists = false;
          public int MemberInformation_PersonNameDetailsCollectionCount = 0;
          public Boolean MemberInformation_PersonNameDetailsCollection_LGL_Identifier_C_RPExists = false;
          public int MemberInformation_PersonNameDetailsCollection_LGL_Identifier_C_RPCount = 0;
          public int MemberInformation_PersonNameDetailsCollection_LGL_Identifier_C_RPOccurrenceIndex = 0;
          public int MemberInformation_PersonNameDetailsCollection_LGL_Identifier_C_RPLastOccurrenceIndex = 0;
          /// <summary>
          /// These nine strings after the name quartet are separate nullable slots. None is
          /// required by the class, and none is checked against another.
          /// </summary>
          public string SMSFAR251 = null;
          public string SMSFAR255 = null;
          public string SMSFAR259 = null;
          public string SMSFAR196 = null;
          public string SMSFAR198 = null;
          public string SMSFAR197 = null;
          public string SMSFAR199 = null;
          public string SMSFAR200 = null;
          public string SMSFAR201 = null;
          /// <summary>
          /// SMSFAR202 and SMSFAR95 are two independent nullable dates. No ordering between them,
          /// or against any other date, is checked here.
          /// </summary>
          public System.Nullable<System.DateTime> SMSFAR202 = null;
          public System.Nullable<System.DateTime> SMSFAR95 = null;
          public string SMSFAR354 = null;
          public System.Nullable<decimal> SMSFAR203 = null;
          /// <summary>
          /// SMSFAR204 is a string set between decimals, so it keeps whatever text is written and
          /// is not treated as an amount.
          /// </summary>
          public string SMSFAR204 = null;
          public System.Nullable<decimal> SMSFAR205 = null;
          public System.Nullable<decimal> SMSFAR206 = null;
          public System.Nullable<decimal> SMSFAR207 = null;
          public System.Nullable<decimal> SMSFAR208 = null;
          public System.Nullable<decimal> SMSFAR209 = null;
          public System.Nullable<decimal> SMSFAR210 = null;
          /// <summary>
          /// SMSFAR400 is a decimal followed by a nullable date, SMSFAR401. Each may be null while
          /// the other is set.
          /// </summary>
          public System.Nullable<decimal> SMSFAR400 = null;
          public System.Nullable<System.DateTime> SMSFAR401 = null;
          public System.Nullable<decimal> SMSFAR212 = null;
          public System.Nullable<decimal> SMSFAR213 = null;
          public System.Nullable<decimal> SMSFAR214 = null;
          public System.Nullable<decimal> SMSFAR215 = null;
          public System.Nullable<decimal> SMSFAR310 = null;
          public System.Nullable<decimal> SMSFAR216 = null;
          public System.Nullable<decimal> SMSFAR217 = null;
          public System.Nullable<decimal> SMSFAR218 = null;
          public System.Nullable<decimal> SMSFAR219 = null;
          public System.Nullable<decimal> SMSFAR220 = null;
          /// <summary>
          /// The decimals alternate with strings here: SMSFAR340 then the string SMSFAR341, and
          /// SMSFAR342 then the string SMSFAR343. Nothing in this class ties each decimal to the
          /// string after it.
          /// </summary>
          public System.Nullable<decimal> SMSFAR340 = null;
          public string SMSFAR341 = null;
          public System.Nullable<decimal> SMSFAR342 = null;
          public string SMSFAR343 = null;
          /// <summary>
          /// The member's last run of nullable decimals closes with SMSFAR402. With lifted
          /// arithmetic, any sum over these, for example 50m + null, is null rather than 50m.
          /// </summary>
          public System.Nullable<decimal> SMSFAR393 = null;
          public System.Nullable<decimal> SMSFAR394 = null;
          public System.Nullable<decimal> SMSFAR395 = null;
          public System.Nullable<decimal> SMSFAR396 = null;
          public System.Nullable<decimal> SMSFAR223 = null;
          public System.Nullable<decimal> SMSFAR397 = null;
          public System.Nullable<decimal> SMSFAR398 = null;
          public System.Nullable<decimal> SMSFAR402 = null;
      }

      #endregion [MemberInformation Class Definition]

  }
}
