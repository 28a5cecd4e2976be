/*
 * Holds one set of CGLS2017 values as public fields with no methods, so code that can see an
 * instance reads and writes it directly and nothing checks what is stored. Fields come in blocks:
 * each block starts with the bookkeeping fields of one context and is followed by the value fields
 * tied to that context. The bookkeeping fields are an id, identifier, scheme, presence flag,
 * count, occurrence indexes and a period or instant date. Contexts that can repeat use the nested
 * TRFRContext and JEContext types held in two lists, while the other contexts are flattened into
 * prefixed fields on the outer class.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCGLS
{
  /// <summary>
  /// There is no constructor and no field initializer, so on a fresh instance every string and
  /// nullable field is null, every bool is false and every int is zero; readers must treat null as
  /// not supplied rather than as empty or zero.
  /// </summary>
  public class CGLS2017
  {
    // RP IdentifierValue
    // EntityDetailsAutogenContext
    public string RPId;
    /// <summary>
    /// The presence flag and the count are separate fields and nothing here links them: an instance
    /// with RPExists false and RPCount 3 can be built, so writers should set both together.
    /// </summary>
    public bool RPExists;
    public int RPCount;
    /// <summary>
    /// OccurrenceIndex and LastOccurrenceIndex are plain ints that default to 0, so a 0 alone
    /// cannot tell a first occurrence from a value never set; check RPExists or RPCount before
    /// relying on them.
    /// </summary>
    public int RPOccurrenceIndex;
    public int RPLastOccurrenceIndex;
    public string RPIdentifier;
    public string RPIdentifierScheme;
    /// <summary>
    /// RPIdentifierTFN is stored apart from RPIdentifier and RPIdentifierScheme, and the class
    /// derives none of them from the others, so each must be assigned on its own.
    /// </summary>
    public string RPIdentifierTFN;
    /// <summary>
    /// Both dates are nullable, so a period with only one end known can be stored; nothing here
    /// checks that RPStartDate falls on or before RPEndDate.
    /// </summary>
    public System.Nullable<System.DateTime> RPStartDate;
    public System.Nullable<System.DateTime> RPEndDate;

    // RP NonFraction
    // NonFractionAutogenContext
    public string CGLS1;

    // RP NonFraction
    // NonFractionAutogenContext
    public string CGLS3;

    // RP_MN NamedCollection
    // NamedCollectionAutogenContext
    public bool OrganisationNameDetailsCollectionExists;
    /// <summary>
    /// This collection-level flag and count sit beside the _MN_RP block below, which has its own
    /// flag, count and occurrence indexes.
    /// </summary>
    public int OrganisationNameDetailsCollectionCount;

    // RP_MN EntityDetailsAutogenContext
    public bool OrganisationNameDetailsCollection_MN_RPExists;
    /// <summary>
    /// Unlike the RP block, this block has no Id, Identifier, scheme or date fields, so it records
    /// only whether and how often the context occurs.
    /// </summary>
    public int OrganisationNameDetailsCollection_MN_RPCount;
    public int OrganisationNameDetailsCollection_MN_RPOccurrenceIndex;
    public int OrganisationNameDetailsCollection_MN_RPLastOccurrenceIndex;

    // RP_MN NonFraction
    // NonFractionAutogenContext
    public string CGLS100;

    // RP_MN NonFraction
    // NonFractionAutogenContext
    public string CGLS2;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<bool> CGLS35;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<bool> CGLS36;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS117;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS118;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS115;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS116;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS119;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS120;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS82;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS69;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS70;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS83;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS104;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS85;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS94;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS86;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS87;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS88;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS89;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS90;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS91;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS92;

    // RP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS93;

    /// <summary>
    /// No initializer, so this list is null on a new instance rather than empty; code that adds to
    /// it or loops over it must create or null-check it first. Each element carries its own context
    /// bookkeeping, which lets one instance hold any number of these contexts.
    /// </summary>
    public System.Collections.Generic.List<TRFRContext> TRFRContextCollection;

    /// <summary>
    /// Like TRFRContextCollection, this list is null until assigned, and each JEContext pairs one
    /// context's details with its two value fields.
    /// </summary>
    public System.Collections.Generic.List<JEContext> JEContextCollection;

    // RP_COT_P IdentifierValue
    // EntityDetailsAutogenContext
    public string RPCOTPId;
    /// <summary>
    /// The RP_COT_P, RP_COT_F and RP_COT_T blocks share one shape: the same ten bookkeeping fields
    /// followed by four nullable decimals. Keeping them parallel means a layout change to one block
    /// is normally mirrored in the other two.
    /// </summary>
    public bool RPCOTPExists;
    public int RPCOTPCount;
    public int RPCOTPOccurrenceIndex;
    public int RPCOTPLastOccurrenceIndex;
    public string RPCOTPIdentifier;
    public string RPCOTPIdentifierScheme;
    public string RPCOTPIdentifierTFN;
    public System.Nullable<System.DateTime> RPCOTPStartDate;
    public System.Nullable<System.DateTime> RPCOTPEndDate;

    // RP_COT_P NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS5;

    // RP_COT_P NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS8;

    // RP_COT_P NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS20;

    // RP_COT_P NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS23;

    // RP_COT_F IdentifierValue
    // EntityDetailsAutogenContext
    public string RPCOTFId;
    /// <summary>
    /// Same layout as the RP_COT_P block, with CGLS6, CGLS9, CGLS21 and CGLS24 as its values.
    /// </summary>
    public bool RPCOTFExists;
    public int RPCOTFCount;
    public int RPCOTFOccurrenceIndex;
    public int RPCOTFLastOccurrenceIndex;
    public string RPCOTFIdentifier;
    public string RPCOTFIdentifierScheme;
    public string RPCOTFIdentifierTFN;
    public System.Nullable<System.DateTime> RPCOTFStartDate;
    public System.Nullable<System.DateTime> RPCOTFEndDate;

    // RP_COT_F NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS6;

    // RP_COT_F NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS9;

    // RP_COT_F NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS21;

    // RP_COT_F NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS24;

    // RP_COT_T IdentifierValue
    // EntityDetailsAutogenContext
    public string RPCOTTId;
    /// <summary>
    /// Same layout again, with CGLS7, CGLS10, CGLS22 and CGLS25 as the values for this context.
    /// </summary>
    public bool RPCOTTExists;
    public int RPCOTTCount;
    public int RPCOTTOccurrenceIndex;
    public int RPCOTTLastOccurrenceIndex;
    public string RPCOTTIdentifier;
    public string RPCOTTIdentifierScheme;
    public string RPCOTTIdentifierTFN;
    public System.Nullable<System.DateTime> RPCOTTStartDate;
    public System.Nullable<System.DateTime> RPCOTTEndDate;

    // RP_COT_T NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS7;

    // RP_COT_T NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS10;

    // RP_COT_T NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS22;

    // RP_COT_T NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS25;

    // RP_GRP IdentifierValue
    // EntityDetailsAutogenContext
    public string RPGRPId;
    /// <summary>
    /// The RP_GRP, RP_TRFD and RP_TOT blocks repeat the ten bookkeeping fields with three decimals
    /// each, and each has a matching _INSTANT block further down.
    /// </summary>
    public bool RPGRPExists;
    public int RPGRPCount;
    public int RPGRPOccurrenceIndex;
    public int RPGRPLastOccurrenceIndex;
    public string RPGRPIdentifier;
    public string RPGRPIdentifierScheme;
    public string RPGRPIdentifierTFN;
    public System.Nullable<System.DateTime> RPGRPStartDate;
    public System.Nullable<System.DateTime> RPGRPEndDate;

    // RP_GRP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS105;

    // RP_GRP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS17;

    // RP_GRP NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS110;

    // RP_TRFD IdentifierValue
    // EntityDetailsAutogenContext
    public string RPTRFDId;
    /// <summary>
    /// Shaped like the RP_GRP block; its values are CGLS106, CGLS18 and CGLS111.
    /// </summary>
    public bool RPTRFDExists;
    public int RPTRFDCount;
    public int RPTRFDOccurrenceIndex;
    public int RPTRFDLastOccurrenceIndex;
    public string RPTRFDIdentifier;
    public string RPTRFDIdentifierScheme;
    public string RPTRFDIdentifierTFN;
    public System.Nullable<System.DateTime> RPTRFDStartDate;
    public System.Nullable<System.DateTime> RPTRFDEndDate;

    // RP_TRFD NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS106;

    // RP_TRFD NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS18;

    // RP_TRFD NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS111;

    // RP_TOT IdentifierValue
    // EntityDetailsAutogenContext
    public string RPTOTId;
    /// <summary>
    /// Shaped like the RP_GRP block; its values are CGLS107, CGLS19 and CGLS112.
    /// </summary>
    public bool RPTOTExists;
    public int RPTOTCount;
    public int RPTOTOccurrenceIndex;
    public int RPTOTLastOccurrenceIndex;
    public string RPTOTIdentifier;
    public string RPTOTIdentifierScheme;
    public string RPTOTIdentifierTFN;
    public System.Nullable<System.DateTime> RPTOTStartDate;
    public System.Nullable<System.DateTime> RPTOTEndDate;

    // RP_TOT NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS107;

    // RP_TOT NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS19;

    // RP_TOT NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS112;

    // RP_GRP_INSTANT IdentifierValue
    // InstantAutogenContext
    public string RPGRPInstantId;
    /// <summary>
    /// Instant blocks replace the start and end dates with a single InstantDate, so code copying
    /// between RP_GRP and RP_GRP_INSTANT cannot map the dates field for field.
    /// </summary>
    public bool RPGRPInstantExists;
    public int RPGRPInstantCount;
    public int RPGRPInstantOccurrenceIndex;
    public int RPGRPInstantLastOccurrenceIndex;
    public string RPGRPInstantIdentifier;
    public string RPGRPInstantIdentifierScheme;
    public string RPGRPInstantIdentifierTFN;
    /// <summary>
    /// Null means no instant date was stored, and this block has no start or end date to fall back
    /// on.
    /// </summary>
    public System.Nullable<System.DateTime> RPGRPInstantInstantDate;

    // RP_GRP_INSTANT NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS32;

    // RP_TRFD_INSTANT IdentifierValue
    // InstantAutogenContext
    public string RPTRFDInstantId;
    /// <summary>
    /// Same instant layout as RP_GRP_INSTANT, carrying the single value CGLS33.
    /// </summary>
    public bool RPTRFDInstantExists;
    public int RPTRFDInstantCount;
    public int RPTRFDInstantOccurrenceIndex;
    public int RPTRFDInstantLastOccurrenceIndex;
    public string RPTRFDInstantIdentifier;
    public string RPTRFDInstantIdentifierScheme;
    public string RPTRFDInstantIdentifierTFN;
    public System.Nullable<System.DateTime> RPTRFDInstantInstantDate;

    // RP_TRFD_INSTANT NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS33;

    // RP_TOT_INSTANT IdentifierValue
    // InstantAutogenContext
    public string RPTOTInstantId;
    /// <summary>
    /// Same instant layout again, carrying the single value CGLS34.
    /// </summary>
    public bool RPTOTInstantExists;
    public int RPTOTInstantCount;
    public int RPTOTInstantOccurrenceIndex;
    public int RPTOTInstantLastOccurrenceIndex;
    public string RPTOTInstantIdentifier;
    public string RPTOTInstantIdentifierScheme;
    public string RPTOTInstantIdentifierTFN;
    public System.Nullable<System.DateTime> RPTOTInstantInstantDate;

    // RP_TOT_INSTANT NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS34;

    // RP_Y0 IdentifierValue
    // EntityDetailsAutogenContext
    public string RPY0Id;
    /// <summary>
    /// The five year blocks, RP_Y0 through RP_Y0_MINUS_4P, each hold one decimal beside the usual
    /// ten fields. They are separate named fields rather than an array, so code that walks the
    /// years has to name each block explicitly.
    /// </summary>
    public bool RPY0Exists;
    public int RPY0Count;
    public int RPY0OccurrenceIndex;
    public int RPY0LastOccurrenceIndex;
    public string RPY0Identifier;
    public string RPY0IdentifierScheme;
    public string RPY0IdentifierTFN;
    public System.Nullable<System.DateTime> RPY0StartDate;
    public System.Nullable<System.DateTime> RPY0EndDate;

    // RP_Y0 NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS39;

    // RP_Y0_MINUS_1 IdentifierValue
    // EntityDetailsAutogenContext
    public string RPY0Minus1Id;
    /// <summary>
    /// Same layout as RP_Y0, with CGLS40 as its value.
    /// </summary>
    public bool RPY0Minus1Exists;
    public int RPY0Minus1Count;
    public int RPY0Minus1OccurrenceIndex;
    public int RPY0Minus1LastOccurrenceIndex;
    public string RPY0Minus1Identifier;
    public string RPY0Minus1IdentifierScheme;
    public string RPY0Minus1IdentifierTFN;
    public System.Nullable<System.DateTime> RPY0Minus1StartDate;
    public System.Nullable<System.DateTime> RPY0Minus1EndDate;

    // RP_Y0_MINUS_1 NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS40;

    // RP_Y0_MINUS_2 IdentifierValue
    // EntityDetailsAutogenContext
    public string RPY0Minus2Id;
    /// <summary>
    /// Same layout as RP_Y0, with CGLS41 as its value.
    /// </summary>
    public bool RPY0Minus2Exists;
    public int RPY0Minus2Count;
    public int RPY0Minus2OccurrenceIndex;
    public int RPY0Minus2LastOccurrenceIndex;
    public string RPY0Minus2Identifier;
    public string RPY0Minus2IdentifierScheme;
    public string RPY0Minus2IdentifierTFN;
    public System.Nullable<System.DateTime> RPY0Minus2StartDate;
    public System.Nullable<System.DateTime> RPY0Minus2EndDate;

    // RP_Y0_MINUS_2 NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS41;

    // RP_Y0_MINUS_3 IdentifierValue
    // EntityDetailsAutogenContext
    public string RPY0Minus3Id;
    /// <summary>
    /// Same layout as RP_Y0, with CGLS42 as its value.
    /// </summary>
    public bool RPY0Minus3Exists;
    public int RPY0Minus3Count;
    public int RPY0Minus3OccurrenceIndex;
    public int RPY0Minus3LastOccurrenceIndex;
    public string RPY0Minus3Identifier;
    public string RPY0Minus3IdentifierScheme;
    public string RPY0Minus3IdentifierTFN;
    public System.Nullable<System.DateTime> RPY0Minus3StartDate;
    public System.Nullable<System.DateTime> RPY0Minus3EndDate;

    // RP_Y0_MINUS_3 NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS42;

    // RP_Y0_MINUS_4P IdentifierValue
    // EntityDetailsAutogenContext
    public string RPY0Minus4PId;
    /// <summary>
    /// Last block of the year series, with CGLS43 as its value; it closes the set of flattened
    /// contexts on the outer class.
    /// </summary>
    public bool RPY0Minus4PExists;
    public int RPY0Minus4PCount;
    public int RPY0Minus4POccurrenceIndex;
    public int RPY0Minus4PLastOccurrenceIndex;
    public string RPY0Minus4PIdentifier;
    public string RPY0Minus4PIdentifierScheme;
    public string RPY0Minus4PIdentifierTFN;
    public System.Nullable<System.DateTime> RPY0Minus4PStartDate;
    public System.Nullable<System.DateTime> RPY0Minus4PEndDate;

    // RP_Y0_MINUS_4P NonFraction
    // NonFractionAutogenContext
    public System.Nullable<decimal> CGLS43;

    /// <summary>
    /// TRFRContext repeats the outer context bookkeeping without a name prefix, so each list
    /// element carries its own Id, flag, count, occurrence indexes and dates alongside its values.
    /// As in the outer class, the fields are public and nothing validates them.
    /// </summary>
    public class TRFRContext
    {
      public string Id;
      public bool Exists;
      public int Count;
      /// <summary>
      /// These indexes are stored in each element, and nothing here keeps them in step with the
      /// element's position in TRFRContextCollection.
      /// </summary>
      public int OccurrenceIndex;
      public int LastOccurrenceIndex;
      public string Identifier;
      public string IdentifierScheme;
      public string IdentifierTFN;
      public System.Nullable<System.DateTime> StartDate;
      public System.Nullable<System.DateTime> EndDate;

      /// <summary>
      /// CGLS14 and CGLS29 are the only string values in an element; the others are nullable
      /// decimals, where null is a separate state from 0m.
      /// </summary>
      public string CGLS14;

      /// <summary>
      /// CGLS108, CGLS108Numerator and CGLS108Denominator are three independent nullable decimals
      /// that nothing here derives from one another. For example, with numerator 1 and denominator
      /// 4 stored, CGLS108 still holds whatever was assigned to it, whether 0.25 or null.
      /// </summary>
      public System.Nullable<decimal> CGLS108;

      public System.Nullable<decimal> CGLS108Numerator;

      public System.Nullable<decimal> CGLS108Denominator;

      public System.Nullable<decimal> CGLS109;

      public string CGLS29;

      /// <summary>
      /// CGLS113 and its numerator and denominator follow the same three-field pattern as CGLS108,
      /// and none of the three is derived from the others.
      /// </summary>
      public System.Nullable<decimal> CGLS113;

      public System.Nullable<decimal> CGLS113Numerator;

      public System.Nullable<decimal> CGLS113Denominator;

      public System.Nullable<decimal> CGLS114;
    } // end of type TRFRContext

    /// <summary>
    /// JEContext has the same ten context fields as TRFRContext but only two values: the string
    /// CGLS37 and the decimal CGLS38.
    /// </summary>
    public class JEContext
    {
      public string Id;
      public bool Exists;
      public int Count;
      public int OccurrenceIndex;
      public int LastOccurrenceIndex;
      public string Identifier;
      public string IdentifierScheme;
      public string IdentifierTFN;
      public System.Nullable<System.DateTime> StartDate;
      public System.Nullable<System.DateTime> EndDate;

      public string CGLS37;

      /// <summary>
      /// Because this field is nullable, an element can record CGLS37 with no CGLS38 amount, and
      /// null here stays distinct from 0m.
      /// </summary>
      public System.Nullable<decimal> CGLS38;
    } // end of type JEContext
  } // end of class CGLS2017

} // end of namespace Pribeza.EN.IntegrationServices.CodeGenerationCGLS
