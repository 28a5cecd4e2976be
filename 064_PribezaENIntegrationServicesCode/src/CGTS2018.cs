/*
 * Holds a flat set of public fields for CGTS2018 contexts and the values reported in them, with no
 * methods and no checks of its own. The fields come in blocks, one per context role; each block
 * has the same bookkeeping fields (an id, an existence flag, a count, occurrence indexes, an
 * identifier with its scheme and TFN field, and dates) followed by that role's values. The one
 * repeating role is held as a list of the nested RPEarnoutArrangementGroupNumberContext class,
 * while every other role is a single block on the outer class. Every field starts as null, false
 * or zero, so readers must treat null as "not supplied" rather than as zero. The class does not
 * fix the order in which fields are filled or keep flags, counts and values consistent; that is
 * left to the code that uses it.
 */
#region Using Directives
using System;
using System.Collections.Generic;
#endregion

namespace Pribeza.EN.IntegrationServices.CodeGenerationCGTS
{
	/// <summary>
	/// All members are public mutable fields, so any caller can read or overwrite any value at any
	/// time. Nothing here locks or copies anything, so an instance shared between threads needs
	/// outside coordination.
	/// </summary>
	public class CGTS2018
	{

		/// <summary>
		/// Context RPEarnoutArrangementGroupNumber
		/// </summary>
		public class RPEarnoutArrangementGroupNumberContext
		{
			// mandatory String type, targetRole RPEarnoutArrangementGroup
			public String Id														= null;
			/// <summary>
			/// Starts false and nothing in this class sets it, so it only means what the filling
			/// code makes it mean; it is not derived from Id or from the values below.
			/// </summary>
			public Boolean Exists													= false;
			/// <summary>
			/// Count and the two occurrence indexes are plain ints with no enforced relation, for
			/// example Count can be 0 while OccurrenceIndex is 3; keep them consistent where they
			/// are assigned.
			/// </summary>
			public int Count														= 0;
			public int OccurrenceIndex												= 0;
			public int LastOccurrenceIndex											= 0;
			/// <summary>
			/// Identifier, IdentifierScheme and IdentifierTFN are separate strings with no link
			/// between them enforced here; a scheme may be set while the identifier is null.
			/// </summary>
			public String Identifier												= null;
			public String IdentifierScheme											= null;
			public String IdentifierTFN												= null;
			/// <summary>
			/// StartDate and EndDate are nullable and unchecked, so an EndDate earlier than
			/// StartDate is accepted.
			/// </summary>
			public DateTime? StartDate												= null;
			public DateTime? EndDate												= null;
			// constant
			public String EarnoutArrangementGroupItemDimensionValue					= null;
			/// <summary>
			/// CGTS160 and CGTS133 are strings, while the other values in this context are nullable
			/// decimals, so they must be handled as text, not numbers.
			/// </summary>
			public String CGTS160													= null;
			public String CGTS133													= null;
			/// <summary>
			/// A null decimal means no value was set; 0 is a real value, so code that sums these
			/// must decide how to treat null rather than calling GetValueOrDefault by habit.
			/// </summary>
			public decimal? CGTS134													= null;
			public decimal? CGTS135													= null;
			public decimal? CGTS136													= null;
			public decimal? CGTS152													= null;
		}

		/// <summary>
		/// Null, not an empty list, until a caller assigns it; loops such as foreach over this
		/// field throw NullReferenceException unless they check for null first. The list may hold
		/// any number of contexts, including duplicates, and nothing ties RPCount or any other
		/// outer field to its length.
		/// </summary>
		public List<RPEarnoutArrangementGroupNumberContext> RPEarnoutArrangementGroupNumberContextCollection = null;

		// mandatory String type, targetRole RP
		public String RPId															= null;
		/// <summary>
		/// The RP block follows the same pattern as the nested context, with each field prefixed by
		/// the role name so that all single-occurrence roles fit side by side on one class.
		/// </summary>
		public Boolean RPExists														= false;
		public int RPCount															= 0;
		public int RPOccurrenceIndex												= 0;
		public int RPLastOccurrenceIndex											= 0;
		public String RPIdentifier													= null;
		public String RPIdentifierScheme											= null;
		public String RPIdentifierTFN												= null;
		/// <summary>
		/// The same date rule as in the nested context applies: a null date and a reversed range
		/// both pass unnoticed here.
		/// </summary>
		public DateTime? RPStartDate												= null;
		public DateTime? RPEndDate												= null;
		/// <summary>
		/// CGTS1, CGTS153 and CGTS139 are the only string values in the RP block; the rest are
		/// nullable decimals except CGTS150.
		/// </summary>
		public String CGTS1															= null;
		public String CGTS153														= null;
		public decimal? CGTS118														= null;
		public decimal? CGTS119														= null;
		public decimal? CGTS127														= null;
		public decimal? CGTS128														= null;
		public decimal? CGTS129														= null;
		public decimal? CGTS130														= null;
		public decimal? CGTS131														= null;
		/// <summary>
		/// CGTS150 is the only int? value in the whole class, so a fractional value such as 2.5
		/// cannot be stored here without rounding or truncation by whoever assigns it.
		/// </summary>
		public int? CGTS150															= null;
		public decimal? CGTS151														= null;
		public decimal? CGTS138														= null;
		public String CGTS139														= null;
		public decimal? CGTS140														= null;
		public decimal? CGTS45														= null;
		public decimal? CGTS46														= null;
		public decimal? CGTS47														= null;

