/*
 * Holds the values read from one reporting-party report: the party's context details, scalar
 * values, and two repeating groups. Each group carries an Exists flag, a Count, and a list of
 * occurrence records. The values are filled in by RPTTAXPOS2019Consumer.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationRPTTAXPOS {
	public class RPTTAXPOS2019
	{
		public string RPId;
		public bool RPExists;
		public int RPCount;
		/// <summary>
		/// These are 1-based positions in the document's full context array of the first and last
		/// contexts that matched. They are not positions within the matching subset.
		/// </summary>
		public int RPOccurrenceIndex;
		public int RPLastOccurrenceIndex;
		public string RPIdentifier;
		public string RPIdentifierScheme;
		public string RPIdentifierTFN;
		public DateTime? RPStartDate;
		public DateTime? RPEndDate;
		public string RPTTAXPOS1;
		public bool? RPTTAXPOS2;
		public decimal? RPTTAXPOS3;
		public bool ReportableTaxPositionCategoryAAndBCollectionExists;
		/// <summary>
		/// The count can be 0 while the Exists flag is true. In that case the list stays null.
		/// </summary>
		public int ReportableTaxPositionCategoryAAndBCollectionCount;
		public List<ReportableTaxPositionCategoryAAndB> ReportableTaxPositionCategoryAAndBCollection;
		public bool? RPTTAXPOS9;
		public decimal? RPTTAXPOS10;
		public bool ReportableTaxPositionCategoryCCollectionExists;
		public int ReportableTaxPositionCategoryCCollectionCount;
		public List<ReportableTaxPositionCategoryC> ReportableTaxPositionCategoryCCollection;
		public class ReportableTaxPositionCategoryAAndB {
			/// <summary>
			/// This is the 1-based position of this occurrence within its group.
			/// </summary>
			public int OccurrenceIndex;
			public string RPTTAXPOS4;
			public bool? RPTTAXPOS5;
			public string RPTTAXPOS6;
			public string RPTTAXPOS7;
			public string RPTTAXPOS8;
		}
		public class ReportableTaxPositionCategoryC {
			public int OccurrenceIndex;
			public string RPTTAXPOS11;
			public bool? RPTTAXPOS12;
			public decimal? RPTTAXPOS13;
			public decimal? RPTTAXPOS14;
			public string RPTTAXPOS15;
		}
	}
}
