/*
 * Holds one set of values as public fields, with no methods: a top-level group of identity, period
 * and WRE fields, plus five lists of nested records. Each nested record repeats the same identity
 * and period fields, then adds a string sequence dimension value and its own WRE fields. Code that
 * fills or reads an instance works on the fields directly, so nothing here keeps the flags, counts
 * and lists consistent with one another.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;  
namespace Pribeza.EN.IntegrationServices.CodeGenerationWRE
{
	public class WRE2017
	{
		//fields
		public string RPId;
		/// <summary>
		/// Exists and Count start at false and zero. The two occurrence index fields start at -1, a
		/// value outside any non-negative count or list position.
		/// </summary>
		public bool RPExists = false;
		public int RPCount = 0;
		public int RPOccurrenceIndex = -1;  
		public int RPLastOccurrenceIndex = -1;  
		public string RPIdentifier;
		public string RPIdentifierScheme;
		public string RPIdentifierTFN;
		/// <summary>
		/// The nullable DateTime and decimal fields stay null until assigned, which keeps an absent
		/// value distinct from DateTime.MinValue or zero.
		/// </summary>
		public DateTime? RPStartDate;
		public DateTime? RPEndDate;
		public DateTime? WRE56;
		public DateTime? WRE57;
		public string WRE58;
		public string WRE12;
		public string WRE24;
		public string WRE31;
		public string WRE38;
		public decimal? WRE46;
		public decimal? WRE47;
		public string WRE49;
		/// <summary>
		/// Each list starts empty rather than null, so a new instance can be enumerated or appended
		/// to at once. Because these are public fields, callers can still replace them, even with
		/// null.
		/// </summary>
		public List<RPCarSeqNumContext> RPCarSeqNumContextCollection = new List<RPCarSeqNumContext>();
		public List<RPTrvlSeqNumContext> RPTrvlSeqNumContextCollection = new List<RPTrvlSeqNumContext>();
		public List<RPClthngSeqNumContext> RPClthngSeqNumContextCollection = new List<RPClthngSeqNumContext>();
		public List<RPEduSeqNumContext> RPEduSeqNumContextCollection = new List<RPEduSeqNumContext>();
		public List<RPOTHWRSeqNumContext> RPOTHWRSeqNumContextCollection = new List<RPOTHWRSeqNumContext>();
		//classes
		public class RPCarSeqNumContext
		{
			/// <summary>
			/// Every nested record begins with the same ten fields as the top level, from Id
			/// through EndDate, with the same starting values.
			/// </summary>
			public string Id;
			public bool Exists = false;
			public int Count = 0;
			public int OccurrenceIndex = -1;  
			public int LastOccurrenceIndex = -1;  
			public string Identifier;
			public string IdentifierScheme;
			public string IdentifierTFN;
			public DateTime? StartDate;
			public DateTime? EndDate;
			public string CarSequenceDimensionValue;
			public string WRE60;
			public string WRE13;
			public string WRE15;
			public decimal? WRE16;
			public decimal? WRE17;
			public decimal? WRE18;
			public string WRE20;
			public string WRE21;
			public decimal? WRE22;
		}
		/// <summary>
		/// After its dimension value come five string WRE fields and one decimal, WRE29.
		/// </summary>
		public class RPTrvlSeqNumContext
		{
			public string Id;
			public bool Exists = false;
			public int Count = 0;
			public int OccurrenceIndex = -1;  
			public int LastOccurrenceIndex = -1;  
			public string Identifier;
			public string IdentifierScheme;
			public string IdentifierTFN;
			public DateTime? StartDate;
			public DateTime? EndDate;
			public string TravelSequenceDimensionValue;
			public string WRE61;
			public string WRE25;
			public string WRE26;
			public string WRE27;
			public string WRE28;
			public decimal? WRE29;
		}
		/// <summary>
		/// After its dimension value come five string WRE fields and one decimal, WRE36.
		/// </summary>
		public class RPClthngSeqNumContext
		{
			public string Id;
			public bool Exists = false;
			public int Count = 0;
			public int OccurrenceIndex = -1;  
			public int LastOccurrenceIndex = -1;  
			public string Identifier;
			public string IdentifierScheme;
			public string IdentifierTFN;
			public DateTime? StartDate;
			public DateTime? EndDate;
			public string ClothingSequenceDimensionValue;
			public string WRE62;
			public string WRE32;
			public string WRE33;
			public string WRE34;
			public string WRE35;
			public decimal? WRE36;
		}
		/// <summary>
		/// After its dimension value come seven string WRE fields and one decimal, WRE45.
		/// </summary>
		public class RPEduSeqNumContext
		{
			public string Id;
			public bool Exists = false;
			public int Count = 0;
			public int OccurrenceIndex = -1;  
			public int LastOccurrenceIndex = -1;  
			public string Identifier;
			public string IdentifierScheme;
			public string IdentifierTFN;
			public DateTime? StartDate;
			public DateTime? EndDate;
			public string EducationSequenceDimensionValue;
			public string WRE63;
			public string WRE39;
			public string WRE40;
			public string WRE41;
			public string WRE42;
			public string WRE43;
			public string WRE44;
			public decimal? WRE45;
		}
		/// <summary>
		/// After its dimension value come five string WRE fields and two decimals, WRE52 and WRE55.
		/// </summary>
		public class RPOTHWRSeqNumContext
		{
			public string Id;
			public bool Exists = false;
			public int Count = 0;
			public int OccurrenceIndex = -1;  
			public int LastOccurrenceIndex = -1;  
			public string Identifier;
			public string IdentifierScheme;
			public string IdentifierTFN;
			public DateTime? StartDate;
			public DateTime? EndDate;
			public string OtherWorkRelatedSequenceDimensionValue;
			public string WRE64;
			public string WRE50;
			public string WRE51;
			public decimal? WRE52;
			public string WRE53;
			public string WRE54;
			public decimal? WRE55;
		}
	}
}