		// mandatory String type, targetRole RPApplied
		public String RPAppliedId													= null;
		/// <summary>
		/// From here on, each block repeats the bookkeeping layout for another role; a block whose
		/// Exists is false may still hold non-null values, because nothing clears them.
		/// </summary>
		public Boolean RPAppliedExists												= false;
		public int RPAppliedCount													= 0;
		public int RPAppliedOccurrenceIndex											= 0;
		public int RPAppliedLastOccurrenceIndex										= 0;
		public String RPAppliedIdentifier											= null;
		public String RPAppliedIdentifierScheme										= null;
		public String RPAppliedIdentifierTFN										= null;
		public DateTime? RPAppliedStartDate											= null;
		public DateTime? RPAppliedEndDate											= null;
		public decimal? CGTS122														= null;
		public decimal? CGTS123														= null;
		public decimal? CGTS126														= null;

		// mandatory String type, targetRole RPAppliedY0
		public String RPAppliedY0Id													= null;
		/// <summary>
		/// RPAppliedY0 and RPAppliedY0Minus are separate blocks, each with its own dates and a
		/// single value, so filling one leaves the other untouched.
		/// </summary>
		public Boolean RPAppliedY0Exists											= false;
		public int RPAppliedY0Count													= 0;
		public int RPAppliedY0OccurrenceIndex										= 0;
		public int RPAppliedY0LastOccurrenceIndex									= 0;
		public String RPAppliedY0Identifier											= null;
		public String RPAppliedY0IdentifierScheme									= null;
		public String RPAppliedY0IdentifierTFN										= null;
		public DateTime? RPAppliedY0StartDate										= null;
		public DateTime? RPAppliedY0EndDate											= null;
		public decimal? CGTS120														= null;

		// mandatory String type, targetRole RPAppliedY0Minus
		public String RPAppliedY0MinusId											= null;
		public Boolean RPAppliedY0MinusExists										= false;
		public int RPAppliedY0MinusCount											= 0;
		public int RPAppliedY0MinusOccurrenceIndex									= 0;
		public int RPAppliedY0MinusLastOccurrenceIndex								= 0;
		public String RPAppliedY0MinusIdentifier									= null;
		public String RPAppliedY0MinusIdentifierScheme								= null;
		public String RPAppliedY0MinusIdentifierTFN									= null;
		public DateTime? RPAppliedY0MinusStartDate									= null;
		public DateTime? RPAppliedY0MinusEndDate									= null;
		/// <summary>
		/// CGTS43 is the only value in the RPAppliedY0Minus block.
		/// </summary>
		public decimal? CGTS43														= null;

		// mandatory String type, targetRole RPListedCompanyShares
		public String RPListedCompanySharesId										= null;
		/// <summary>
		/// The listed-company-shares, other-shares, listed-unit-trusts and other-units blocks each
		/// carry exactly two decimal values.
		/// </summary>
		public Boolean RPListedCompanySharesExists									= false;
		public int RPListedCompanySharesCount										= 0;
		public int RPListedCompanySharesOccurrenceIndex								= 0;
		public int RPListedCompanySharesLastOccurrenceIndex							= 0;
		public String RPListedCompanySharesIdentifier								= null;
		public String RPListedCompanySharesIdentifierScheme							= null;
		public String RPListedCompanySharesIdentifierTFN							= null;
		public DateTime? RPListedCompanySharesStartDate								= null;
		public DateTime? RPListedCompanySharesEndDate								= null;
		public decimal? CGTS95														= null;
		public decimal? CGTS96														= null;

		// mandatory String type, targetRole RPOtherShares
		public String RPOtherSharesId												= null;
		public Boolean RPOtherSharesExists											= false;
		public int RPOtherSharesCount												= 0;
		public int RPOtherSharesOccurrenceIndex										= 0;
		public int RPOtherSharesLastOccurrenceIndex									= 0;
		public String RPOtherSharesIdentifier										= null;
		public String RPOtherSharesIdentifierScheme									= null;
		public String RPOtherSharesIdentifierTFN									= null;
		public DateTime? RPOtherSharesStartDate										= null;
		public DateTime? RPOtherSharesEndDate										= null;
		public decimal? CGTS97														= null;
		public decimal? CGTS98														= null;

