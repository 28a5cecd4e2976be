/*
 * Holds the values of one RDTIS2019 record as plain public fields, with no methods or logic, so
 * every value is read and written directly. The fields come in blocks, each opening with the same
 * ten context fields and then carrying its own RDTIS values. One block type, GMContext, can repeat
 * and is kept in a list. Every other block appears once as a flat set of prefixed fields.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS
{
	using System;
	using System.Collections.Generic;
	
	/// <summary>
	/// Nothing is set on construction, so each field starts at its language default. A bool is
	/// false, an int is 0, and a string, a nullable value or the list is null.
	/// </summary>
	public class RDTIS2019
	{
				
		#region Class Definition
		/// <summary>
		/// The ten context fields here (Id through EndDate) repeat under each prefix below. A new
		/// block should copy all ten so that every block keeps the same shape.
		/// </summary>
		public string RPTIER1Id;
		public bool RPTIER1Exists;
		public int RPTIER1Count;
		public int RPTIER1OccurrenceIndex;
		public int RPTIER1LastOccurrenceIndex;
		public string RPTIER1Identifier;
		public string RPTIER1IdentifierScheme;
		public string RPTIER1IdentifierTFN;
		public DateTime? RPTIER1StartDate;
		public DateTime? RPTIER1EndDate;
		/// <summary>
		/// Each TIER and NONTIER block carries two nullable decimals with consecutive numbers, from
		/// 63/64 up to 71/72. A null value stays distinct from a stored 0.
		/// </summary>
		public decimal? RDTIS63;
		public decimal? RDTIS64;
		public string RPTIER2Id;
		public bool RPTIER2Exists;
		public int RPTIER2Count;
		public int RPTIER2OccurrenceIndex;
		public int RPTIER2LastOccurrenceIndex;
		public string RPTIER2Identifier;
		public string RPTIER2IdentifierScheme;
		public string RPTIER2IdentifierTFN;
		public DateTime? RPTIER2StartDate;
		public DateTime? RPTIER2EndDate;
		public decimal? RDTIS65;
		public decimal? RDTIS66;
		public string RPTIER3Id;
		public bool RPTIER3Exists;
		public int RPTIER3Count;
		public int RPTIER3OccurrenceIndex;
		public int RPTIER3LastOccurrenceIndex;
		public string RPTIER3Identifier;
		public string RPTIER3IdentifierScheme;
		public string RPTIER3IdentifierTFN;
		public DateTime? RPTIER3StartDate;
		public DateTime? RPTIER3EndDate;
		public decimal? RDTIS67;
		public decimal? RDTIS68;
		public string RPTIER4Id;
		public bool RPTIER4Exists;
		public int RPTIER4Count;
		public int RPTIER4OccurrenceIndex;
		public int RPTIER4LastOccurrenceIndex;
		public string RPTIER4Identifier;
		public string RPTIER4IdentifierScheme;
		public string RPTIER4IdentifierTFN;
		public DateTime? RPTIER4StartDate;
		public DateTime? RPTIER4EndDate;
		public decimal? RDTIS69;
		public decimal? RDTIS70;
		public string RPNONTIERId;
		public bool RPNONTIERExists;
		public int RPNONTIERCount;
		public int RPNONTIEROccurrenceIndex;
		public int RPNONTIERLastOccurrenceIndex;
		public string RPNONTIERIdentifier;
		public string RPNONTIERIdentifierScheme;
		public string RPNONTIERIdentifierTFN;
		public DateTime? RPNONTIERStartDate;
		public DateTime? RPNONTIEREndDate;
		public decimal? RDTIS71;
		public decimal? RDTIS72;
		public string RPId;
		public bool RPExists;
		public int RPCount;
		public int RPOccurrenceIndex;
		public int RPLastOccurrenceIndex;
		public string RPIdentifier;
		public string RPIdentifierScheme;
		public string RPIdentifierTFN;
		public DateTime? RPStartDate;
		public DateTime? RPEndDate;
		/// <summary>
		/// This block holds most of the values. It mixes bool?, string and decimal? fields, and the
		/// numbers are not in order. A null bool? means no value was set, while false is an
		/// explicit answer.
		/// </summary>
		public bool? RDTIS1;
		public string RDTIS2;
		public decimal? RDTIS3;
		public decimal? RDTIS24;
		public decimal? RDTIS25;
		public decimal? RDTIS26;
		public decimal? RDTIS53;
		public decimal? RDTIS28;
		public decimal? RDTIS29;
		public decimal? RDTIS30;
		public decimal? RDTIS54;
		public decimal? RDTIS55;
		public decimal? RDTIS56;
		public decimal? RDTIS57;
		public decimal? RDTIS32;
		public decimal? RDTIS33;
		public decimal? RDTIS34;
		public decimal? RDTIS35;
		public bool? RDTIS36;
		public bool? RDTIS37;
		public decimal? RDTIS38;
		public decimal? RDTIS52;
		public decimal? RDTIS43;
		public decimal? RDTIS44;
		public decimal? RDTIS58;
		public decimal? RDTIS45;
		public decimal? RDTIS59;
		public decimal? RDTIS46;
		public decimal? RDTIS60;
		public decimal? RDTIS61;
		public decimal? RDTIS47;
		public decimal? RDTIS62;
		public decimal? RDTIS48;
		/// <summary>
		/// Each GMContext entry has the same context fields as the flat blocks, except that
		/// IdentifierID replaces IdentifierTFN. It also carries its own organisation-name Exists
		/// and Count flags and up to five RDTIS values.
		/// </summary>
		public class GMContext
		{
			public string Id;
			public bool Exists;
			public int Count;
			public int OccurrenceIndex;
			public int LastOccurrenceIndex;
			public string Identifier;
			public string IdentifierScheme;
			public string IdentifierID;
			public DateTime? StartDate;
			public DateTime? EndDate;
			public bool OrganisationNameDetailsCollectionExists;
			public int OrganisationNameDetailsCollectionCount;
			public string RDTIS39;
			public string RDTIS40;
			public string RDTIS41;
			public string RDTIS73;
			public decimal? RDTIS42;
		}
		/// <summary>
		/// The list is null until it is assigned, so it must be created before the first entry is
		/// added. Code that reads it must handle null as well as an empty list.
		/// </summary>
		public List<GMContext> GMContextCollection;
		public string RPCTAUSId;
		public bool RPCTAUSExists;
		public int RPCTAUSCount;
		public int RPCTAUSOccurrenceIndex;
		public int RPCTAUSLastOccurrenceIndex;
		public string RPCTAUSIdentifier;
		public string RPCTAUSIdentifierScheme;
		public string RPCTAUSIdentifierTFN;
		public DateTime? RPCTAUSStartDate;
		public DateTime? RPCTAUSEndDate;
		/// <summary>
		/// Each value here has a partner in the RPCTFOR block, one number higher, in the same order
		/// (4/5, 6/7 … 16/17, 20/21, 22/23). When a value is added to one block, its pair in the
		/// other block should be checked.
		/// </summary>
		public decimal? RDTIS4;
		public decimal? RDTIS6;
		public decimal? RDTIS8;
		public decimal? RDTIS10;
		public decimal? RDTIS12;
		public decimal? RDTIS14;
		public decimal? RDTIS16;
		public decimal? RDTIS20;
		public decimal? RDTIS22;
		public string RPCTFORId;
		public bool RPCTFORExists;
		public int RPCTFORCount;
		public int RPCTFOROccurrenceIndex;
		public int RPCTFORLastOccurrenceIndex;
		public string RPCTFORIdentifier;
		public string RPCTFORIdentifierScheme;
		public string RPCTFORIdentifierTFN;
		public DateTime? RPCTFORStartDate;
		public DateTime? RPCTFOREndDate;
		public decimal? RDTIS5;
		public decimal? RDTIS7;
		public decimal? RDTIS9;
		public decimal? RDTIS11;
		public decimal? RDTIS13;
		public decimal? RDTIS15;
		public decimal? RDTIS17;
		public decimal? RDTIS21;
		public decimal? RDTIS23;
		/// <summary>
		/// This block carries only one value, RDTIS51, after its ten context fields.
		/// </summary>
		public string RPYPreviousId;
		public bool RPYPreviousExists;
		public int RPYPreviousCount;
		public int RPYPreviousOccurrenceIndex;
		public int RPYPreviousLastOccurrenceIndex;
		public string RPYPreviousIdentifier;
		public string RPYPreviousIdentifierScheme;
		public string RPYPreviousIdentifierTFN;
		public DateTime? RPYPreviousStartDate;
		public DateTime? RPYPreviousEndDate;
		public decimal? RDTIS51;
		#endregion
	}
}
