/*
 * Holds one RDTIS 2020 report as flat fields grouped by context: the RP context, the RPCTAUS,
 * RPCTFOR and RPYPrevious contexts, and a list of GM contexts. Each group opens with the context's
 * Id, Exists, Count, occurrence indices, identifier and period dates, then lists the facts
 * reported in it. Nullable types let an absent fact (null) be told apart from a reported zero or
 * false. RDTIS2020ContextsExtension.GetContexts reads only the start date, end date and occurrence
 * index of each context.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Plain data holder for one schedule, filled by RDTIS2020Consumer: every member is a public field
	/// with no validation, so readers must treat any field as possibly unset.
	/// </summary>
	public class RDTIS2020
	{
		/// <summary>
		/// RP context fields; RPStartDate, RPEndDate and RPOccurrenceIndex are the first context
		/// GetContexts adds.
		/// </summary>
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
		/// Null when the fact was not reported, rather than false.
		/// </summary>
		public bool? RDTIS1;
		public string RDTIS2;
		public decimal? RDTIS3;
		public decimal? RDTIS24;
		public decimal? RDTIS25;
		public decimal? RDTIS26;
		public decimal? RDTIS27;
		public decimal? RDTIS28;
		public decimal? RDTIS29;
		public decimal? RDTIS30;
		public decimal? RDTIS31;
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
		public decimal? RDTIS45;
		public decimal? RDTIS46;
		public decimal? RDTIS53;
		public decimal? RDTIS54;
		public decimal? RDTIS47;
		public decimal? RDTIS48;
		public decimal? RDTIS58;
		public decimal? RDTIS59;
		public decimal? RDTIS55;
		public decimal? RDTIS56;
		public decimal? RDTIS57;
		/// <summary>
		/// One entry per GM context in the report, each with its own identity, period and facts.
		/// GetContexts adds these after all four single contexts.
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
			public string RDTIS60;
			public decimal? RDTIS42;
		}
		/// <summary>
		/// May be null; GetContexts tests for that before looping.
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
		/// The even-numbered facts RDTIS4 to RDTIS22 sit in the RPCTAUS context, and the
		/// odd-numbered RDTIS5 to RDTIS23 sit in the RPCTFOR context below.
		/// </summary>
		public decimal? RDTIS4;
		public decimal? RDTIS6;
		public decimal? RDTIS8;
		public decimal? RDTIS10;
		public decimal? RDTIS12;
		public decimal? RDTIS14;
		public decimal? RDTIS16;
		public decimal? RDTIS18;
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
		public decimal? RDTIS19;
		public decimal? RDTIS21;
		public decimal? RDTIS23;
		/// <summary>
		/// RPYPrevious carries a single fact, RDTIS51.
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
	}
}