		// mandatory String type, targetRole RPListedUnitTrusts
		public String RPListedUnitTrustsId											= null;
		public Boolean RPListedUnitTrustsExists										= false;
		public int RPListedUnitTrustsCount											= 0;
		public int RPListedUnitTrustsOccurrenceIndex								= 0;
		public int RPListedUnitTrustsLastOccurrenceIndex							= 0;
		public String RPListedUnitTrustsIdentifier									= null;
		public String RPListedUnitTrustsIdentifierScheme							= null;
		public String RPListedUnitTrustsIdentifierTFN								= null;
		public DateTime? RPListedUnitTrustsStartDate								= null;
		public DateTime? RPListedUnitTrustsEndDate									= null;
		public decimal? CGTS99														= null;
		public decimal? CGTS100														= null;

		// mandatory String type, targetRole RPOtherUnits
		public String RPOtherUnitsId												= null;
		public Boolean RPOtherUnitsExists											= false;
		public int RPOtherUnitsCount												= 0;
		public int RPOtherUnitsOccurrenceIndex										= 0;
		public int RPOtherUnitsLastOccurrenceIndex									= 0;
		public String RPOtherUnitsIdentifier										= null;
		public String RPOtherUnitsIdentifierScheme									= null;
		public String RPOtherUnitsIdentifierTFN										= null;
		public DateTime? RPOtherUnitsStartDate										= null;
		public DateTime? RPOtherUnitsEndDate										= null;
		public decimal? CGTS101														= null;
		public decimal? CGTS102														= null;

		// mandatory String type, targetRole RPAustralianRealProperty
		public String RPAustralianRealPropertyId									= null;
		/// <summary>
		/// The Australian and overseas real property blocks have the same shape, so a value put in
		/// the wrong block is not detected by type.
		/// </summary>
		public Boolean RPAustralianRealPropertyExists								= false;
		public int RPAustralianRealPropertyCount									= 0;
		public int RPAustralianRealPropertyOccurrenceIndex							= 0;
		public int RPAustralianRealPropertyLastOccurrenceIndex						= 0;
		public String RPAustralianRealPropertyIdentifier							= null;
		public String RPAustralianRealPropertyIdentifierScheme						= null;
		public String RPAustralianRealPropertyIdentifierTFN							= null;
		public DateTime? RPAustralianRealPropertyStartDate							= null;
		public DateTime? RPAustralianRealPropertyEndDate							= null;
		public decimal? CGTS103														= null;
		public decimal? CGTS110														= null;

		// mandatory String type, targetRole RPOverseasRealProperty
		public String RPOverseasRealPropertyId										= null;
		public Boolean RPOverseasRealPropertyExists									= false;
		public int RPOverseasRealPropertyCount										= 0;
		public int RPOverseasRealPropertyOccurrenceIndex							= 0;
		public int RPOverseasRealPropertyLastOccurrenceIndex						= 0;
		public String RPOverseasRealPropertyIdentifier								= null;
		public String RPOverseasRealPropertyIdentifierScheme						= null;
		public String RPOverseasRealPropertyIdentifierTFN							= null;
		public DateTime? RPOverseasRealPropertyStartDate							= null;
		public DateTime? RPOverseasRealPropertyEndDate								= null;
		public decimal? CGTS111														= null;
		public decimal? CGTS112														= null;

		// mandatory String type, targetRole RPCapitalGainsTrustDistributions
		public String RPCapitalGainsTrustDistributionsId							= null;
		/// <summary>
		/// This block carries a single value, CGTS113.
		/// </summary>
		public Boolean RPCapitalGainsTrustDistributionsExists						= false;
		public int RPCapitalGainsTrustDistributionsCount							= 0;
		public int RPCapitalGainsTrustDistributionsOccurrenceIndex					= 0;
		public int RPCapitalGainsTrustDistributionsLastOccurrenceIndex				= 0;
		public String RPCapitalGainsTrustDistributionsIdentifier					= null;
		public String RPCapitalGainsTrustDistributionsIdentifierScheme				= null;
		public String RPCapitalGainsTrustDistributionsIdentifierTFN					= null;
		public DateTime? RPCapitalGainsTrustDistributionsStartDate					= null;
		public DateTime? RPCapitalGainsTrustDistributionsEndDate					= null;
		public decimal? CGTS113														= null;

