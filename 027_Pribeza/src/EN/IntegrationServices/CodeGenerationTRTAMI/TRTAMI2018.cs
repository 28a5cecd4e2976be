/*
 * Defines a data container made only of public fields, with no methods, so other code fills and
 * reads it directly. The fields come in groups: each group starts with an Id and bookkeeping
 * fields (Exists, Count, OccurrenceIndex, LastOccurrenceIndex, identifier fields and dates),
 * followed by the nullable values that belong to it. Repeating groups are nested classes with the
 * same bookkeeping plus a SequenceNumberDimensionValue, kept in lists that start empty. Nothing
 * here checks or derives a value, so keeping fields such as Exists and Count consistent is the job
 * of whoever sets them.
 */
using System;
using System.Collections.Generic;
using Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
using Pribeza.EN.IntegrationServices.CodeGenerationRS;
using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMIS;


namespace Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI
{
	/// <summary>
	/// The class has no constructor logic beyond its inline list initialisers, so a new instance
	/// holds only language defaults until a caller assigns fields.
	/// </summary>
	public class TRTAMI2018
	{
		/// <summary>
		/// This is the first bookkeeping group. RPExists and the int counters are not nullable, so
		/// on a new instance they read false and 0 rather than unset; a caller cannot tell "never
		/// filled" from "filled with zero" through these fields alone.
		/// </summary>
		public string RPId;
		public bool RPExists;
		public int RPCount;
		public int RPOccurrenceIndex;
		public int RPLastOccurrenceIndex;
		public string RPIdentifier;
		public string RPIdentifierScheme;
		public string RPIdentifierTFN;
		/// <summary>
		/// The dates are nullable, so null marks a missing date instead of DateTime.MinValue.
		/// </summary>
		public DateTime? RPStartDate;
		public DateTime? RPEndDate;
		/// <summary>
		/// The value fields use nullable types, so an absent fact stays null and is distinguishable
		/// from a real 0, false or empty value. For example, TRTAMI6 unset is null, while TRTAMI6 =
		/// false is an explicit answer.
		/// </summary>
		public DateTime? TRTAMI2;
		public DateTime? TRTAMI3;
		public String TRTAMI4;
		public int? TRTAMI1;
		public String TRTAMI5;
		public bool? TRTAMI6;
		public String TRTAMI7;
		public String TRTAMI8;
		public decimal? TRTAMI9;
		public String TRTAMI10;
		public decimal? TRTAMI35;
		public decimal? TRTAMI36;
		public decimal? TRTAMI39;
		public decimal? TRTAMI40;
		public String TRTAMI41;
		public String TRTAMI42;
		public String TRTAMI43;
		public String TRTAMI44;
		public String TRTAMI45;
		public decimal? TRTAMI46;
		public bool? TRTAMI47;
		public bool? TRTAMI48;
		public decimal? TRTAMI49;
		public decimal? TRTAMI50;
		public bool? TRTAMI137;
		public bool? TRTAMI138;
		public decimal? TRTAMI73;
		public bool? TRTAMI102;
		public decimal? TRTAMI103;
		public bool? TRTAMI104;
		public bool? TRTAMI32;
		public bool? TRTAMI112;
		public bool? TRTAMI63;
		public bool? TRTAMI64;
		public decimal? TRTAMI118;
		public decimal? TRTAMI71;
		public decimal? TRTAMI140;
		public decimal? TRTAMI121;
		public decimal? TRTAMI108;
		public decimal? TRTAMI111;
		public String TRTAMI113;
		public decimal? TRTAMI114;
		public bool? TRTAMI116;
		public bool? TRTAMI115;
		public String TRTAMI141;
		public bool? TRTAMI117;
		public decimal? TRTAMI142;
		public String TRTAMI33;
		public bool? TRTAMI34;
		public String TRTAMI101;
		public decimal? TRTAMI74;
		/// <summary>
		/// This group has the same bookkeeping shape as the RP group above, but it carries a single
		/// RPInstantInstantDate instead of a start and end date.
		/// </summary>
		public string RPInstantId;
		public bool RPInstantExists;
		public int RPInstantCount;
		public int RPInstantOccurrenceIndex;
		public int RPInstantLastOccurrenceIndex;
		public string RPInstantIdentifier;
		public string RPInstantIdentifierScheme;
		public string RPInstantIdentifierTFN;
		public DateTime? RPInstantInstantDate;
		public decimal? TRTAMI57;
		public decimal? TRTAMI58;
		public decimal? TRTAMI59;
		public decimal? TRTAMI60;
		/// <summary>
		/// The RPPOS, RPPOSPrev, RPPrev, RPTrustee and RPStapledEntity groups below repeat the same
		/// bookkeeping layout with their own prefix. A change to one group's shape does not carry
		/// over to the others.
		/// </summary>
		public string RPPOSId;
		public bool RPPOSExists;
		public int RPPOSCount;
		public int RPPOSOccurrenceIndex;
		public int RPPOSLastOccurrenceIndex;
		public string RPPOSIdentifier;
		public string RPPOSIdentifierScheme;
		public string RPPOSIdentifierTFN;
		public DateTime? RPPOSStartDate;
		public DateTime? RPPOSEndDate;
		public String TRTAMI12;
		public String TRTAMI13;
		public String TRTAMI14;
		public String TRTAMI15;
		public String TRTAMI16;
		public String TRTAMI17;
		public string RPPOSPrevId;
		public bool RPPOSPrevExists;
		public int RPPOSPrevCount;
		public int RPPOSPrevOccurrenceIndex;
		public int RPPOSPrevLastOccurrenceIndex;
		public string RPPOSPrevIdentifier;
		public string RPPOSPrevIdentifierScheme;
		public string RPPOSPrevIdentifierTFN;
		public DateTime? RPPOSPrevStartDate;
		public DateTime? RPPOSPrevEndDate;
		public String TRTAMI18;
		public String TRTAMI19;
		public String TRTAMI20;
		public String TRTAMI21;
		public String TRTAMI22;
		public String TRTAMI23;
		public string RPPrevId;
		public bool RPPrevExists;
		public int RPPrevCount;
		public int RPPrevOccurrenceIndex;
		public int RPPrevLastOccurrenceIndex;
		public string RPPrevIdentifier;
		public string RPPrevIdentifierScheme;
		public string RPPrevIdentifierTFN;
		public DateTime? RPPrevStartDate;
		public DateTime? RPPrevEndDate;
		public String TRTAMI11;
		public string RPTrusteeId;
		public bool RPTrusteeExists;
		public int RPTrusteeCount;
		public int RPTrusteeOccurrenceIndex;
		public int RPTrusteeLastOccurrenceIndex;
		public string RPTrusteeIdentifier;
		public string RPTrusteeIdentifierScheme;
		public string RPTrusteeIdentifierTFN;
		public DateTime? RPTrusteeStartDate;
		public DateTime? RPTrusteeEndDate;
		public String TRTAMI24;
		public String TRTAMI25;
		public String TRTAMI26;
		public String TRTAMI27;
		public String TRTAMI28;
		public String TRTAMI29;
		public String TRTAMI30;
		public String TRTAMI31;
		public string RPStapledEntityId;
		public bool RPStapledEntityExists;
		public int RPStapledEntityCount;
		public int RPStapledEntityOccurrenceIndex;
		public int RPStapledEntityLastOccurrenceIndex;
		public string RPStapledEntityIdentifier;
		public string RPStapledEntityIdentifierScheme;
		public string RPStapledEntityIdentifierTFN;
		public DateTime? RPStapledEntityStartDate;
		public DateTime? RPStapledEntityEndDate;
		/// <summary>
		/// This list is created empty with each instance, so callers can Add values without a null
		/// check unless they replace the field. Duplicates and null entries are not prevented here.
		/// </summary>
		public List<String> TRTAMI139Collection = new List<string>();

