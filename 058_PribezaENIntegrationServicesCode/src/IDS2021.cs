/*
 * Stores a large set of coded values in one mutable object made only of public fields. There is a
 * root block prefixed RP, many further blocks that repeat the same ten header fields under other
 * prefixes, collections of nested entry classes, and lists of context objects. The class has no
 * methods, constructors or properties, so nothing here reads, checks or links one field to
 * another; all of that falls to the code that holds an instance. Every field, nested ones
 * included, starts as null, false or 0 and changes only when outside code assigns it. Nested
 * entries keep no reference to their parent, so a list is the only link between them.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{ 
	/// <summary>
	/// The members are fields, not properties, so an assignment runs no code: a negative amount or
	/// a reversed date range is stored as given and nothing objects. The class is not sealed and
	/// has only the implicit parameterless constructor, so new IDS2021() gives an object where
	/// every nullable value and every list reads as null.
	/// </summary>
	public class IDS2021
	{ 
		
		/// <summary>
		/// This is the header of the root block. The ten fields from RPId through RPEndDate recur
		/// with the same types and order under the other RP prefixes below, and the context classes
		/// at the end carry them without a prefix. The strings start as null, so calling a member
		/// such as Length or Trim on them throws NullReferenceException until they are assigned.
		/// </summary>
		public string RPId = null; 
		/// <summary>
		/// RPExists and RPCount are assigned independently of each other and of any list. A false
		/// flag with a count of 4, or a true flag with a count of 0, can be stored, and nothing
		/// here keeps the two consistent.
		/// </summary>
		public bool RPExists = false;
	public int RPCount = 0;
		/// <summary>
		/// Both indexes are plain ints that default to 0, so an index never assigned reads the same
		/// as an index assigned 0. Nothing checks that OccurrenceIndex stays at or below
		/// LastOccurrenceIndex: values 3 and 1 are kept as they are.
		/// </summary>
		public int RPOccurrenceIndex = 0;
		public int RPLastOccurrenceIndex = 0;
		/// <summary>
		/// The identifier, its scheme and IdentifierTFN are three unrelated strings. None is
		/// derived from another, so changing one leaves the other two as they were.
		/// </summary>
		public string RPIdentifier = null; 
		public string RPIdentifierScheme = null; 
		public string RPIdentifierTFN = null; 
		/// <summary>
		/// Nullable dates let null mark a date that was never set, kept apart from
		/// default(DateTime), which equals DateTime.MinValue. Start and end are not ordered by the
		/// class. A start after the end is stored unchanged, and RPStartDate &lt; RPEndDate is
		/// false when either one is null.
		/// </summary>
		public DateTime? RPStartDate = null; 
		public DateTime? RPEndDate = null; 
		/// <summary>
		/// The IDS fields typed bool? have three states. A test written as == true treats null as
		/// false, and GetValueOrDefault() also gives false. Reading .Value on null throws
		/// InvalidOperationException, so the form a reader uses decides how an unanswered value is
		/// handled.
		/// </summary>
		public bool? IDS330 = null; 
		public bool? IDS331 = null; 
		public bool? IDS1 = null; 
		public bool? IDS425 = null; 
		public bool? IDS2 = null; 
		
		/// <summary>
		/// A collection is described by three separate fields: the Exists flag, the Count and the
		/// List. They are not linked. Adding three entries to ForeignCountriesCollection leaves
		/// ForeignCountriesCollectionCount at 0 and ForeignCountriesCollectionExists false unless
		/// the caller sets them too.
		/// </summary>
		public bool ForeignCountriesCollectionExists = false; 
		public int ForeignCountriesCollectionCount = 0; 
		/// <summary>
		/// The list starts as null, not empty, so a foreach over it or a read of .Count throws
		/// NullReferenceException until a List is assigned. Code that adds the first entry must
		/// create the list first. The element type is the nested ForeignCountries class declared
		/// further down.
		/// </summary>
		public List<ForeignCountries> ForeignCountriesCollection = null; 
		
		/// <summary>
		/// IDS9 is a root-level field that sits between the two country collections. It is not part
		/// of either collection's three fields and is not repeated per entry.
		/// </summary>
		public bool? IDS9 = null; 
		
		/// <summary>
		/// This is the same three-field pattern with SpecifiedCountries entries. That class has the
		/// same shape as ForeignCountries but is a separate type with no shared base, so an entry
		/// of one kind cannot be added to the other list.
		/// </summary>
		public bool SpecifiedCountriesCollectionExists = false; 
		public int SpecifiedCountriesCollectionCount = 0; 
		public List<SpecifiedCountries> SpecifiedCountriesCollection = null; 
		
		public bool? IDS16 = null; 
		public bool? IDS21 = null; 
		public bool? IDS30 = null; 
		public bool? IDS35 = null; 
		public bool? IDS81 = null; 
		public bool? IDS87 = null; 
		public bool? IDS88 = null; 
		public bool? IDS97 = null; 
		public bool? IDS333 = null; 
		
		/// <summary>
		/// TransactionType entries each hold their own currency-code sub-collection. Reading a
		/// complete value means walking two list levels, with a null check at each level, because
		/// both lists start as null.
		/// </summary>
		public bool TransactionTypeCollectionExists = false; 
		public int TransactionTypeCollectionCount = 0; 
		public List<TransactionType> TransactionTypeCollection = null; 
		
		public bool? IDS123 = null; 
		public bool? IDS129 = null; 
		public bool? IDS426 = null; 
		public bool? IDS138 = null; 
		public bool? IDS147 = null; 
		public bool? IDS150 = null; 
		public bool? IDS151 = null; 
		public bool? IDS159 = null; 
		public bool? IDS160 = null; 
		public bool? IDS172 = null; 
		public bool? IDS429 = null; 
		public bool? IDS177 = null; 
		
		/// <summary>
		/// Unlike the collections above, IDS178Collection is a bare List&lt;string&gt; with no
		/// Exists or Count field beside it, so the list itself is all there is to judge. It is null
		/// before assignment, and afterwards it may be empty or may contain null strings, since
		/// List&lt;string&gt; accepts them.
		/// </summary>
		public List<string> IDS178Collection = null; 
		
		public bool? IDS184 = null; 
		public bool? IDS367 = null; 
		public bool? IDS371 = null; 
		public bool? IDS433 = null; 
		public bool? IDS434 = null; 
		public bool? IDS435 = null; 
		/// <summary>
		/// The decimal? amounts use lifted arithmetic. If IDS191 is 5 and IDS192 is null, IDS191 +
		/// IDS192 is null, not 5, and IDS191 &gt; IDS192 is false. A total built from these fields
		/// needs GetValueOrDefault() or ?? 0 wherever a missing amount should count as zero.
		/// </summary>
		public decimal? IDS439 = null; 
		public decimal? IDS191 = null; 
		public decimal? IDS192 = null; 
		public decimal? IDS193 = null; 
		public decimal? IDS446 = null; 
		public decimal? IDS450 = null; 
		public decimal? IDS388 = null; 
		public decimal? IDS454 = null; 
		/// <summary>
		/// From here bool? and decimal? fields alternate within the root block. The IDS numbers do
		/// not follow declaration order: IDS450 is followed by IDS388 and then IDS454. Find a field
		/// by its name, not by its position.
		/// </summary>
		public bool? IDS195 = null; 
		public decimal? IDS199 = null; 
		public bool? IDS206 = null; 
		public decimal? IDS207 = null; 
		public bool? IDS208 = null; 
		public decimal? IDS209 = null; 
		public decimal? IDS210 = null; 
		public decimal? IDS211 = null; 
		public decimal? IDS212 = null; 
		public bool? IDS213 = null; 
		public bool? IDS216 = null; 
		public bool? IDS393 = null; 
		public bool? IDS217 = null; 
		public decimal? IDS218 = null; 
		public decimal? IDS219 = null; 
		public bool? IDS220 = null; 
		public bool? IDS400 = null; 
		public bool? IDS401 = null; 
		public bool? IDS402 = null; 
		public bool? IDS221 = null; 
		/// <summary>
		/// IDS222, IDS223 and IDS225 are strings in a run of bool? and decimal? fields. An
		/// unassigned string stays null, and no separate flag records whether it was set.
		/// </summary>
		public string IDS222 = null; 
		public string IDS223 = null; 
		public bool? IDS224 = null; 
		public string IDS225 = null; 
		public decimal? IDS226 = null; 
		public decimal? IDS227 = null; 
		public decimal? IDS228 = null; 
		public decimal? IDS229 = null; 
		public bool? IDS230 = null; 
		public decimal? IDS231 = null; 
		public decimal? IDS232 = null; 
		public decimal? IDS233 = null; 
		public decimal? IDS234 = null; 
		public decimal? IDS235 = null; 
		public decimal? IDS236 = null; 
		public decimal? IDS237 = null; 
		public decimal? IDS238 = null; 
		public decimal? IDS239 = null; 
		public decimal? IDS240 = null; 
		public bool? IDS241 = null; 
		public decimal? IDS242 = null; 
		public decimal? IDS243 = null; 
		public decimal? IDS244 = null; 
		public decimal? IDS245 = null; 
		public decimal? IDS246 = null; 
		public decimal? IDS247 = null; 
		public decimal? IDS248 = null; 
		public decimal? IDS249 = null; 
		public decimal? IDS250 = null; 
		public decimal? IDS251 = null; 
		public decimal? IDS252 = null; 
		public decimal? IDS253 = null; 
		public decimal? IDS254 = null; 
		public bool? IDS255 = null; 
		public decimal? IDS256 = null; 
		public bool? IDS257 = null; 
		public decimal? IDS258 = null; 
		public decimal? IDS259 = null; 
		public decimal? IDS260 = null; 
		public decimal? IDS261 = null; 
		public decimal? IDS262 = null; 
		/// <summary>
		/// IDS323 and IDS324 are declared between IDS262 and IDS263. Field order does not change
		/// how this class behaves, because nothing in it refers to fields by position.
		/// </summary>
		public decimal? IDS323 = null; 
		public decimal? IDS324 = null; 
		public bool? IDS263 = null; 
		public decimal? IDS265 = null; 
		public decimal? IDS266 = null; 
		public decimal? IDS267 = null; 
		public decimal? IDS408 = null; 
		public decimal? IDS409 = null; 
		public decimal? IDS410 = null; 
		public decimal? IDS411 = null; 
		public bool? IDS412 = null; 
		public decimal? IDS415 = null; 
		public decimal? IDS416 = null; 
		public decimal? IDS417 = null; 
		public bool? IDS455 = null; 
		public decimal? IDS456 = null; 
		public bool? IDS268 = null; 
		public bool? IDS309 = null; 
		public decimal? IDS310 = null; 
		public decimal? IDS311 = null; 
		public bool? IDS312 = null; 
		public decimal? IDS313 = null; 
		public bool? IDS314 = null; 
		public string IDS317 = null; 
		public bool? IDS481 = null; 
		public bool? IDS458 = null; 
		public decimal? IDS482 = null; 
		
		/// <summary>
		/// MaterialArrangements entries mix strings, decimal? values and a bool?, and have no
		/// sub-list. They are one level deep, unlike the country and transaction entries.
		/// </summary>
		public bool MaterialArrangementsCollectionExists = false; 
		public int MaterialArrangementsCollectionCount = 0; 
		public List<MaterialArrangements> MaterialArrangementsCollection = null; 
		
		public bool? IDS466 = null; 
		public decimal? IDS467 = null; 
		public bool? IDS468 = null; 
		
		/// <summary>
		/// The HybridPayerMismatch and HybridArrangementRestructure collections use the same three
		/// unlinked fields. The loose fields IDS474 and IDS477 to IDS480 declared around them
		/// belong to the root object, not to any entry.
		/// </summary>
		public bool HybridPayerMismatchCollectionExists = false; 
		public int HybridPayerMismatchCollectionCount = 0; 
		public List<HybridPayerMismatch> HybridPayerMismatchCollection = null; 
		
		public bool? IDS474 = null; 
		
		public bool HybridArrangementRestructureCollectionExists = false; 
		public int HybridArrangementRestructureCollectionCount = 0; 
		public List<HybridArrangementRestructure> HybridArrangementRestructureCollection = null; 
		
		public bool? IDS477 = null; 
		public decimal? IDS478 = null; 
		public bool? IDS479 = null; 
		public decimal? IDS480 = null; 
		
		/// <summary>
		/// This is a second copy of the header block, under the RPQuarterly prefix. Its fields are
		/// separate from the RP ones above: RPQuarterlyIdentifier and RPIdentifier can hold
		/// different values, and nothing copies one into the other.
		/// </summary>
		public string RPQuarterlyId = null; 
		public bool RPQuarterlyExists = false;
	public int RPQuarterlyCount = 0;
		public int RPQuarterlyOccurrenceIndex = 0;
		public int RPQuarterlyLastOccurrenceIndex = 0;
		public string RPQuarterlyIdentifier = null; 
		public string RPQuarterlyIdentifierScheme = null; 
		public string RPQuarterlyIdentifierTFN = null; 
		public DateTime? RPQuarterlyStartDate = null; 
		public DateTime? RPQuarterlyEndDate = null; 
		/// <summary>
		/// IDS407 and IDS414 are strings among these decimal? values. Because of lifted arithmetic,
		/// adding IDS173 through IDS176 gives null if any one of the four is null, even when the
		/// other three are set.
		/// </summary>
		public decimal? IDS173 = null; 
		public decimal? IDS174 = null; 
		public decimal? IDS175 = null; 
		public decimal? IDS176 = null; 
		public decimal? IDS264 = null; 
		public string IDS407 = null; 
		public decimal? IDS413 = null; 
		public string IDS414 = null; 
		
		/// <summary>
		/// From here many blocks share one layout: the ten header fields under a new prefix, then
		/// two decimal? values and two strings. RPAssetManagement is the first. RPDebtFactoring,
		/// RPDerivatives, RPInsurance and others repeat the layout, while RPOtherFinancialDealings,
		/// RPOtherNotReportedRevenue and RPOtherServices add a third string.
		/// </summary>
		public string RPAssetManagementId = null; 
		public bool RPAssetManagementExists = false;
	public int RPAssetManagementCount = 0;
		public int RPAssetManagementOccurrenceIndex = 0;
		public int RPAssetManagementLastOccurrenceIndex = 0;
		public string RPAssetManagementIdentifier = null; 
		public string RPAssetManagementIdentifierScheme = null; 
		public string RPAssetManagementIdentifierTFN = null; 
		public DateTime? RPAssetManagementStartDate = null; 
		public DateTime? RPAssetManagementEndDate = null; 
		public decimal? IDS72 = null; 
		public decimal? IDS73 = null; 
		public string IDS74 = null; 
		public string IDS75 = null; 
		
		/// <summary>
		/// RPBranchOperations has its header and two decimal? values and no strings. The
		/// interest-free, interest-bearing and internally-recorded-dealings fields further down are
		/// separate blocks and a context list, not fields of this block.
		/// </summary>
		public string RPBranchOperationsId = null; 
		public bool RPBranchOperationsExists = false;
	public int RPBranchOperationsCount = 0;
		public int RPBranchOperationsOccurrenceIndex = 0;
		public int RPBranchOperationsLastOccurrenceIndex = 0;
		public string RPBranchOperationsIdentifier = null; 
		public string RPBranchOperationsIdentifierScheme = null; 
		public string RPBranchOperationsIdentifierTFN = null; 
		public DateTime? RPBranchOperationsStartDate = null; 
		public DateTime? RPBranchOperationsEndDate = null; 
		public decimal? IDS167 = null; 
		public decimal? IDS168 = null; 
		
		/// <summary>
		/// RPCapitalNonMonetaryPayment and RPCapitalNoPayment hold only two strings after the
		/// header and no decimal? values, as do RPRevenueNonMonetaryPayment and RPRevenueNoPayment
		/// further down. There is nothing numeric in them to total.
		/// </summary>
		public string RPCapitalNonMonetaryPaymentId = null; 
		public bool RPCapitalNonMonetaryPaymentExists = false;
	public int RPCapitalNonMonetaryPaymentCount = 0;
		public int RPCapitalNonMonetaryPaymentOccurrenceIndex = 0;
		public int RPCapitalNonMonetaryPaymentLastOccurrenceIndex = 0;
		public string RPCapitalNonMonetaryPaymentIdentifier = null; 
		public string RPCapitalNonMonetaryPaymentIdentifierScheme = null; 
		public string RPCapitalNonMonetaryPaymentIdentifierTFN = null; 
		public DateTime? RPCapitalNonMonetaryPaymentStartDate = null; 
		public DateTime? RPCapitalNonMonetaryPaymentEndDate = null; 
		public string IDS143 = null; 
		public string IDS144 = null; 
		
		public string RPCapitalNoPaymentId = null; 
		public bool RPCapitalNoPaymentExists = false;
	public int RPCapitalNoPaymentCount = 0;
		public int RPCapitalNoPaymentOccurrenceIndex = 0;
		public int RPCapitalNoPaymentLastOccurrenceIndex = 0;
		public string RPCapitalNoPaymentIdentifier = null; 
		public string RPCapitalNoPaymentIdentifierScheme = null; 
		public string RPCapitalNoPaymentIdentifierTFN = null; 
		public DateTime? RPCapitalNoPaymentStartDate = null; 
		public DateTime? RPCapitalNoPaymentEndDate = null; 
		public string IDS139 = null; 
		public string IDS140 = null; 
		
		public string RPDebtFactoringId = null; 
		public bool RPDebtFactoringExists = false;
	public int RPDebtFactoringCount = 0;
		public int RPDebtFactoringOccurrenceIndex = 0;
		public int RPDebtFactoringLastOccurrenceIndex = 0;
		public string RPDebtFactoringIdentifier = null; 
		public string RPDebtFactoringIdentifierScheme = null; 
		public string RPDebtFactoringIdentifierTFN = null; 
		public DateTime? RPDebtFactoringStartDate = null; 
		public DateTime? RPDebtFactoringEndDate = null; 
		public decimal? IDS89 = null; 
		public decimal? IDS90 = null; 
		public string IDS91 = null; 
		public string IDS92 = null; 
		
		public string RPDerivativesId = null; 
		public bool RPDerivativesExists = false;
	public int RPDerivativesCount = 0;
		public int RPDerivativesOccurrenceIndex = 0;
		public int RPDerivativesLastOccurrenceIndex = 0;
		public string RPDerivativesIdentifier = null; 
		public string RPDerivativesIdentifierScheme = null; 
		public string RPDerivativesIdentifierTFN = null; 
		public DateTime? RPDerivativesStartDate = null; 
		public DateTime? RPDerivativesEndDate = null; 
		public decimal? IDS82 = null; 
		public decimal? IDS83 = null; 
		public string IDS84 = null; 
		public string IDS85 = null; 
		
		/// <summary>
		/// IDS332Collection is a second bare List&lt;string&gt; with no Exists or Count field
		/// beside it. Like IDS178Collection it starts as null and must be created before the first
		/// Add.
		/// </summary>
		public List<string> IDS332Collection = null; 
		
		public string RPInsuranceId = null; 
		public bool RPInsuranceExists = false;
	public int RPInsuranceCount = 0;
		public int RPInsuranceOccurrenceIndex = 0;
		public int RPInsuranceLastOccurrenceIndex = 0;
		public string RPInsuranceIdentifier = null; 
		public string RPInsuranceIdentifierScheme = null; 
		public string RPInsuranceIdentifierTFN = null; 
		public DateTime? RPInsuranceStartDate = null; 
		public DateTime? RPInsuranceEndDate = null; 
		public decimal? IDS44 = null; 
		public decimal? IDS45 = null; 
		public string IDS46 = null; 
		public string IDS47 = null; 
		
		public string RPLicenceFeesId = null; 
		public bool RPLicenceFeesExists = false;
	public int RPLicenceFeesCount = 0;
		public int RPLicenceFeesOccurrenceIndex = 0;
		public int RPLicenceFeesLastOccurrenceIndex = 0;
		public string RPLicenceFeesIdentifier = null; 
		public string RPLicenceFeesIdentifierScheme = null; 
		public string RPLicenceFeesIdentifierTFN = null; 
		public DateTime? RPLicenceFeesStartDate = null; 
		public DateTime? RPLicenceFeesEndDate = null; 
		public decimal? IDS26 = null; 
		public decimal? IDS27 = null; 
		public string IDS28 = null; 
		public string IDS29 = null; 
		
		public string RPLogisticsId = null; 
		public bool RPLogisticsExists = false;
	public int RPLogisticsCount = 0;
		public int RPLogisticsOccurrenceIndex = 0;
		public int RPLogisticsLastOccurrenceIndex = 0;
		public string RPLogisticsIdentifier = null; 
		public string RPLogisticsIdentifierScheme = null; 
		public string RPLogisticsIdentifierTFN = null; 
		public DateTime? RPLogisticsStartDate = null; 
		public DateTime? RPLogisticsEndDate = null; 
		public decimal? IDS68 = null; 
		public decimal? IDS69 = null; 
		public string IDS70 = null; 
		public string IDS71 = null; 
		
		public string RPManagementAndAdminId = null; 
		public bool RPManagementAndAdminExists = false;
	public int RPManagementAndAdminCount = 0;
		public int RPManagementAndAdminOccurrenceIndex = 0;
		public int RPManagementAndAdminLastOccurrenceIndex = 0;
		public string RPManagementAndAdminIdentifier = null; 
		public string RPManagementAndAdminIdentifierScheme = null; 
		public string RPManagementAndAdminIdentifierTFN = null; 
		public DateTime? RPManagementAndAdminStartDate = null; 
		public DateTime? RPManagementAndAdminEndDate = null; 
		public decimal? IDS40 = null; 
		public decimal? IDS41 = null; 
		public string IDS42 = null; 
		public string IDS43 = null; 
		
		public string RPOtherFinancialDealingsId = null; 
		public bool RPOtherFinancialDealingsExists = false;
	public int RPOtherFinancialDealingsCount = 0;
		public int RPOtherFinancialDealingsOccurrenceIndex = 0;
		public int RPOtherFinancialDealingsLastOccurrenceIndex = 0;
		public string RPOtherFinancialDealingsIdentifier = null; 
		public string RPOtherFinancialDealingsIdentifierScheme = null; 
		public string RPOtherFinancialDealingsIdentifierTFN = null; 
		public DateTime? RPOtherFinancialDealingsStartDate = null; 
		public DateTime? RPOtherFinancialDealingsEndDate = null; 
		public decimal? IDS118 = null; 
		public decimal? IDS119 = null; 
		public string IDS120 = null; 
		public string IDS121 = null; 
		public string IDS122 = null; 
		
		public string RPOtherGuaranteesId = null; 
		public bool RPOtherGuaranteesExists = false;
	public int RPOtherGuaranteesCount = 0;
		public int RPOtherGuaranteesOccurrenceIndex = 0;
		public int RPOtherGuaranteesLastOccurrenceIndex = 0;
		public string RPOtherGuaranteesIdentifier = null; 
		public string RPOtherGuaranteesIdentifierScheme = null; 
		public string RPOtherGuaranteesIdentifierTFN = null; 
		public DateTime? RPOtherGuaranteesStartDate = null; 
		public DateTime? RPOtherGuaranteesEndDate = null; 
		public decimal? IDS106 = null; 
		public decimal? IDS107 = null; 
		public string IDS108 = null; 
		public string IDS109 = null; 
		
		public string RPOtherInsuranceId = null; 
		public bool RPOtherInsuranceExists = false;
	public int RPOtherInsuranceCount = 0;
		public int RPOtherInsuranceOccurrenceIndex = 0;
		public int RPOtherInsuranceLastOccurrenceIndex = 0;
		public string RPOtherInsuranceIdentifier = null; 
		public string RPOtherInsuranceIdentifierScheme = null; 
		public string RPOtherInsuranceIdentifierTFN = null; 
		public DateTime? RPOtherInsuranceStartDate = null; 
		public DateTime? RPOtherInsuranceEndDate = null; 
		public decimal? IDS110 = null; 
		public decimal? IDS111 = null; 
		public string IDS112 = null; 
		public string IDS113 = null; 
		
		public string RPOtherInterestId = null; 
		public bool RPOtherInterestExists = false;
	public int RPOtherInterestCount = 0;
		public int RPOtherInterestOccurrenceIndex = 0;
		public int RPOtherInterestLastOccurrenceIndex = 0;
		public string RPOtherInterestIdentifier = null; 
		public string RPOtherInterestIdentifierScheme = null; 
		public string RPOtherInterestIdentifierTFN = null; 
		public DateTime? RPOtherInterestStartDate = null; 
		public DateTime? RPOtherInterestEndDate = null; 
		public decimal? IDS102 = null; 
		public decimal? IDS103 = null; 
		public string IDS104 = null; 
		public string IDS105 = null; 
		
		public string RPOtherNotReportedIntangibleNonRevenueId = null; 
		public bool RPOtherNotReportedIntangibleNonRevenueExists = false;
	public int RPOtherNotReportedIntangibleNonRevenueCount = 0;
		public int RPOtherNotReportedIntangibleNonRevenueOccurrenceIndex = 0;
		public int RPOtherNotReportedIntangibleNonRevenueLastOccurrenceIndex = 0;
		public string RPOtherNotReportedIntangibleNonRevenueIdentifier = null; 
		public string RPOtherNotReportedIntangibleNonRevenueIdentifierScheme = null; 
		public string RPOtherNotReportedIntangibleNonRevenueIdentifierTFN = null; 
		public DateTime? RPOtherNotReportedIntangibleNonRevenueStartDate = null; 
		public DateTime? RPOtherNotReportedIntangibleNonRevenueEndDate = null; 
		public decimal? IDS134 = null; 
		public decimal? IDS135 = null; 
		public string IDS136 = null; 
		public string IDS137 = null; 
		
		public string RPOtherNotReportedRevenueId = null; 
		public bool RPOtherNotReportedRevenueExists = false;
	public int RPOtherNotReportedRevenueCount = 0;
		public int RPOtherNotReportedRevenueOccurrenceIndex = 0;
		public int RPOtherNotReportedRevenueLastOccurrenceIndex = 0;
		public string RPOtherNotReportedRevenueIdentifier = null; 
		public string RPOtherNotReportedRevenueIdentifierScheme = null; 
		public string RPOtherNotReportedRevenueIdentifierTFN = null; 
		public DateTime? RPOtherNotReportedRevenueStartDate = null; 
		public DateTime? RPOtherNotReportedRevenueEndDate = null; 
		public decimal? IDS124 = null; 
		public decimal? IDS125 = null; 
		public string IDS126 = null; 
		public string IDS127 = null; 
		public string IDS128 = null; 
		
		public string RPOtherNotReportedTangibleNonRevenueId = null; 
		public bool RPOtherNotReportedTangibleNonRevenueExists = false;
	public int RPOtherNotReportedTangibleNonRevenueCount = 0;
		public int RPOtherNotReportedTangibleNonRevenueOccurrenceIndex = 0;
		public int RPOtherNotReportedTangibleNonRevenueLastOccurrenceIndex = 0;
		public string RPOtherNotReportedTangibleNonRevenueIdentifier = null; 
		public string RPOtherNotReportedTangibleNonRevenueIdentifierScheme = null; 
		public string RPOtherNotReportedTangibleNonRevenueIdentifierTFN = null; 
		public DateTime? RPOtherNotReportedTangibleNonRevenueStartDate = null; 
		public DateTime? RPOtherNotReportedTangibleNonRevenueEndDate = null; 
		public decimal? IDS130 = null; 
		public decimal? IDS131 = null; 
		public string IDS132 = null; 
		public string IDS133 = null; 
		
		public string RPOtherReinsuranceId = null; 
		public bool RPOtherReinsuranceExists = false;
	public int RPOtherReinsuranceCount = 0;
		public int RPOtherReinsuranceOccurrenceIndex = 0;
		public int RPOtherReinsuranceLastOccurrenceIndex = 0;
		public string RPOtherReinsuranceIdentifier = null; 
		public string RPOtherReinsuranceIdentifierScheme = null; 
		public string RPOtherReinsuranceIdentifierTFN = null; 
		public DateTime? RPOtherReinsuranceStartDate = null; 
		public DateTime? RPOtherReinsuranceEndDate = null; 
		public decimal? IDS114 = null; 
		public decimal? IDS115 = null; 
		public string IDS116 = null; 
		public string IDS117 = null; 
		
		public string RPOtherServicesId = null; 
		public bool RPOtherServicesExists = false;
	public int RPOtherServicesCount = 0;
		public int RPOtherServicesOccurrenceIndex = 0;
		public int RPOtherServicesLastOccurrenceIndex = 0;
		public string RPOtherServicesIdentifier = null; 
		public string RPOtherServicesIdentifierScheme = null; 
		public string RPOtherServicesIdentifierTFN = null; 
		public DateTime? RPOtherServicesStartDate = null; 
		public DateTime? RPOtherServicesEndDate = null; 
		public decimal? IDS76 = null; 
		public decimal? IDS77 = null; 
		public string IDS78 = null; 
		public string IDS79 = null; 
		public string IDS80 = null; 
		
		public string RPRechargeAmountsId = null; 
		public bool RPRechargeAmountsExists = false;
	public int RPRechargeAmountsCount = 0;
		public int RPRechargeAmountsOccurrenceIndex = 0;
		public int RPRechargeAmountsLastOccurrenceIndex = 0;
		public string RPRechargeAmountsIdentifier = null; 
		public string RPRechargeAmountsIdentifierScheme = null; 
		public string RPRechargeAmountsIdentifierTFN = null; 
		public DateTime? RPRechargeAmountsStartDate = null; 
		public DateTime? RPRechargeAmountsEndDate = null; 
		public decimal? IDS148 = null; 
		public decimal? IDS149 = null; 
		
		public string RPReinsuranceId = null; 
		public bool RPReinsuranceExists = false;
	public int RPReinsuranceCount = 0;
		public int RPReinsuranceOccurrenceIndex = 0;
		public int RPReinsuranceLastOccurrenceIndex = 0;
		public string RPReinsuranceIdentifier = null; 
		public string RPReinsuranceIdentifierScheme = null; 
		public string RPReinsuranceIdentifierTFN = null; 
		public DateTime? RPReinsuranceStartDate = null; 
		public DateTime? RPReinsuranceEndDate = null; 
		public decimal? IDS48 = null; 
		public decimal? IDS49 = null; 
		public string IDS50 = null; 
		public string IDS51 = null; 
		
		public string RPRentLeaseId = null; 
		public bool RPRentLeaseExists = false;
	public int RPRentLeaseCount = 0;
		public int RPRentLeaseOccurrenceIndex = 0;
		public int RPRentLeaseLastOccurrenceIndex = 0;
		public string RPRentLeaseIdentifier = null; 
		public string RPRentLeaseIdentifierScheme = null; 
		public string RPRentLeaseIdentifierTFN = null; 
		public DateTime? RPRentLeaseStartDate = null; 
		public DateTime? RPRentLeaseEndDate = null; 
		public decimal? IDS31 = null; 
		public decimal? IDS32 = null; 
		public string IDS33 = null; 
		public string IDS34 = null; 
		
		public string RPResearchAndDevelopmentId = null; 
		public bool RPResearchAndDevelopmentExists = false;
	public int RPResearchAndDevelopmentCount = 0;
		public int RPResearchAndDevelopmentOccurrenceIndex = 0;
		public int RPResearchAndDevelopmentLastOccurrenceIndex = 0;
		public string RPResearchAndDevelopmentIdentifier = null; 
		public string RPResearchAndDevelopmentIdentifierScheme = null; 
		public string RPResearchAndDevelopmentIdentifierTFN = null; 
		public DateTime? RPResearchAndDevelopmentStartDate = null; 
		public DateTime? RPResearchAndDevelopmentEndDate = null; 
		public decimal? IDS52 = null; 
		public decimal? IDS53 = null; 
		public string IDS54 = null; 
		public string IDS55 = null; 
		
		public string RPRevenueNonMonetaryPaymentId = null; 
		public bool RPRevenueNonMonetaryPaymentExists = false;
	public int RPRevenueNonMonetaryPaymentCount = 0;
		public int RPRevenueNonMonetaryPaymentOccurrenceIndex = 0;
		public int RPRevenueNonMonetaryPaymentLastOccurrenceIndex = 0;
		public string RPRevenueNonMonetaryPaymentIdentifier = null; 
		public string RPRevenueNonMonetaryPaymentIdentifierScheme = null; 
		public string RPRevenueNonMonetaryPaymentIdentifierTFN = null; 
		public DateTime? RPRevenueNonMonetaryPaymentStartDate = null; 
		public DateTime? RPRevenueNonMonetaryPaymentEndDate = null; 
		public string IDS145 = null; 
		public string IDS146 = null; 
		
		public string RPRevenueNoPaymentId = null; 
		public bool RPRevenueNoPaymentExists = false;
	public int RPRevenueNoPaymentCount = 0;
		public int RPRevenueNoPaymentOccurrenceIndex = 0;
		public int RPRevenueNoPaymentLastOccurrenceIndex = 0;
		public string RPRevenueNoPaymentIdentifier = null; 
		public string RPRevenueNoPaymentIdentifierScheme = null; 
		public string RPRevenueNoPaymentIdentifierTFN = null; 
		public DateTime? RPRevenueNoPaymentStartDate = null; 
		public DateTime? RPRevenueNoPaymentEndDate = null; 
		public string IDS141 = null; 
		public string IDS142 = null; 
		
		public string RPRoyaltiesId = null; 
		public bool RPRoyaltiesExists = false;
	public int RPRoyaltiesCount = 0;
		public int RPRoyaltiesOccurrenceIndex = 0;
		public int RPRoyaltiesLastOccurrenceIndex = 0;
		public string RPRoyaltiesIdentifier = null; 
		public string RPRoyaltiesIdentifierScheme = null; 
		public string RPRoyaltiesIdentifierTFN = null; 
		public DateTime? RPRoyaltiesStartDate = null; 
		public DateTime? RPRoyaltiesEndDate = null; 
		public decimal? IDS22 = null; 
		public decimal? IDS23 = null; 
		public string IDS24 = null; 
		public string IDS25 = null; 
		
		public string RPSalesAndMarketingId = null; 
		public bool RPSalesAndMarketingExists = false;
	public int RPSalesAndMarketingCount = 0;
		public int RPSalesAndMarketingOccurrenceIndex = 0;
		public int RPSalesAndMarketingLastOccurrenceIndex = 0;
		public string RPSalesAndMarketingIdentifier = null; 
		public string RPSalesAndMarketingIdentifierScheme = null; 
		public string RPSalesAndMarketingIdentifierTFN = null; 
		public DateTime? RPSalesAndMarketingStartDate = null; 
		public DateTime? RPSalesAndMarketingEndDate = null; 
		public decimal? IDS56 = null; 
		public decimal? IDS57 = null; 
		public string IDS58 = null; 
		public string IDS59 = null; 
		
		public string RPSecuritisationId = null; 
		public bool RPSecuritisationExists = false;
	public int RPSecuritisationCount = 0;
		public int RPSecuritisationOccurrenceIndex = 0;
		public int RPSecuritisationLastOccurrenceIndex = 0;
		public string RPSecuritisationIdentifier = null; 
		public string RPSecuritisationIdentifierScheme = null; 
		public string RPSecuritisationIdentifierTFN = null; 
		public DateTime? RPSecuritisationStartDate = null; 
		public DateTime? RPSecuritisationEndDate = null; 
		public decimal? IDS93 = null; 
		public decimal? IDS94 = null; 
		public string IDS95 = null; 
		public string IDS96 = null; 
		
		public string RPSoftwareAndITServicesId = null; 
		public bool RPSoftwareAndITServicesExists = false;
	public int RPSoftwareAndITServicesCount = 0;
		public int RPSoftwareAndITServicesOccurrenceIndex = 0;
		public int RPSoftwareAndITServicesLastOccurrenceIndex = 0;
		public string RPSoftwareAndITServicesIdentifier = null; 
		public string RPSoftwareAndITServicesIdentifierScheme = null; 
		public string RPSoftwareAndITServicesIdentifierTFN = null; 
		public DateTime? RPSoftwareAndITServicesStartDate = null; 
		public DateTime? RPSoftwareAndITServicesEndDate = null; 
		public decimal? IDS60 = null; 
		public decimal? IDS61 = null; 
		public string IDS62 = null; 
		public string IDS63 = null; 
		
		public string RPTangibleRevenueId = null; 
		public bool RPTangibleRevenueExists = false;
	public int RPTangibleRevenueCount = 0;
		public int RPTangibleRevenueOccurrenceIndex = 0;
		public int RPTangibleRevenueLastOccurrenceIndex = 0;
		public string RPTangibleRevenueIdentifier = null; 
		public string RPTangibleRevenueIdentifierScheme = null; 
		public string RPTangibleRevenueIdentifierTFN = null; 
		public DateTime? RPTangibleRevenueStartDate = null; 
		public DateTime? RPTangibleRevenueEndDate = null; 
		public decimal? IDS17 = null; 
		public decimal? IDS18 = null; 
		public string IDS19 = null; 
		public string IDS20 = null; 
		
		public string RPTechnicalId = null; 
		public bool RPTechnicalExists = false;
	public int RPTechnicalCount = 0;
		public int RPTechnicalOccurrenceIndex = 0;
		public int RPTechnicalLastOccurrenceIndex = 0;
		public string RPTechnicalIdentifier = null; 
		public string RPTechnicalIdentifierScheme = null; 
		public string RPTechnicalIdentifierTFN = null; 
		public DateTime? RPTechnicalStartDate = null; 
		public DateTime? RPTechnicalEndDate = null; 
		public decimal? IDS64 = null; 
		public decimal? IDS65 = null; 
		public string IDS66 = null; 
		public string IDS67 = null; 
		
		public string RPTreasuryRelatedId = null; 
		public bool RPTreasuryRelatedExists = false;
	public int RPTreasuryRelatedCount = 0;
		public int RPTreasuryRelatedOccurrenceIndex = 0;
		public int RPTreasuryRelatedLastOccurrenceIndex = 0;
		public string RPTreasuryRelatedIdentifier = null; 
		public string RPTreasuryRelatedIdentifierScheme = null; 
		public string RPTreasuryRelatedIdentifierTFN = null; 
		public DateTime? RPTreasuryRelatedStartDate = null; 
		public DateTime? RPTreasuryRelatedEndDate = null; 
		public decimal? IDS36 = null; 
		public decimal? IDS37 = null; 
		public string IDS38 = null; 
		public string IDS39 = null; 
		
		/// <summary>
		/// The three RPOtherNotReportedAssignmentOf blocks use the two-decimal, two-string layout.
		/// Their long prefixes are written out in full on every field, so renaming a block means
		/// renaming all ten header fields and its value fields.
		/// </summary>
		public string RPOtherNotReportedAssignmentOfIntangibleNonRevenueId = null; 
		public bool RPOtherNotReportedAssignmentOfIntangibleNonRevenueExists = false;
	public int RPOtherNotReportedAssignmentOfIntangibleNonRevenueCount = 0;
		public int RPOtherNotReportedAssignmentOfIntangibleNonRevenueOccurrenceIndex = 0;
		public int RPOtherNotReportedAssignmentOfIntangibleNonRevenueLastOccurrenceIndex = 0;
		public string RPOtherNotReportedAssignmentOfIntangibleNonRevenueIdentifier = null; 
		public string RPOtherNotReportedAssignmentOfIntangibleNonRevenueIdentifierScheme = null; 
		public string RPOtherNotReportedAssignmentOfIntangibleNonRevenueIdentifierTFN = null; 
		public DateTime? RPOtherNotReportedAssignmentOfIntangibleNonRevenueStartDate = null; 
		public DateTime? RPOtherNotReportedAssignmentOfIntangibleNonRevenueEndDate = null; 
		public decimal? IDS340 = null; 
		public decimal? IDS341 = null; 
		public string IDS342 = null; 
		public string IDS343 = null; 
		
		public string RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueId = null; 
		public bool RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueExists = false;
	public int RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueCount = 0;
		public int RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueOccurrenceIndex = 0;
		public int RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueLastOccurrenceIndex = 0;
		public string RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueIdentifier = null; 
		public string RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueIdentifierScheme = null; 
		public string RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueIdentifierTFN = null; 
		public DateTime? RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueStartDate = null; 
		public DateTime? RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueEndDate = null; 
		public decimal? IDS344 = null; 
		public decimal? IDS345 = null; 
		public string IDS346 = null; 
		public string IDS347 = null; 
		
		public string RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueId = null; 
		public bool RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueExists = false;
	public int RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueCount = 0;
		public int RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueOccurrenceIndex = 0;
		public int RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueLastOccurrenceIndex = 0;
		public string RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueIdentifier = null; 
		public string RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueIdentifierScheme = null; 
		public string RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueIdentifierTFN = null; 
		public DateTime? RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueStartDate = null; 
		public DateTime? RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueEndDate = null; 
		public decimal? IDS348 = null; 
		public decimal? IDS349 = null; 
		public string IDS350 = null; 
		public string IDS351 = null; 
		
		/// <summary>
		/// RPCostPlusRemuneration has only two decimal? values after its header.
		/// </summary>
		public string RPCostPlusRemunerationId = null; 
		public bool RPCostPlusRemunerationExists = false;
	public int RPCostPlusRemunerationCount = 0;
		public int RPCostPlusRemunerationOccurrenceIndex = 0;
		public int RPCostPlusRemunerationLastOccurrenceIndex = 0;
		public string RPCostPlusRemunerationIdentifier = null; 
		public string RPCostPlusRemunerationIdentifierScheme = null; 
		public string RPCostPlusRemunerationIdentifierTFN = null; 
		public DateTime? RPCostPlusRemunerationStartDate = null; 
		public DateTime? RPCostPlusRemunerationEndDate = null; 
		public decimal? IDS427 = null; 
		public decimal? IDS428 = null; 
		
		/// <summary>
		/// This context is held as a list of RPTrustExemptionCodeContext objects instead of a
		/// prefixed block. Every element carries its own unprefixed header, and the list has no
		/// Exists or Count field next to it. The list starts as null.
		/// </summary>
		public List<RPTrustExemptionCodeContext> RPTrustExemptionCodeContextCollection = null; 
		
		/// <summary>
		/// From here to RPLeasing, each block has its header plus decimal? values: RPDivision770
		/// and RPGeneralDeduction have one, and the others have two. The RelatedParty blocks
		/// further down add one value each under their own prefix. There are no RelatedParty blocks
		/// for RPDivision770 or RPGeneralDeduction.
		/// </summary>
		public string RPAdvisoryId = null; 
		public bool RPAdvisoryExists = false;
	public int RPAdvisoryCount = 0;
		public int RPAdvisoryOccurrenceIndex = 0;
		public int RPAdvisoryLastOccurrenceIndex = 0;
		public string RPAdvisoryIdentifier = null; 
		public string RPAdvisoryIdentifierScheme = null; 
		public string RPAdvisoryIdentifierTFN = null; 
		public DateTime? RPAdvisoryStartDate = null; 
		public DateTime? RPAdvisoryEndDate = null; 
		public decimal? IDS287 = null; 
		public decimal? IDS288 = null; 
		
		public string RPBorrowingId = null; 
		public bool RPBorrowingExists = false;
	public int RPBorrowingCount = 0;
		public int RPBorrowingOccurrenceIndex = 0;
		public int RPBorrowingLastOccurrenceIndex = 0;
		public string RPBorrowingIdentifier = null; 
		public string RPBorrowingIdentifierScheme = null; 
		public string RPBorrowingIdentifierTFN = null; 
		public DateTime? RPBorrowingStartDate = null; 
		public DateTime? RPBorrowingEndDate = null; 
		public decimal? IDS269 = null; 
		public decimal? IDS270 = null; 
		
		public string RPDivision770Id = null; 
		public bool RPDivision770Exists = false;
	public int RPDivision770Count = 0;
		public int RPDivision770OccurrenceIndex = 0;
		public int RPDivision770LastOccurrenceIndex = 0;
		public string RPDivision770Identifier = null; 
		public string RPDivision770IdentifierScheme = null; 
		public string RPDivision770IdentifierTFN = null; 
		public DateTime? RPDivision770StartDate = null; 
		public DateTime? RPDivision770EndDate = null; 
		public decimal? IDS306 = null; 
		
		public string RPEligibleContractId = null; 
		public bool RPEligibleContractExists = false;
	public int RPEligibleContractCount = 0;
		public int RPEligibleContractOccurrenceIndex = 0;
		public int RPEligibleContractLastOccurrenceIndex = 0;
		public string RPEligibleContractIdentifier = null; 
		public string RPEligibleContractIdentifierScheme = null; 
		public string RPEligibleContractIdentifierTFN = null; 
		public DateTime? RPEligibleContractStartDate = null; 
		public DateTime? RPEligibleContractEndDate = null; 
		public decimal? IDS281 = null; 
		public decimal? IDS282 = null; 
		
		public string RPGuaranteeTypeId = null; 
		public bool RPGuaranteeTypeExists = false;
	public int RPGuaranteeTypeCount = 0;
		public int RPGuaranteeTypeOccurrenceIndex = 0;
		public int RPGuaranteeTypeLastOccurrenceIndex = 0;
		public string RPGuaranteeTypeIdentifier = null; 
		public string RPGuaranteeTypeIdentifierScheme = null; 
		public string RPGuaranteeTypeIdentifierTFN = null; 
		public DateTime? RPGuaranteeTypeStartDate = null; 
		public DateTime? RPGuaranteeTypeEndDate = null; 
		public decimal? IDS275 = null; 
		public decimal? IDS276 = null; 
		
		public string RPGeneralDeductionId = null; 
		public bool RPGeneralDeductionExists = false;
	public int RPGeneralDeductionCount = 0;
		public int RPGeneralDeductionOccurrenceIndex = 0;
		public int RPGeneralDeductionLastOccurrenceIndex = 0;
		public string RPGeneralDeductionIdentifier = null; 
		public string RPGeneralDeductionIdentifierScheme = null; 
		public string RPGeneralDeductionIdentifierTFN = null; 
		public DateTime? RPGeneralDeductionStartDate = null; 
		public DateTime? RPGeneralDeductionEndDate = null; 
		public decimal? IDS296 = null; 
		
		public string RPHedgingId = null; 
		public bool RPHedgingExists = false;
	public int RPHedgingCount = 0;
		public int RPHedgingOccurrenceIndex = 0;
		public int RPHedgingLastOccurrenceIndex = 0;
		public string RPHedgingIdentifier = null; 
		public string RPHedgingIdentifierScheme = null; 
		public string RPHedgingIdentifierTFN = null; 
		public DateTime? RPHedgingStartDate = null; 
		public DateTime? RPHedgingEndDate = null; 
		public decimal? IDS290 = null; 
		public decimal? IDS291 = null; 
		
		public string RPInvestmentId = null; 
		public bool RPInvestmentExists = false;
	public int RPInvestmentCount = 0;
		public int RPInvestmentOccurrenceIndex = 0;
		public int RPInvestmentLastOccurrenceIndex = 0;
		public string RPInvestmentIdentifier = null; 
		public string RPInvestmentIdentifierScheme = null; 
		public string RPInvestmentIdentifierTFN = null; 
		public DateTime? RPInvestmentStartDate = null; 
		public DateTime? RPInvestmentEndDate = null; 
		public decimal? IDS284 = null; 
		public decimal? IDS285 = null; 
		
		public string RPLendingId = null; 
		public bool RPLendingExists = false;
	public int RPLendingCount = 0;
		public int RPLendingOccurrenceIndex = 0;
		public int RPLendingLastOccurrenceIndex = 0;
		public string RPLendingIdentifier = null; 
		public string RPLendingIdentifierScheme = null; 
		public string RPLendingIdentifierTFN = null; 
		public DateTime? RPLendingStartDate = null; 
		public DateTime? RPLendingEndDate = null; 
		public decimal? IDS272 = null; 
		public decimal? IDS273 = null; 
		
		public string RPOtherId = null; 
		public bool RPOtherExists = false;
	public int RPOtherCount = 0;
		public int RPOtherOccurrenceIndex = 0;
		public int RPOtherLastOccurrenceIndex = 0;
		public string RPOtherIdentifier = null; 
		public string RPOtherIdentifierScheme = null; 
		public string RPOtherIdentifierTFN = null; 
		public DateTime? RPOtherStartDate = null; 
		public DateTime? RPOtherEndDate = null; 
		public decimal? IDS293 = null; 
		public decimal? IDS294 = null; 
		
		public string RPTotalNetId = null; 
		public bool RPTotalNetExists = false;
	public int RPTotalNetCount = 0;
		public int RPTotalNetOccurrenceIndex = 0;
		public int RPTotalNetLastOccurrenceIndex = 0;
		public string RPTotalNetIdentifier = null; 
		public string RPTotalNetIdentifierScheme = null; 
		public string RPTotalNetIdentifierTFN = null; 
		public DateTime? RPTotalNetStartDate = null; 
		public DateTime? RPTotalNetEndDate = null; 
		public decimal? IDS303 = null; 
		public decimal? IDS304 = null; 
		
		public string RPTradingId = null; 
		public bool RPTradingExists = false;
	public int RPTradingCount = 0;
		public int RPTradingOccurrenceIndex = 0;
		public int RPTradingLastOccurrenceIndex = 0;
		public string RPTradingIdentifier = null; 
		public string RPTradingIdentifierScheme = null; 
		public string RPTradingIdentifierTFN = null; 
		public DateTime? RPTradingStartDate = null; 
		public DateTime? RPTradingEndDate = null; 
		public decimal? IDS278 = null; 
		public decimal? IDS279 = null; 
		
		public string RPLeasingId = null; 
		public bool RPLeasingExists = false;
	public int RPLeasingCount = 0;
		public int RPLeasingOccurrenceIndex = 0;
		public int RPLeasingLastOccurrenceIndex = 0;
		public string RPLeasingIdentifier = null; 
		public string RPLeasingIdentifierScheme = null; 
		public string RPLeasingIdentifierTFN = null; 
		public DateTime? RPLeasingStartDate = null; 
		public DateTime? RPLeasingEndDate = null; 
		public decimal? IDS326 = null; 
		public decimal? IDS327 = null; 
		
		/// <summary>
		/// RPCFCLC, RPCFCSP and RPCFCUC follow the same order: decimal? values with a string in
		/// fourth place. The exception is that RPCFCLC has four values, IDS378 to IDS381, where the
		/// other two blocks have three. The blocks therefore cannot be mapped one to one by
		/// position after that point.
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
		public decimal? IDS185 = null; 
		public decimal? IDS368 = null; 
		public decimal? IDS372 = null; 
		public string IDS375 = null; 
		public decimal? IDS436 = null; 
		public decimal? IDS440 = null; 
		public decimal? IDS188 = null; 
		public decimal? IDS443 = null; 
		public decimal? IDS447 = null; 
		public decimal? IDS378 = null; 
		public decimal? IDS379 = null; 
		public decimal? IDS380 = null; 
		public decimal? IDS381 = null; 
		public decimal? IDS451 = null; 
		public decimal? IDS196 = null; 
		public decimal? IDS200 = null; 
		public decimal? IDS320 = null; 
		
		public string RPCFCSPId = null; 
		public bool RPCFCSPExists = false;
	public int RPCFCSPCount = 0;
		public int RPCFCSPOccurrenceIndex = 0;
		public int RPCFCSPLastOccurrenceIndex = 0;
		public string RPCFCSPIdentifier = null; 
		public string RPCFCSPIdentifierScheme = null; 
		public string RPCFCSPIdentifierTFN = null; 
		public DateTime? RPCFCSPStartDate = null; 
		public DateTime? RPCFCSPEndDate = null; 
		public decimal? IDS186 = null; 
		public decimal? IDS369 = null; 
		public decimal? IDS373 = null; 
		public string IDS376 = null; 
		public decimal? IDS437 = null; 
		public decimal? IDS441 = null; 
		public decimal? IDS189 = null; 
		public decimal? IDS444 = null; 
		public decimal? IDS448 = null; 
		public decimal? IDS382 = null; 
		public decimal? IDS383 = null; 
		public decimal? IDS384 = null; 
		public decimal? IDS452 = null; 
		public decimal? IDS197 = null; 
		public decimal? IDS201 = null; 
		public decimal? IDS321 = null; 
		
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
		public decimal? IDS187 = null; 
		public decimal? IDS370 = null; 
		public decimal? IDS374 = null; 
		public string IDS377 = null; 
		public decimal? IDS438 = null; 
		public decimal? IDS442 = null; 
		public decimal? IDS190 = null; 
		public decimal? IDS445 = null; 
		public decimal? IDS449 = null; 
		public decimal? IDS385 = null; 
		public decimal? IDS386 = null; 
		public decimal? IDS387 = null; 
		public decimal? IDS453 = null; 
		public decimal? IDS198 = null; 
		public decimal? IDS202 = null; 
		public decimal? IDS322 = null; 
		
		/// <summary>
		/// Restructuring events are a list of context objects rather than a prefixed block. Each
		/// RPRestructuringEventContext keeps its own header and mostly string values. The list
		/// starts as null.
		/// </summary>
		public List<RPRestructuringEventContext> RPRestructuringEventContextCollection = null; 
		
		public string RPDTAId = null; 
		public bool RPDTAExists = false;
	public int RPDTACount = 0;
		public int RPDTAOccurrenceIndex = 0;
		public int RPDTALastOccurrenceIndex = 0;
		public string RPDTAIdentifier = null; 
		public string RPDTAIdentifierScheme = null; 
		public string RPDTAIdentifierTFN = null; 
		public DateTime? RPDTAStartDate = null; 
		public DateTime? RPDTAEndDate = null; 
		/// <summary>
		/// RPDTA pairs a bool? with a decimal?. The two are independent, so a true IDS315 with a
		/// null IDS316, or the reverse, can be stored.
		/// </summary>
		public bool? IDS315 = null; 
		public decimal? IDS316 = null; 
		
		/// <summary>
		/// RPs128F and RPs128FA are separate blocks with one decimal? value each. The shared start
		/// of their names does not link them; both have their own ten header fields.
		/// </summary>
		public string RPs128FId = null; 
		public bool RPs128FExists = false;
	public int RPs128FCount = 0;
		public int RPs128FOccurrenceIndex = 0;
		public int RPs128FLastOccurrenceIndex = 0;
		public string RPs128FIdentifier = null; 
		public string RPs128FIdentifierScheme = null; 
		public string RPs128FIdentifierTFN = null; 
		public DateTime? RPs128FStartDate = null; 
		public DateTime? RPs128FEndDate = null; 
		public decimal? IDS318 = null; 
		
		public string RPs128FAId = null; 
		public bool RPs128FAExists = false;
	public int RPs128FACount = 0;
		public int RPs128FAOccurrenceIndex = 0;
		public int RPs128FALastOccurrenceIndex = 0;
		public string RPs128FAIdentifier = null; 
		public string RPs128FAIdentifierScheme = null; 
		public string RPs128FAIdentifierTFN = null; 
		public DateTime? RPs128FAStartDate = null; 
		public DateTime? RPs128FAEndDate = null; 
		public decimal? IDS319 = null; 
		
		/// <summary>
		/// The RelatedParty blocks have the full header and one decimal? value each. No field ties
		/// a RelatedParty block to the block of the same base name above, so the two are read and
		/// set separately.
		/// </summary>
		public string RPAdvisoryRelatedPartyId = null; 
		public bool RPAdvisoryRelatedPartyExists = false;
	public int RPAdvisoryRelatedPartyCount = 0;
		public int RPAdvisoryRelatedPartyOccurrenceIndex = 0;
		public int RPAdvisoryRelatedPartyLastOccurrenceIndex = 0;
		public string RPAdvisoryRelatedPartyIdentifier = null; 
		public string RPAdvisoryRelatedPartyIdentifierScheme = null; 
		public string RPAdvisoryRelatedPartyIdentifierTFN = null; 
		public DateTime? RPAdvisoryRelatedPartyStartDate = null; 
		public DateTime? RPAdvisoryRelatedPartyEndDate = null; 
		public decimal? IDS289 = null; 
		
		public string RPBorrowingRelatedPartyId = null; 
		public bool RPBorrowingRelatedPartyExists = false;
	public int RPBorrowingRelatedPartyCount = 0;
		public int RPBorrowingRelatedPartyOccurrenceIndex = 0;
		public int RPBorrowingRelatedPartyLastOccurrenceIndex = 0;
		public string RPBorrowingRelatedPartyIdentifier = null; 
		public string RPBorrowingRelatedPartyIdentifierScheme = null; 
		public string RPBorrowingRelatedPartyIdentifierTFN = null; 
		public DateTime? RPBorrowingRelatedPartyStartDate = null; 
		public DateTime? RPBorrowingRelatedPartyEndDate = null; 
		public decimal? IDS271 = null; 
		
		public string RPEligibleContractRelatedPartyId = null; 
		public bool RPEligibleContractRelatedPartyExists = false;
	public int RPEligibleContractRelatedPartyCount = 0;
		public int RPEligibleContractRelatedPartyOccurrenceIndex = 0;
		public int RPEligibleContractRelatedPartyLastOccurrenceIndex = 0;
		public string RPEligibleContractRelatedPartyIdentifier = null; 
		public string RPEligibleContractRelatedPartyIdentifierScheme = null; 
		public string RPEligibleContractRelatedPartyIdentifierTFN = null; 
		public DateTime? RPEligibleContractRelatedPartyStartDate = null; 
		public DateTime? RPEligibleContractRelatedPartyEndDate = null; 
		public decimal? IDS283 = null; 
		
		public string RPGuaranteeTypeRelatedPartyId = null; 
		public bool RPGuaranteeTypeRelatedPartyExists = false;
	public int RPGuaranteeTypeRelatedPartyCount = 0;
		public int RPGuaranteeTypeRelatedPartyOccurrenceIndex = 0;
		public int RPGuaranteeTypeRelatedPartyLastOccurrenceIndex = 0;
		public string RPGuaranteeTypeRelatedPartyIdentifier = null; 
		public string RPGuaranteeTypeRelatedPartyIdentifierScheme = null; 
		public string RPGuaranteeTypeRelatedPartyIdentifierTFN = null; 
		public DateTime? RPGuaranteeTypeRelatedPartyStartDate = null; 
		public DateTime? RPGuaranteeTypeRelatedPartyEndDate = null; 
		public decimal? IDS277 = null; 
		
		public string RPHedgingRelatedPartyId = null; 
		public bool RPHedgingRelatedPartyExists = false;
	public int RPHedgingRelatedPartyCount = 0;
		public int RPHedgingRelatedPartyOccurrenceIndex = 0;
		public int RPHedgingRelatedPartyLastOccurrenceIndex = 0;
		public string RPHedgingRelatedPartyIdentifier = null; 
		public string RPHedgingRelatedPartyIdentifierScheme = null; 
		public string RPHedgingRelatedPartyIdentifierTFN = null; 
		public DateTime? RPHedgingRelatedPartyStartDate = null; 
		public DateTime? RPHedgingRelatedPartyEndDate = null; 
		public decimal? IDS292 = null; 
		
		public string RPInvestmentRelatedPartyId = null; 
		public bool RPInvestmentRelatedPartyExists = false;
	public int RPInvestmentRelatedPartyCount = 0;
		public int RPInvestmentRelatedPartyOccurrenceIndex = 0;
		public int RPInvestmentRelatedPartyLastOccurrenceIndex = 0;
		public string RPInvestmentRelatedPartyIdentifier = null; 
		public string RPInvestmentRelatedPartyIdentifierScheme = null; 
		public string RPInvestmentRelatedPartyIdentifierTFN = null; 
		public DateTime? RPInvestmentRelatedPartyStartDate = null; 
		public DateTime? RPInvestmentRelatedPartyEndDate = null; 
		public decimal? IDS286 = null; 
		
		public string RPLendingRelatedPartyId = null; 
		public bool RPLendingRelatedPartyExists = false;
	public int RPLendingRelatedPartyCount = 0;
		public int RPLendingRelatedPartyOccurrenceIndex = 0;
		public int RPLendingRelatedPartyLastOccurrenceIndex = 0;
		public string RPLendingRelatedPartyIdentifier = null; 
		public string RPLendingRelatedPartyIdentifierScheme = null; 
		public string RPLendingRelatedPartyIdentifierTFN = null; 
		public DateTime? RPLendingRelatedPartyStartDate = null; 
		public DateTime? RPLendingRelatedPartyEndDate = null; 
		public decimal? IDS274 = null; 
		
		public string RPOtherRelatedPartyId = null; 
		public bool RPOtherRelatedPartyExists = false;
	public int RPOtherRelatedPartyCount = 0;
		public int RPOtherRelatedPartyOccurrenceIndex = 0;
		public int RPOtherRelatedPartyLastOccurrenceIndex = 0;
		public string RPOtherRelatedPartyIdentifier = null; 
		public string RPOtherRelatedPartyIdentifierScheme = null; 
		public string RPOtherRelatedPartyIdentifierTFN = null; 
		public DateTime? RPOtherRelatedPartyStartDate = null; 
		public DateTime? RPOtherRelatedPartyEndDate = null; 
		public decimal? IDS295 = null; 
		
		public string RPTotalNetRelatedPartyId = null; 
		public bool RPTotalNetRelatedPartyExists = false;
	public int RPTotalNetRelatedPartyCount = 0;
		public int RPTotalNetRelatedPartyOccurrenceIndex = 0;
		public int RPTotalNetRelatedPartyLastOccurrenceIndex = 0;
		public string RPTotalNetRelatedPartyIdentifier = null; 
		public string RPTotalNetRelatedPartyIdentifierScheme = null; 
		public string RPTotalNetRelatedPartyIdentifierTFN = null; 
		public DateTime? RPTotalNetRelatedPartyStartDate = null; 
		public DateTime? RPTotalNetRelatedPartyEndDate = null; 
		public decimal? IDS305 = null; 
		
		public string RPTradingRelatedPartyId = null; 
		public bool RPTradingRelatedPartyExists = false;
	public int RPTradingRelatedPartyCount = 0;
		public int RPTradingRelatedPartyOccurrenceIndex = 0;
		public int RPTradingRelatedPartyLastOccurrenceIndex = 0;
		public string RPTradingRelatedPartyIdentifier = null; 
		public string RPTradingRelatedPartyIdentifierScheme = null; 
		public string RPTradingRelatedPartyIdentifierTFN = null; 
		public DateTime? RPTradingRelatedPartyStartDate = null; 
		public DateTime? RPTradingRelatedPartyEndDate = null; 
		public decimal? IDS280 = null; 
		
		public string RPLeasingRelatedPartyId = null; 
		public bool RPLeasingRelatedPartyExists = false;
	public int RPLeasingRelatedPartyCount = 0;
		public int RPLeasingRelatedPartyOccurrenceIndex = 0;
		public int RPLeasingRelatedPartyLastOccurrenceIndex = 0;
		public string RPLeasingRelatedPartyIdentifier = null; 
		public string RPLeasingRelatedPartyIdentifierScheme = null; 
		public string RPLeasingRelatedPartyIdentifierTFN = null; 
		public DateTime? RPLeasingRelatedPartyStartDate = null; 
		public DateTime? RPLeasingRelatedPartyEndDate = null; 
		public decimal? IDS328 = null; 
		
		/// <summary>
		/// Internally recorded dealings are another list of context objects. Its entries carry a
		/// string and two decimal? values besides the header, and nothing in the code ties them to
		/// the RPBranchOperations block.
		/// </summary>
		public List<RPBranchOperationsInternallyRecordedDealingsContext> RPBranchOperationsInternallyRecordedDealingsContextCollection = null; 
		
		/// <summary>
		/// The interest-free block has two values and the interest-bearing block four. The
		/// RPOtherFinancialDealings pair below has two values each, with the numbers split across
		/// blocks: IDS99 and IDS101 in one, IDS98 and IDS100 in the other.
		/// </summary>
		public string RPBranchOperationsInterestFreeId = null; 
		public bool RPBranchOperationsInterestFreeExists = false;
	public int RPBranchOperationsInterestFreeCount = 0;
		public int RPBranchOperationsInterestFreeOccurrenceIndex = 0;
		public int RPBranchOperationsInterestFreeLastOccurrenceIndex = 0;
		public string RPBranchOperationsInterestFreeIdentifier = null; 
		public string RPBranchOperationsInterestFreeIdentifierScheme = null; 
		public string RPBranchOperationsInterestFreeIdentifierTFN = null; 
		public DateTime? RPBranchOperationsInterestFreeStartDate = null; 
		public DateTime? RPBranchOperationsInterestFreeEndDate = null; 
		public decimal? IDS165 = null; 
		public decimal? IDS166 = null; 
		
		public string RPBranchOperationsInterestBearingId = null; 
		public bool RPBranchOperationsInterestBearingExists = false;
	public int RPBranchOperationsInterestBearingCount = 0;
		public int RPBranchOperationsInterestBearingOccurrenceIndex = 0;
		public int RPBranchOperationsInterestBearingLastOccurrenceIndex = 0;
		public string RPBranchOperationsInterestBearingIdentifier = null; 
		public string RPBranchOperationsInterestBearingIdentifierScheme = null; 
		public string RPBranchOperationsInterestBearingIdentifierTFN = null; 
		public DateTime? RPBranchOperationsInterestBearingStartDate = null; 
		public DateTime? RPBranchOperationsInterestBearingEndDate = null; 
		public decimal? IDS161 = null; 
		public decimal? IDS162 = null; 
		public decimal? IDS163 = null; 
		public decimal? IDS164 = null; 
		
		public string RPOtherFinancialDealingsInterestFreeId = null; 
		public bool RPOtherFinancialDealingsInterestFreeExists = false;
	public int RPOtherFinancialDealingsInterestFreeCount = 0;
		public int RPOtherFinancialDealingsInterestFreeOccurrenceIndex = 0;
		public int RPOtherFinancialDealingsInterestFreeLastOccurrenceIndex = 0;
		public string RPOtherFinancialDealingsInterestFreeIdentifier = null; 
		public string RPOtherFinancialDealingsInterestFreeIdentifierScheme = null; 
		public string RPOtherFinancialDealingsInterestFreeIdentifierTFN = null; 
		public DateTime? RPOtherFinancialDealingsInterestFreeStartDate = null; 
		public DateTime? RPOtherFinancialDealingsInterestFreeEndDate = null; 
		public decimal? IDS99 = null; 
		public decimal? IDS101 = null; 
		
		public string RPOtherFinancialDealingsInterestBearingId = null; 
		public bool RPOtherFinancialDealingsInterestBearingExists = false;
	public int RPOtherFinancialDealingsInterestBearingCount = 0;
		public int RPOtherFinancialDealingsInterestBearingOccurrenceIndex = 0;
		public int RPOtherFinancialDealingsInterestBearingLastOccurrenceIndex = 0;
		public string RPOtherFinancialDealingsInterestBearingIdentifier = null; 
		public string RPOtherFinancialDealingsInterestBearingIdentifierScheme = null; 
		public string RPOtherFinancialDealingsInterestBearingIdentifierTFN = null; 
		public DateTime? RPOtherFinancialDealingsInterestBearingStartDate = null; 
		public DateTime? RPOtherFinancialDealingsInterestBearingEndDate = null; 
		public decimal? IDS98 = null; 
		public decimal? IDS100 = null; 
		
		/// <summary>
		/// RPForeignHubs has its header but no value fields. The hub arrangements that follow are a
		/// separate collection on the root object, not members of this block.
		/// </summary>
		public string RPForeignHubsId = null; 
		public bool RPForeignHubsExists = false;
	public int RPForeignHubsCount = 0;
		public int RPForeignHubsOccurrenceIndex = 0;
		public int RPForeignHubsLastOccurrenceIndex = 0;
		public string RPForeignHubsIdentifier = null; 
		public string RPForeignHubsIdentifierScheme = null; 
		public string RPForeignHubsIdentifierTFN = null; 
		public DateTime? RPForeignHubsStartDate = null; 
		public DateTime? RPForeignHubsEndDate = null; 
		
		public bool HubArrangementCollectionExists = false; 
		public int HubArrangementCollectionCount = 0; 
		public List<HubArrangement> HubArrangementCollection = null; 
		
		/// <summary>
		/// RPHybridInstruments holds one decimal? value after its header, and RPTOFA below holds
		/// three.
		/// </summary>
		public string RPHybridInstrumentsId = null; 
		public bool RPHybridInstrumentsExists = false;
	public int RPHybridInstrumentsCount = 0;
		public int RPHybridInstrumentsOccurrenceIndex = 0;
		public int RPHybridInstrumentsLastOccurrenceIndex = 0;
		public string RPHybridInstrumentsIdentifier = null; 
		public string RPHybridInstrumentsIdentifierScheme = null; 
		public string RPHybridInstrumentsIdentifierTFN = null; 
		public DateTime? RPHybridInstrumentsStartDate = null; 
		public DateTime? RPHybridInstrumentsEndDate = null; 
		public decimal? IDS483 = null; 
		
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
		public decimal? IDS430 = null; 
		public decimal? IDS431 = null; 
		public decimal? IDS432 = null; 
		
		
		/// <summary>
		/// Entry type for ForeignCountriesCollection. As a nested class it has no reference to the
		/// IDS2021 that lists it. Its OccurrenceIndex is an ordinary field that nothing keeps equal
		/// to the entry's index in the list: an entry at list index 2 can carry OccurrenceIndex 0.
		/// </summary>
		public class ForeignCountries
		{
			public int OccurrenceIndex = 0; 
			/// <summary>
			/// IDS418 is the entry's only string field. IDS7 and IDS8 are entry-level decimal?
			/// values beside the per-code list. Nothing here adds up the ActivityCode values into
			/// IDS7 or IDS8, so any agreement between them is left to the caller.
			/// </summary>
			public string IDS418 = null; 
			
			/// <summary>
			/// A second-level collection within each entry. It has the same unlinked Exists, Count
			/// and List fields as the root collections, and its list starts as null.
			/// </summary>
			public bool ForeignCountries_ActivityCodeCollectionExists = false; 
			public int ForeignCountries_ActivityCodeCollectionCount = 0; 
			public List<ForeignCountries_ActivityCode> ForeignCountries_ActivityCodeCollection = null; 
			
			public decimal? IDS7 = null; 
			public decimal? IDS8 = null; 
			
			/// <summary>
			/// The innermost entry holds a string and two decimal? values. Outside ForeignCountries
			/// it must be named IDS2021.ForeignCountries.ForeignCountries_ActivityCode. Even the
			/// root class has to write ForeignCountries.ForeignCountries_ActivityCode to refer to
			/// it.
			/// </summary>
			public class ForeignCountries_ActivityCode
			{
				public int OccurrenceIndex = 0; 
				public string IDS419 = null; 
				public decimal? IDS5 = null; 
				public decimal? IDS6 = null; 
				
			}
		}
		
		/// <summary>
		/// Same two-level shape as ForeignCountries, with IDS420, IDS14 and IDS15 at entry level
		/// and IDS421, IDS12 and IDS13 per code. The two classes share no base type, so code
		/// handling both needs a separate path for each or its own mapping.
		/// </summary>
		public class SpecifiedCountries
		{
			public int OccurrenceIndex = 0; 
			public string IDS420 = null; 
			
			public bool SpecifiedCountries_ActivityCodeCollectionExists = false; 
			public int SpecifiedCountries_ActivityCodeCollectionCount = 0; 
			public List<SpecifiedCountries_ActivityCode> SpecifiedCountries_ActivityCodeCollection = null; 
			
			public decimal? IDS14 = null; 
			public decimal? IDS15 = null; 
			
			public class SpecifiedCountries_ActivityCode
			{
				public int OccurrenceIndex = 0; 
				public string IDS421 = null; 
				public decimal? IDS12 = null; 
				public decimal? IDS13 = null; 
				
			}
		}
		
		/// <summary>
		/// Same two-level shape again, with a currency-code sub-collection in place of the activity
		/// codes, and its own independent Exists, Count and List fields.
		/// </summary>
		public class TransactionType
		{
			public int OccurrenceIndex = 0; 
			public string IDS422 = null; 
			
			public bool TransactionType_CurrencyCodeCollectionExists = false; 
			public int TransactionType_CurrencyCodeCollectionCount = 0; 
			public List<TransactionType_CurrencyCode> TransactionType_CurrencyCodeCollection = null; 
			
			public decimal? IDS338 = null; 
			public decimal? IDS339 = null; 
			
			public class TransactionType_CurrencyCode
			{
				public int OccurrenceIndex = 0; 
				public string IDS423 = null; 
				public decimal? IDS336 = null; 
				public decimal? IDS337 = null; 
				
			}
		}
		
		/// <summary>
		/// Flat entry with three strings, two decimal? values and one bool?, plus OccurrenceIndex.
		/// It has no sub-collection.
		/// </summary>
		public class MaterialArrangements
		{
			public int OccurrenceIndex = 0; 
			public string IDS460 = null; 
			public string IDS461 = null; 
			public decimal? IDS462 = null; 
			public decimal? IDS463 = null; 
			public string IDS464 = null; 
			public bool? IDS465 = null; 
			
		}
		
		/// <summary>
		/// Flat entry with two strings and two decimal? values, plus OccurrenceIndex.
		/// </summary>
		public class HybridPayerMismatch
		{
			public int OccurrenceIndex = 0; 
			public string IDS470 = null; 
			public decimal? IDS471 = null; 
			public decimal? IDS472 = null; 
			public string IDS473 = null; 
			
		}
		
		/// <summary>
		/// Flat entry with one string and one bool?, plus OccurrenceIndex.
		/// </summary>
		public class HybridArrangementRestructure
		{
			public int OccurrenceIndex = 0; 
			public string IDS475 = null; 
			public bool? IDS476 = null; 
			
		}
		
		/// <summary>
		/// Unlike the flat entries, this class repeats the whole ten-field header without a prefix.
		/// Besides the header it holds a dimension-value string and two IDS values. Nothing keeps
		/// dimension values distinct across the list, so two entries with the same value are both
		/// stored.
		/// </summary>
		public class RPTrustExemptionCodeContext
		{
			
			public string Id = null; 
			/// <summary>
			/// Exists and Count here belong to a single entry. They are independent of the list's
			/// length and of the root RPExists and RPCount.
			/// </summary>
			public bool Exists = false;
		public int Count = 0;
			public int OccurrenceIndex = 0;
			public int LastOccurrenceIndex = 0;
			public string Identifier = null; 
			public string IdentifierScheme = null; 
			public string IdentifierTFN = null; 
			public DateTime? StartDate = null; 
			public DateTime? EndDate = null; 
			public string TransferorTrustExemptionCodeDimensionValue = null; 
			public string IDS215 = null; 
			public decimal? IDS214 = null; 
			
		}
		
		/// <summary>
		/// Context entry with the unprefixed header, a dimension-value string, six IDS strings and
		/// one bool?. It holds no decimal? values.
		/// </summary>
		public class RPRestructuringEventContext
		{
			
			public string Id = null; 
			public bool Exists = false;
		public int Count = 0;
			public int OccurrenceIndex = 0;
			public int LastOccurrenceIndex = 0;
			public string Identifier = null; 
			public string IdentifierScheme = null; 
			public string IdentifierTFN = null; 
			public DateTime? StartDate = null; 
			public DateTime? EndDate = null; 
			public string RestructuringEventDimensionValue = null; 
			public string IDS157 = null; 
			public string IDS152 = null; 
			public string IDS153 = null; 
			public string IDS154 = null; 
			public string IDS155 = null; 
			public string IDS156 = null; 
			public bool? IDS158 = null; 
			
		}
		
		/// <summary>
		/// Context entry with the unprefixed header, a dimension-value string, one more string and
		/// two decimal? values.
		/// </summary>
		public class RPBranchOperationsInternallyRecordedDealingsContext
		{
			
			public string Id = null; 
			public bool Exists = false;
		public int Count = 0;
			public int OccurrenceIndex = 0;
			public int LastOccurrenceIndex = 0;
			public string Identifier = null; 
			public string IdentifierScheme = null; 
			public string IdentifierTFN = null; 
			public DateTime? StartDate = null; 
			public DateTime? EndDate = null; 
			public string InternallyRecordedDealingsDimensionValue = null; 
			public string IDS171 = null; 
			public decimal? IDS169 = null; 
			public decimal? IDS170 = null; 
			
		}
		
		/// <summary>
		/// Flat entry for HubArrangementCollection with a string and two decimal? values. It holds
		/// no reference to the RPForeignHubs block or to the root object.
		/// </summary>
		public class HubArrangement
		{
			public int OccurrenceIndex = 0; 
			public string IDS394 = null; 
			public decimal? IDS395 = null; 
			public decimal? IDS396 = null; 
			
		}
		
		
	}
}