		// mandatory String type, targetRole RPCollectables
		public String RPCollectablesId												= null;
		/// <summary>
		/// RPCollectables has a start and end date; RPCollectablesUnappliedInstant below has a
		/// single date instead, so the two cannot share date-handling code that expects a range.
		/// </summary>
		public Boolean RPCollectablesExists											= false;
		public int RPCollectablesCount												= 0;
		public int RPCollectablesOccurrenceIndex									= 0;
		public int RPCollectablesLastOccurrenceIndex								= 0;
		public String RPCollectablesIdentifier										= null;
		public String RPCollectablesIdentifierScheme								= null;
		public String RPCollectablesIdentifierTFN									= null;
		public DateTime? RPCollectablesStartDate									= null;
		public DateTime? RPCollectablesEndDate										= null;
		public decimal? CGTS114														= null;
		public decimal? CGTS115														= null;

		// mandatory String type, targetRole RPOtherCapitalAssets
		public String RPOtherCapitalAssetsId										= null;
		public Boolean RPOtherCapitalAssetsExists									= false;
		public int RPOtherCapitalAssetsCount										= 0;
		public int RPOtherCapitalAssetsOccurrenceIndex								= 0;
		public int RPOtherCapitalAssetsLastOccurrenceIndex							= 0;
		public String RPOtherCapitalAssetsIdentifier								= null;
		public String RPOtherCapitalAssetsIdentifierScheme							= null;
		public String RPOtherCapitalAssetsIdentifierTFN								= null;
		public DateTime? RPOtherCapitalAssetsStartDate								= null;
		public DateTime? RPOtherCapitalAssetsEndDate								= null;
		public decimal? CGTS116														= null;
		public decimal? CGTS117														= null;
		/// <summary>
		/// CGTS163 makes this the only asset block with three values.
		/// </summary>
		public decimal? CGTS163														= null;

		// mandatory String type, targetRole RPCollectablesUnappliedInstant
		public String RPCollectablesUnappliedInstantId								= null;
		/// <summary>
		/// Instant-role blocks keep the usual bookkeeping fields but replace StartDate and EndDate
		/// with one InstantDate.
		/// </summary>
		public Boolean RPCollectablesUnappliedInstantExists							= false;
		public int RPCollectablesUnappliedInstantCount								= 0;
		public int RPCollectablesUnappliedInstantOccurrenceIndex					= 0;
		public int RPCollectablesUnappliedInstantLastOccurrenceIndex				= 0;
		public String RPCollectablesUnappliedInstantIdentifier						= null;
		public String RPCollectablesUnappliedInstantIdentifierScheme				= null;
		public String RPCollectablesUnappliedInstantIdentifierTFN					= null;
		/// <summary>
		/// A null instant date means no date was set; no default such as today is put in its place.
		/// </summary>
		public DateTime? RPCollectablesUnappliedInstantInstantDate					= null;
		public decimal? CGTS124														= null;

		// mandatory String type, targetRole RPCGTOtherUnappliedInstant
		public String RPCGTOtherUnappliedInstantId									= null;
		/// <summary>
		/// Same layout as the collectables instant block, holding CGTS125 in place of CGTS124.
		/// </summary>
		public Boolean RPCGTOtherUnappliedInstantExists								= false;
		public int RPCGTOtherUnappliedInstantCount									= 0;
		public int RPCGTOtherUnappliedInstantOccurrenceIndex						= 0;
		public int RPCGTOtherUnappliedInstantLastOccurrenceIndex					= 0;
		public String RPCGTOtherUnappliedInstantIdentifier							= null;
		public String RPCGTOtherUnappliedInstantIdentifierScheme					= null;
		public String RPCGTOtherUnappliedInstantIdentifierTFN						= null;
		public DateTime? RPCGTOtherUnappliedInstantInstantDate						= null;
		public decimal? CGTS125														= null;

		// mandatory String type, targetRole RPTransfersToOtherClasses
		public String RPTransfersToOtherClassesId									= null;
		/// <summary>
		/// The last block goes back to a start and end date range, like the other non-instant
		/// roles.
		/// </summary>
		public Boolean RPTransfersToOtherClassesExists								= false;
		public int RPTransfersToOtherClassesCount									= 0;
		public int RPTransfersToOtherClassesOccurrenceIndex							= 0;
		public int RPTransfersToOtherClassesLastOccurrenceIndex						= 0;
		public String RPTransfersToOtherClassesIdentifier							= null;
		public String RPTransfersToOtherClassesIdentifierScheme						= null;
		public String RPTransfersToOtherClassesIdentifierTFN						= null;
		public DateTime? RPTransfersToOtherClassesStartDate							= null;
		public DateTime? RPTransfersToOtherClassesEndDate							= null;
		/// <summary>
		/// CGTS154 and CGTS155 are independent nullable decimals; nothing here requires both to be
		/// set or either to be non-negative.
		/// </summary>
		public decimal? CGTS154														= null;
		public decimal? CGTS155														= null;

	} // end of class CGTS2018
} // namespace