		#region Dimension (Context: RP_SoA_SeqNum, XBRLPrimary: TRTAMI75)
		/// <summary>
		/// Unlike the single-valued groups above, this context can occur many times, so its
		/// bookkeeping lives inside the nested class and each occurrence is one list element.
		/// </summary>
		public class RPSoASeqNumContext
		{
			public string Id;
			public bool Exists;
			public int Count;
			public int OccurrenceIndex;
			public int LastOccurrenceIndex;
			public string Identifier;
			public string IdentifierScheme;
			public string IdentifierTFN;
			public DateTime? StartDate;
			public DateTime? EndDate;
			/// <summary>
			/// SequenceNumberDimensionValue is kept as a string per occurrence. Nothing in this
			/// class enforces that these values are unique or ordered across
			/// RPSoASeqNumContextCollection.
			/// </summary>
			public string SequenceNumberDimensionValue;
			public String TRTAMI75;
			public String TRTAMI76;
			public String TRTAMI77;
			public String TRTAMI78;
			public String TRTAMI79;
			public DateTime? TRTAMI124;
			public String TRTAMI80;
			public String TRTAMI81;
			public decimal? TRTAMI82;
		}
		/// <summary>
		/// The collection starts empty, so a record with no occurrences of this context iterates
		/// zero times rather than failing on null.
		/// </summary>
		public List<RPSoASeqNumContext> RPSoASeqNumContextCollection = new List<RPSoASeqNumContext>();
		#endregion
		#region Dimension (Context: RP_SoA_SeqNum, XBRLPrimary: TRTAMI131)
		/// <summary>
		/// This class shares the bookkeeping and sequence-number layout of RPSoASeqNumContext but
		/// has its own value fields. Instances are kept in a separate list, so the two kinds of
		/// occurrence do not mix.
		/// </summary>
		public class RPSoASeqNumBUSContext
		{
			public string Id;
			public bool Exists;
			public int Count;
			public int OccurrenceIndex;
			public int LastOccurrenceIndex;
			public string Identifier;
			public string IdentifierScheme;
			public string IdentifierTFN;
			public DateTime? StartDate;
			public DateTime? EndDate;
			public string SequenceNumberDimensionValue;
			public String TRTAMI131;
			public String TRTAMI132;
			public String TRTAMI133;
			public String TRTAMI144;
			public String TRTAMI136;
		}
		public List<RPSoASeqNumBUSContext> RPSoASeqNumBUSContextCollection = new List<RPSoASeqNumBUSContext>();
		#endregion
		#region Dimension (Context: RP_SoA_SeqNum, XBRLPrimary: TRTAMI125)
		/// <summary>
		/// This is the same pattern again, with a third set of value fields and its own list. Code
		/// that walks the occurrences must read all three collections separately.
		/// </summary>
		public class RPSoASeqNumRESContext
		{
			public string Id;
			public bool Exists;
			public int Count;
			public int OccurrenceIndex;
			public int LastOccurrenceIndex;
			public string Identifier;
			public string IdentifierScheme;
			public string IdentifierTFN;
			public DateTime? StartDate;
			public DateTime? EndDate;
			public string SequenceNumberDimensionValue;
			public String TRTAMI125;
			public String TRTAMI126;
			public String TRTAMI127;
			public String TRTAMI143;
			public String TRTAMI130;
		}
		public List<RPSoASeqNumRESContext> RPSoASeqNumRESContextCollection = new List<RPSoASeqNumRESContext>();
		#endregion
		/// <summary>
		/// A single-valued group returns here after the repeating contexts, using the same
		/// bookkeeping fields as the RP group.
		/// </summary>
		public string RPTrueAndCorrectId;
		public bool RPTrueAndCorrectExists;
		public int RPTrueAndCorrectCount;
		public int RPTrueAndCorrectOccurrenceIndex;
		public int RPTrueAndCorrectLastOccurrenceIndex;
		public string RPTrueAndCorrectIdentifier;
		public string RPTrueAndCorrectIdentifierScheme;
		public string RPTrueAndCorrectIdentifierTFN;
		public DateTime? RPTrueAndCorrectStartDate;
		public DateTime? RPTrueAndCorrectEndDate;
		public String TRTAMI93;
		public String TRTAMI94;
		public String TRTAMI95;
		public String TRTAMI96;
		public String TRTAMI97;
		public DateTime? TRTAMI98;
		public bool? TRTAMI99;
		public String TRTAMI100;
		/// <summary>
		/// The INTTrueAndCorrect group keeps the common bookkeeping layout but stores
		/// INTTrueAndCorrectIdentifierABN where the other groups have an IdentifierTFN field.
		/// Generic code that reads "IdentifierTFN" by pattern will not find a match here.
		/// </summary>
		public string INTTrueAndCorrectId;
		public bool INTTrueAndCorrectExists;
		public int INTTrueAndCorrectCount;
		public int INTTrueAndCorrectOccurrenceIndex;
		public int INTTrueAndCorrectLastOccurrenceIndex;
		public string INTTrueAndCorrectIdentifier;
		public string INTTrueAndCorrectIdentifierScheme;
		public string INTTrueAndCorrectIdentifierABN;
		public DateTime? INTTrueAndCorrectStartDate;
		public DateTime? INTTrueAndCorrectEndDate;
		public String TRTAMI92;
		public String TRTAMI83;
		public String TRTAMI84;
		public String TRTAMI85;
		public String TRTAMI86;
		/// <summary>
		/// TRTAMI87 is nullable, so a missing date reads as null rather than a default DateTime.
		/// The same holds for TRTAMI88 as a bool?.
		/// </summary>
		public DateTime? TRTAMI87;
		public bool? TRTAMI88;
		public String TRTAMI89;
		public String TRTAMI90;
		public String TRTAMI91;
	}
}
