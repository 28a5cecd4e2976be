/*
 * Holds one record's values as public, mutable fields; there are no methods, constructor or
 * checks, so other code writes and reads the fields directly. The fields come in groups. An
 * RP-prefixed group holds an Id, an Exists flag, a Count, two occurrence indexes, three identifier
 * strings and a start and end date, and the IDS-numbered values declared after it go with that
 * group. Repeating data sits in nested classes held in List fields, with an Exists flag and a
 * Count declared beside each list; nothing here keeps the three in agreement. A new instance has
 * every list, string and nullable value null, every bool false and every int zero.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    /// <summary>
    /// A plain reference type, so passing an instance hands over the same object and a change made
    /// through one reference shows through all of them. Fields, not properties, carry the data, so
    /// a serializer or binder that only looks at properties will not see them. For example,
    /// System.Text.Json skips fields unless field inclusion is turned on.
    /// </summary>
    public class IDS2020
    {
        
        /// <summary>
        /// A plain string with no format check. It is null on a new instance, and an empty string
        /// is a different value that a null test alone will not catch.
        /// </summary>
        public string	RPId;
        /// <summary>
        /// Defaults to false and is not tied to any other field. A populated RPIdentifier with
        /// RPExists still false can be represented, so readers have to test this flag itself rather
        /// than infer it from other fields.
        /// </summary>
        public bool	RPExists;
        /// <summary>
        /// No lower bound and no link to RPExists: a fresh instance reads Count 0 with Exists
        /// false, but Count 3 with Exists false is just as possible if the filling code sets only
        /// one of them.
        /// </summary>
        public int	RPCount;
        /// <summary>
        /// Neither index is checked against the other or against RPCount. On a new instance both
        /// are 0, so an unfilled group reads as occurrence 0 of last occurrence 0 rather than as
        /// "no occurrence".
        /// </summary>
        public int	RPOccurrenceIndex;
        public int	RPLastOccurrenceIndex;
        /// <summary>
        /// The three identifier strings are stored independently; none is derived from another
        /// here. Setting RPIdentifier leaves RPIdentifierScheme and RPIdentifierTFN unchanged, so
        /// code that needs a matching scheme must set both.
        /// </summary>
        public string	RPIdentifier;
        public string	RPIdentifierScheme;
        public string	RPIdentifierTFN;
        /// <summary>
        /// Null marks a missing date. Comparisons on DateTime? are lifted: RPStartDate &lt;
        /// RPEndDate is false when either side is null, so a check written that way treats a
        /// missing date the same as a failed ordering. Nothing here stops an end date earlier than
        /// the start date.
        /// </summary>
        public DateTime?	RPStartDate;
        public DateTime? RPEndDate;
        /// <summary>
        /// Nullable bools keep "not given" (null) apart from false. An if needs an explicit test
        /// such as IDS330 == true, and the lifted &amp; and | use three-valued logic: null &amp;
        /// false is false, null | true is true, and null &amp; true stays null.
        /// </summary>
        public bool? IDS330;
        public bool? IDS331;
        public bool? IDS1;
        public bool? IDS425;
        public bool? IDS2;
        /// <summary>
        /// This flag and the count below are stored beside ForeignCountriesCollection, not computed
        /// from it. A list holding two items can sit next to Count 0 and Exists false until the
        /// code that fills the list updates both.
        /// </summary>
        public bool	ForeignCountriesCollectionExists;
        public int	ForeignCountriesCollectionCount;
        /// <summary>
        /// A nested class that holds a further nested class and a list of it, so an activity code
        /// is reached in two steps: an item of ForeignCountriesCollection, then its
        /// ForeignCountries_ActivityCodeCollection. From outside, the inner type's full name is
        /// IDS2020.ForeignCountries.ForeignCountries_ActivityCode.
        /// </summary>
        public class ForeignCountries
        {
            /// <summary>
            /// Stored, not taken from the item's position in the list. The item at list position 0
            /// can carry OccurrenceIndex 1, or the same value as another item, so code that pairs
            /// items by index must read this field rather than count.
            /// </summary>
            public int OccurrenceIndex;
            public string	IDS418;	
        /// <summary>
        /// This flag and the count on the next line belong to one ForeignCountries item and
        /// describe only that item's inner activity-code list. Two countries can therefore report
        /// different counts, and the outer ForeignCountriesCollectionCount is unaffected by them.
        /// </summary>
        public bool ForeignCountries_ActivityCodeCollectionExists;
            
            public int	ForeignCountries_ActivityCodeCollectionCount;
        public class ForeignCountries_ActivityCode
        {
            public int OccurrenceIndex;
            public string	IDS419;	
        /// <summary>
        /// Lifted arithmetic on decimal? yields null when either operand is null: IDS5 + IDS6 with
        /// 1500 and null gives null, not 1500. A total that should count a missing value as zero
        /// needs (IDS5 ?? 0) + (IDS6 ?? 0). Decimal stays in base ten, so 0.1m + 0.2m is exactly
        /// 0.3m.
        /// </summary>
        public decimal? IDS5;
        public decimal? IDS6;
}
        /// <summary>
        /// Null until assigned, because the class has no constructor. A foreach over it while still
        /// null throws NullReferenceException, so readers either test for null or rely on the
        /// filling code to assign an empty list.
        /// </summary>
        public List<ForeignCountries_ActivityCode> ForeignCountries_ActivityCodeCollection;
            /// <summary>
            /// These two amounts sit on the country item, one level above its activity codes. A
            /// country therefore carries its own pair of amounts separately from the pair on each
            /// activity code, and nothing here requires them to add up to each other.
            /// </summary>
            public decimal? IDS7;
        public decimal? IDS8;
}
        /// <summary>
        /// Assigning this list from one instance to another shares the same List object. Adding an
        /// item through either instance changes both, so a separate copy needs new
        /// List&lt;ForeignCountries&gt;(source), which still shares the item objects themselves.
        /// </summary>
        public List<ForeignCountries> ForeignCountriesCollection;
        /// <summary>
        /// A single flag at record level, outside both country collections, so it is not repeated
        /// per country.
        /// </summary>
        public bool? IDS9;
        /// <summary>
        /// SpecifiedCountries repeats the shape of ForeignCountries but is a separate type. An item
        /// of one cannot be added to the other's list without copying its fields across one by one.
        /// </summary>
        public bool	SpecifiedCountriesCollectionExists;
        public int	SpecifiedCountriesCollectionCount;
        /// <summary>
        /// As with ForeignCountries, the inner activity-code class and its list live inside each
        /// item. The outer SpecifiedCountriesCollectionExists and SpecifiedCountriesCollectionCount
        /// say nothing about the inner lists.
        /// </summary>
        public class SpecifiedCountries
        {
            /// <summary>
            /// Per-item index, set independently of the item's position in
            /// SpecifiedCountriesCollection; it starts at 0 on a new item.
            /// </summary>
            public int OccurrenceIndex;
            public string	IDS420;	
        /// <summary>
        /// Applies only to this item's own SpecifiedCountries_ActivityCodeCollection, which is null
        /// until assigned even when this flag is true.
        /// </summary>
        public bool SpecifiedCountries_ActivityCodeCollectionExists;
            
            public int	SpecifiedCountries_ActivityCodeCollectionCount;
        public class SpecifiedCountries_ActivityCode
        {
            public int OccurrenceIndex;
            public string	IDS421;	
        /// <summary>
        /// Both amounts are nullable, so an activity code can carry one without the other. A reader
        /// summing them across codes must choose whether a null counts as zero or makes the total
        /// unknown.
        /// </summary>
        public decimal? IDS12;
        public decimal? IDS13;
}
        public List<SpecifiedCountries_ActivityCode> SpecifiedCountries_ActivityCodeCollection;
            /// <summary>
            /// Amounts held per country item, apart from the per-activity-code pair declared inside
            /// the inner class.
            /// </summary>
            public decimal? IDS14;
        public decimal? IDS15;
}
        /// <summary>
        /// Null on a new instance, like the other collection fields, and not tied to
        /// SpecifiedCountriesCollectionCount.
        /// </summary>
        public List<SpecifiedCountries> SpecifiedCountriesCollection;
        public bool? IDS16;
        public bool? IDS21;
        public bool? IDS30;
        public bool? IDS35;
        public bool? IDS81;
        public bool? IDS87;
        public bool? IDS88;
        public bool? IDS97;
        public bool? IDS333;
        /// <summary>
        /// TransactionType follows the same two-level layout as the country classes: items with
        /// their own inner list of currency-code entries, plus an Exists flag and Count for each
        /// list.
        /// </summary>
        public bool	TransactionTypeCollectionExists;
        public int	TransactionTypeCollectionCount;
        public class TransactionType
        {
            /// <summary>
            /// Item index, stored rather than derived from list position; it defaults to 0.
            /// </summary>
            public int OccurrenceIndex;
            public string	IDS422;	
        /// <summary>
        /// Describes only this TransactionType item's inner currency-code list. It is false by
        /// default even if the list is assigned later.
        /// </summary>
        public bool TransactionType_CurrencyCodeCollectionExists;
            
            public int	TransactionType_CurrencyCodeCollectionCount;
        public class TransactionType_CurrencyCode
        {
            public int OccurrenceIndex;
            public string	IDS423;	
        /// <summary>
        /// Nullable amounts per currency-code entry. Adding them across entries with plain + gives
        /// null as soon as one entry has a null amount.
        /// </summary>
        public decimal? IDS336;
        public decimal? IDS337;
}
        public List<TransactionType_CurrencyCode> TransactionType_CurrencyCodeCollection;
            /// <summary>
            /// Amounts per transaction type, one level above the currency-code entries. Nothing
            /// here checks them against the sum of the entries' own amounts.
            /// </summary>
            public decimal? IDS338;
        public decimal? IDS339;
}
        /// <summary>
        /// Null until assigned; its length is not copied into TransactionTypeCollectionCount.
        /// </summary>
        public List<TransactionType> TransactionTypeCollection;
        public bool? IDS123;
        public bool? IDS129;
        public bool? IDS426;
        public bool? IDS138;
        public bool? IDS147;
        public bool? IDS150;
        public bool? IDS151;
        public bool? IDS159;
        public bool? IDS160;
        public bool? IDS172;
        public bool? IDS429;
        public bool? IDS177;
        /// <summary>
        /// A repeating string value with no Exists flag or Count beside it. Null and an empty list
        /// are different states here, duplicates are allowed, and items keep the order in which
        /// they were added.
        /// </summary>
        public List<string> IDS178Collection;
        public bool? IDS184;
        public bool? IDS367;
        public bool? IDS371;
        public bool? IDS433;
        public bool? IDS434;
        public bool? IDS435;
        public decimal? IDS439;
        public decimal? IDS191;
        public decimal? IDS192;
        public decimal? IDS193;
        public decimal? IDS446;
        public decimal? IDS450;
        public decimal? IDS388;
        public decimal? IDS454;
        /// <summary>
        /// Flags and amounts alternate through this run. A flag such as IDS195 is not linked in
        /// code to the amount after it, so an amount can be set while its neighbouring flag is null
        /// or false.
        /// </summary>
        public bool? IDS195;
        public decimal? IDS199;
        public bool? IDS206;
        public decimal? IDS207;
        public bool? IDS208;
        public decimal? IDS209;
        public decimal? IDS210;
        public decimal? IDS211;
        public decimal? IDS212;
        public bool? IDS213;
        public bool? IDS216;
        public bool? IDS393;
        public bool? IDS217;
        public decimal? IDS218;
        public decimal? IDS219;
        public bool? IDS220;
        public bool? IDS400;
        public bool? IDS401;
        public bool? IDS402;
        public bool? IDS221;
        /// <summary>
        /// Free-text values set among the flags and amounts. Null and empty are distinct, and no
        /// length or content check is made.
        /// </summary>
        public string	IDS222;	
        public string	IDS223;	
        public bool? IDS224;
        public string	IDS225;	
        public decimal? IDS226;
        public decimal? IDS227;
        public decimal? IDS228;
        public decimal? IDS229;
        public bool? IDS230;
        public decimal? IDS231;
        public decimal? IDS232;
        public decimal? IDS233;
        public decimal? IDS234;
        public decimal? IDS235;
        public decimal? IDS236;
        public decimal? IDS237;
        public decimal? IDS238;
        public decimal? IDS239;
        public decimal? IDS240;
        public bool? IDS241;
        public decimal? IDS242;
        public decimal? IDS243;
        public decimal? IDS244;
        public decimal? IDS245;
        public decimal? IDS246;
        public decimal? IDS247;
        public decimal? IDS248;
        public decimal? IDS249;
        public decimal? IDS250;
        public decimal? IDS251;
        public decimal? IDS252;
        public decimal? IDS253;
        public decimal? IDS254;
        /// <summary>
        /// One of several nullable flags in this run that sit before a block of amounts. The
        /// amounts stay writable whatever the flag holds.
        /// </summary>
        public bool? IDS255;
        public decimal? IDS256;
        public bool? IDS257;
        public decimal? IDS258;
        public decimal? IDS259;
        public decimal? IDS260;
        public decimal? IDS261;
        public decimal? IDS262;
        /// <summary>
        /// These two amounts are declared between IDS262 and IDS263 while their numbers are higher.
        /// Declaration order and number order differ, so code walking the fields should use names,
        /// not positions.
        /// </summary>
        public decimal? IDS323;
        public decimal? IDS324;
        public bool? IDS263;
        public decimal? IDS265;
        public decimal? IDS266;
        public decimal? IDS267;
        /// <summary>
        /// Four consecutive amounts, each nullable. A total of them with plain + is null if any one
        /// is missing.
        /// </summary>
        public decimal? IDS408;
        public decimal? IDS409;
        public decimal? IDS410;
        public decimal? IDS411;
        public bool? IDS412;
        public decimal? IDS415;
        public decimal? IDS416;
        public decimal? IDS417;
        /// <summary>
        /// A flag followed by an amount, both nullable and independent of each other.
        /// </summary>
        public bool? IDS455;
        public decimal? IDS456;
        public bool? IDS268;
        public bool? IDS309;
        public decimal? IDS310;
        public decimal? IDS311;
        public bool? IDS312;
        public decimal? IDS313;
        public bool? IDS314;
        /// <summary>
        /// A single string among the flags. Null and empty are distinct values.
        /// </summary>
        public string	IDS317;	
        public bool? IDS481;
        public bool? IDS458;
        public decimal? IDS482;
        /// <summary>
        /// MaterialArrangements is a flat nested class with no inner list. Each item mixes strings,
        /// two nullable amounts and a nullable flag.
        /// </summary>
        public bool	MaterialArrangementsCollectionExists;
        public int	MaterialArrangementsCollectionCount;
        public class MaterialArrangements
        {
            /// <summary>
            /// Set per item, not taken from its position in MaterialArrangementsCollection.
            /// </summary>
            public int OccurrenceIndex;
            public string	IDS460;	
        public string	IDS461;	
        /// <summary>
        /// A per-item nullable amount pair. Either can be null while the other holds a value.
        /// </summary>
        public decimal? IDS462;
        public decimal? IDS463;
        public string	IDS464;	
        /// <summary>
        /// A per-arrangement nullable flag, separate from the record-level flags declared after the
        /// collection.
        /// </summary>
        public bool? IDS465;
}
        public List<MaterialArrangements> MaterialArrangementsCollection;
        public bool? IDS466;
        public decimal? IDS467;
        public bool? IDS468;
        /// <summary>
        /// HybridPayerMismatch items carry two string values around a pair of nullable amounts. As
        /// with the other collections, the flag and count here are set by hand.
        /// </summary>
        public bool	HybridPayerMismatchCollectionExists;
        public int	HybridPayerMismatchCollectionCount;
        public class HybridPayerMismatch
        {
            /// <summary>
            /// Stored index per item; it does not change if the list is reordered.
            /// </summary>
            public int OccurrenceIndex;
            public string	IDS470;	
        public decimal? IDS471;
        public decimal? IDS472;
        public string	IDS473;	
}
        /// <summary>
        /// Null on a new instance. Readers need a null test before enumerating.
        /// </summary>
        public List<HybridPayerMismatch> HybridPayerMismatchCollection;
        public bool? IDS474;
        /// <summary>
        /// HybridArrangementRestructure items hold one string and one nullable flag each, with no
        /// inner list.
        /// </summary>
        public bool	HybridArrangementRestructureCollectionExists;
        public int	HybridArrangementRestructureCollectionCount;
        public class HybridArrangementRestructure
        {
            /// <summary>
            /// Stored per item and independent of list position.
            /// </summary>
            public int OccurrenceIndex;
            public string	IDS475;	
        public bool? IDS476;
}
        public List<HybridArrangementRestructure> HybridArrangementRestructureCollection;
        /// <summary>
        /// The record-level values that close this first block, declared before the RPQuarterly
        /// group starts.
        /// </summary>
        public bool? IDS477;
        public decimal? IDS478;
        public bool? IDS479;
        public decimal? IDS480;
        /// <summary>
        /// A second RP group with its own copies of Id, Exists, Count, indexes, identifier strings
        /// and dates. None of them is linked to the first group's fields, so RPQuarterlyIdentifier
        /// and RPIdentifier can differ.
        /// </summary>
        public string	RPQuarterlyId;
        public bool	RPQuarterlyExists;
        public int	RPQuarterlyCount;
        public int	RPQuarterlyOccurrenceIndex;
        public int	RPQuarterlyLastOccurrenceIndex;
        public string	RPQuarterlyIdentifier;
        public string	RPQuarterlyIdentifierScheme;
        public string	RPQuarterlyIdentifierTFN;
        /// <summary>
        /// Nullable dates for this group only. Comparing them with the first group's dates uses
        /// lifted comparison, which is false when either side is null.
        /// </summary>
        public DateTime?	RPQuarterlyStartDate;
        public DateTime? RPQuarterlyEndDate;
        public decimal? IDS173;
        public decimal? IDS174;
        public decimal? IDS175;
        public decimal? IDS176;
        public decimal? IDS264;
        public string	IDS407;	
        public decimal? IDS413;
        public string	IDS414;	
        /// <summary>
        /// Each RP group from here on repeats the same ten-field header under its own prefix,
        /// followed by its own value fields. Filling one group touches none of the others, so each
        /// group's Exists flag must be set on its own.
        /// </summary>
        public string	RPAssetManagementId;
        public bool	RPAssetManagementExists;
        public int	RPAssetManagementCount;
        public int	RPAssetManagementOccurrenceIndex;
        public int	RPAssetManagementLastOccurrenceIndex;
        public string	RPAssetManagementIdentifier;
        public string	RPAssetManagementIdentifierScheme;
        public string	RPAssetManagementIdentifierTFN;
        public DateTime?	RPAssetManagementStartDate;
        public DateTime? RPAssetManagementEndDate;
        /// <summary>
        /// Two nullable amounts and two strings follow this group's header. Amount and text can
        /// each be missing independently.
        /// </summary>
        public decimal? IDS72;
        public decimal? IDS73;
        public string	IDS74;	
        public string	IDS75;	
        /// <summary>
        /// The header for branch operations. It is separate from the later
        /// RPBranchOperationsInterestFree and RPBranchOperationsInterestBearing groups, which have
        /// their own headers.
        /// </summary>
        public string	RPBranchOperationsId;
        public bool	RPBranchOperationsExists;
        public int	RPBranchOperationsCount;
        public int	RPBranchOperationsOccurrenceIndex;
        public int	RPBranchOperationsLastOccurrenceIndex;
        public string	RPBranchOperationsIdentifier;
        public string	RPBranchOperationsIdentifierScheme;
        public string	RPBranchOperationsIdentifierTFN;
        public DateTime?	RPBranchOperationsStartDate;
        public DateTime? RPBranchOperationsEndDate;
        /// <summary>
        /// Only two amounts follow this header. No text fields are declared for this group.
        /// </summary>
        public decimal? IDS167;
        public decimal? IDS168;
        public string	RPCapitalNonMonetaryPaymentId;
        public bool	RPCapitalNonMonetaryPaymentExists;
        public int	RPCapitalNonMonetaryPaymentCount;
        public int	RPCapitalNonMonetaryPaymentOccurrenceIndex;
        public int	RPCapitalNonMonetaryPaymentLastOccurrenceIndex;
        public string	RPCapitalNonMonetaryPaymentIdentifier;
        public string	RPCapitalNonMonetaryPaymentIdentifierScheme;
        public string	RPCapitalNonMonetaryPaymentIdentifierTFN;
        public DateTime?	RPCapitalNonMonetaryPaymentStartDate;
        public DateTime? RPCapitalNonMonetaryPaymentEndDate;
        public string	IDS143;	
        public string	IDS144;	
        /// <summary>
        /// A header followed by two strings. Null and empty strings remain distinct here as
        /// elsewhere.
        /// </summary>
        public string	RPCapitalNoPaymentId;
        public bool	RPCapitalNoPaymentExists;
        public int	RPCapitalNoPaymentCount;
        public int	RPCapitalNoPaymentOccurrenceIndex;
        public int	RPCapitalNoPaymentLastOccurrenceIndex;
        public string	RPCapitalNoPaymentIdentifier;
        public string	RPCapitalNoPaymentIdentifierScheme;
        public string	RPCapitalNoPaymentIdentifierTFN;
        public DateTime?	RPCapitalNoPaymentStartDate;
        public DateTime? RPCapitalNoPaymentEndDate;
        public string	IDS139;	
        public string	IDS140;	
        /// <summary>
        /// Two amounts and two strings follow. The same amount-amount-string-string layout appears
        /// in many of the groups below.
        /// </summary>
        public string	RPDebtFactoringId;
        public bool	RPDebtFactoringExists;
        public int	RPDebtFactoringCount;
        public int	RPDebtFactoringOccurrenceIndex;
        public int	RPDebtFactoringLastOccurrenceIndex;
        public string	RPDebtFactoringIdentifier;
        public string	RPDebtFactoringIdentifierScheme;
        public string	RPDebtFactoringIdentifierTFN;
        public DateTime?	RPDebtFactoringStartDate;
        public DateTime? RPDebtFactoringEndDate;
        public decimal? IDS89;
        public decimal? IDS90;
        public string	IDS91;	
        public string	IDS92;	
        public string	RPDerivativesId;
        public bool	RPDerivativesExists;
        public int	RPDerivativesCount;
        public int	RPDerivativesOccurrenceIndex;
        public int	RPDerivativesLastOccurrenceIndex;
        public string	RPDerivativesIdentifier;
        public string	RPDerivativesIdentifierScheme;
        public string	RPDerivativesIdentifierTFN;
        public DateTime?	RPDerivativesStartDate;
        public DateTime? RPDerivativesEndDate;
        public decimal? IDS82;
        public decimal? IDS83;
        public string	IDS84;	
        public string	IDS85;	
        /// <summary>
        /// A repeating string value declared between the derivatives and insurance groups, with no
        /// Exists flag or Count. It is not part of either group in code, and .NET does not promise
        /// that Type.GetFields returns fields in declaration order, so reflection cannot be used to
        /// place it.
        /// </summary>
        public List<string> IDS332Collection;
        public string	RPInsuranceId;
        public bool	RPInsuranceExists;
        public int	RPInsuranceCount;
        public int	RPInsuranceOccurrenceIndex;
        public int	RPInsuranceLastOccurrenceIndex;
        public string	RPInsuranceIdentifier;
        public string	RPInsuranceIdentifierScheme;
        public string	RPInsuranceIdentifierTFN;
        public DateTime?	RPInsuranceStartDate;
        public DateTime? RPInsuranceEndDate;
        public decimal? IDS44;
        public decimal? IDS45;
        public string	IDS46;	
        public string	IDS47;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPLicenceFeesId;
        public bool	RPLicenceFeesExists;
        public int	RPLicenceFeesCount;
        public int	RPLicenceFeesOccurrenceIndex;
        public int	RPLicenceFeesLastOccurrenceIndex;
        public string	RPLicenceFeesIdentifier;
        public string	RPLicenceFeesIdentifierScheme;
        public string	RPLicenceFeesIdentifierTFN;
        public DateTime?	RPLicenceFeesStartDate;
        public DateTime? RPLicenceFeesEndDate;
        public decimal? IDS26;
        public decimal? IDS27;
        public string	IDS28;	
        public string	IDS29;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPLogisticsId;
        public bool	RPLogisticsExists;
        public int	RPLogisticsCount;
        public int	RPLogisticsOccurrenceIndex;
        public int	RPLogisticsLastOccurrenceIndex;
        public string	RPLogisticsIdentifier;
        public string	RPLogisticsIdentifierScheme;
        public string	RPLogisticsIdentifierTFN;
        public DateTime?	RPLogisticsStartDate;
        public DateTime? RPLogisticsEndDate;
        public decimal? IDS68;
        public decimal? IDS69;
        public string	IDS70;	
        public string	IDS71;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPManagementAndAdminId;
        public bool	RPManagementAndAdminExists;
        public int	RPManagementAndAdminCount;
        public int	RPManagementAndAdminOccurrenceIndex;
        public int	RPManagementAndAdminLastOccurrenceIndex;
        public string	RPManagementAndAdminIdentifier;
        public string	RPManagementAndAdminIdentifierScheme;
        public string	RPManagementAndAdminIdentifierTFN;
        public DateTime?	RPManagementAndAdminStartDate;
        public DateTime? RPManagementAndAdminEndDate;
        public decimal? IDS40;
        public decimal? IDS41;
        public string	IDS42;	
        public string	IDS43;	
        public string	RPOtherFinancialDealingsId;
        public bool	RPOtherFinancialDealingsExists;
        public int	RPOtherFinancialDealingsCount;
        public int	RPOtherFinancialDealingsOccurrenceIndex;
        public int	RPOtherFinancialDealingsLastOccurrenceIndex;
        public string	RPOtherFinancialDealingsIdentifier;
        public string	RPOtherFinancialDealingsIdentifierScheme;
        public string	RPOtherFinancialDealingsIdentifierTFN;
        public DateTime?	RPOtherFinancialDealingsStartDate;
        public DateTime? RPOtherFinancialDealingsEndDate;
        public decimal? IDS118;
        public decimal? IDS119;
        public string	IDS120;	
        public string	IDS121;	
        public string	IDS122;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPOtherGuaranteesId;
        public bool	RPOtherGuaranteesExists;
        public int	RPOtherGuaranteesCount;
        public int	RPOtherGuaranteesOccurrenceIndex;
        public int	RPOtherGuaranteesLastOccurrenceIndex;
        public string	RPOtherGuaranteesIdentifier;
        public string	RPOtherGuaranteesIdentifierScheme;
        public string	RPOtherGuaranteesIdentifierTFN;
        public DateTime?	RPOtherGuaranteesStartDate;
        public DateTime? RPOtherGuaranteesEndDate;
        public decimal? IDS106;
        public decimal? IDS107;
        public string	IDS108;	
        public string	IDS109;	
        public string	RPOtherInsuranceId;
        public bool	RPOtherInsuranceExists;
        public int	RPOtherInsuranceCount;
        public int	RPOtherInsuranceOccurrenceIndex;
        public int	RPOtherInsuranceLastOccurrenceIndex;
        public string	RPOtherInsuranceIdentifier;
        public string	RPOtherInsuranceIdentifierScheme;
        public string	RPOtherInsuranceIdentifierTFN;
        public DateTime?	RPOtherInsuranceStartDate;
        public DateTime? RPOtherInsuranceEndDate;
        public decimal? IDS110;
        public decimal? IDS111;
        public string	IDS112;	
        public string	IDS113;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPOtherInterestId;
        public bool	RPOtherInterestExists;
        public int	RPOtherInterestCount;
        public int	RPOtherInterestOccurrenceIndex;
        public int	RPOtherInterestLastOccurrenceIndex;
        public string	RPOtherInterestIdentifier;
        public string	RPOtherInterestIdentifierScheme;
        public string	RPOtherInterestIdentifierTFN;
        public DateTime?	RPOtherInterestStartDate;
        public DateTime? RPOtherInterestEndDate;
        public decimal? IDS102;
        public decimal? IDS103;
        public string	IDS104;	
        public string	IDS105;	
        public string	RPOtherNotReportedIntangibleNonRevenueId;
        public bool	RPOtherNotReportedIntangibleNonRevenueExists;
        public int	RPOtherNotReportedIntangibleNonRevenueCount;
        public int	RPOtherNotReportedIntangibleNonRevenueOccurrenceIndex;
        public int	RPOtherNotReportedIntangibleNonRevenueLastOccurrenceIndex;
        public string	RPOtherNotReportedIntangibleNonRevenueIdentifier;
        public string	RPOtherNotReportedIntangibleNonRevenueIdentifierScheme;
        public string	RPOtherNotReportedIntangibleNonRevenueIdentifierTFN;
        public DateTime?	RPOtherNotReportedIntangibleNonRevenueStartDate;
        public DateTime? RPOtherNotReportedIntangibleNonRevenueEndDate;
        public decimal? IDS134;
        public decimal? IDS135;
        public string	IDS136;	
        public string	IDS137;	
        public string	RPOtherNotReportedRevenueId;
        public bool	RPOtherNotReportedRevenueExists;
        public int	RPOtherNotReportedRevenueCount;
        public int	RPOtherNotReportedRevenueOccurrenceIndex;
        public int	RPOtherNotReportedRevenueLastOccurrenceIndex;
        public string	RPOtherNotReportedRevenueIdentifier;
        public string	RPOtherNotReportedRevenueIdentifierScheme;
        public string	RPOtherNotReportedRevenueIdentifierTFN;
        public DateTime?	RPOtherNotReportedRevenueStartDate;
        public DateTime? RPOtherNotReportedRevenueEndDate;
        public decimal? IDS124;
        public decimal? IDS125;
        public string	IDS126;	
        public string	IDS127;	
        public string	IDS128;	
        public string	RPOtherNotReportedTangibleNonRevenueId;
        public bool	RPOtherNotReportedTangibleNonRevenueExists;
        public int	RPOtherNotReportedTangibleNonRevenueCount;
        public int	RPOtherNotReportedTangibleNonRevenueOccurrenceIndex;
        public int	RPOtherNotReportedTangibleNonRevenueLastOccurrenceIndex;
        public string	RPOtherNotReportedTangibleNonRevenueIdentifier;
        public string	RPOtherNotReportedTangibleNonRevenueIdentifierScheme;
        public string	RPOtherNotReportedTangibleNonRevenueIdentifierTFN;
        public DateTime?	RPOtherNotReportedTangibleNonRevenueStartDate;
        public DateTime? RPOtherNotReportedTangibleNonRevenueEndDate;
        public decimal? IDS130;
        public decimal? IDS131;
        public string	IDS132;	
        public string	IDS133;	
        public string	RPOtherReinsuranceId;
        public bool	RPOtherReinsuranceExists;
        public int	RPOtherReinsuranceCount;
        public int	RPOtherReinsuranceOccurrenceIndex;
        public int	RPOtherReinsuranceLastOccurrenceIndex;
        public string	RPOtherReinsuranceIdentifier;
        public string	RPOtherReinsuranceIdentifierScheme;
        public string	RPOtherReinsuranceIdentifierTFN;
        public DateTime?	RPOtherReinsuranceStartDate;
        public DateTime? RPOtherReinsuranceEndDate;
        public decimal? IDS114;
        public decimal? IDS115;
        public string	IDS116;	
        public string	IDS117;	
        /// <summary>
        /// Like RPOtherFinancialDealings, this group has three strings after its amounts.
        /// </summary>
        public string	RPOtherServicesId;
        public bool	RPOtherServicesExists;
        public int	RPOtherServicesCount;
        public int	RPOtherServicesOccurrenceIndex;
        public int	RPOtherServicesLastOccurrenceIndex;
        public string	RPOtherServicesIdentifier;
        public string	RPOtherServicesIdentifierScheme;
        public string	RPOtherServicesIdentifierTFN;
        public DateTime?	RPOtherServicesStartDate;
        public DateTime? RPOtherServicesEndDate;
        public decimal? IDS76;
        public decimal? IDS77;
        public string	IDS78;	
        public string	IDS79;	
        public string	IDS80;	
        /// <summary>
        /// Only two amounts follow this header, with no string fields.
        /// </summary>
        public string	RPRechargeAmountsId;
        public bool	RPRechargeAmountsExists;
        public int	RPRechargeAmountsCount;
        public int	RPRechargeAmountsOccurrenceIndex;
        public int	RPRechargeAmountsLastOccurrenceIndex;
        public string	RPRechargeAmountsIdentifier;
        public string	RPRechargeAmountsIdentifierScheme;
        public string	RPRechargeAmountsIdentifierTFN;
        public DateTime?	RPRechargeAmountsStartDate;
        public DateTime? RPRechargeAmountsEndDate;
        public decimal? IDS148;
        public decimal? IDS149;
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPReinsuranceId;
        public bool	RPReinsuranceExists;
        public int	RPReinsuranceCount;
        public int	RPReinsuranceOccurrenceIndex;
        public int	RPReinsuranceLastOccurrenceIndex;
        public string	RPReinsuranceIdentifier;
        public string	RPReinsuranceIdentifierScheme;
        public string	RPReinsuranceIdentifierTFN;
        public DateTime?	RPReinsuranceStartDate;
        public DateTime? RPReinsuranceEndDate;
        public decimal? IDS48;
        public decimal? IDS49;
        public string	IDS50;	
        public string	IDS51;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPRentLeaseId;
        public bool	RPRentLeaseExists;
        public int	RPRentLeaseCount;
        public int	RPRentLeaseOccurrenceIndex;
        public int	RPRentLeaseLastOccurrenceIndex;
        public string	RPRentLeaseIdentifier;
        public string	RPRentLeaseIdentifierScheme;
        public string	RPRentLeaseIdentifierTFN;
        public DateTime?	RPRentLeaseStartDate;
        public DateTime? RPRentLeaseEndDate;
        public decimal? IDS31;
        public decimal? IDS32;
        public string	IDS33;	
        public string	IDS34;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPResearchAndDevelopmentId;
        public bool	RPResearchAndDevelopmentExists;
        public int	RPResearchAndDevelopmentCount;
        public int	RPResearchAndDevelopmentOccurrenceIndex;
        public int	RPResearchAndDevelopmentLastOccurrenceIndex;
        public string	RPResearchAndDevelopmentIdentifier;
        public string	RPResearchAndDevelopmentIdentifierScheme;
        public string	RPResearchAndDevelopmentIdentifierTFN;
        public DateTime?	RPResearchAndDevelopmentStartDate;
        public DateTime? RPResearchAndDevelopmentEndDate;
        public decimal? IDS52;
        public decimal? IDS53;
        public string	IDS54;	
        public string	IDS55;	
        /// <summary>
        /// A header followed by two strings and no amounts, matching the layout of the capital
        /// non-monetary group.
        /// </summary>
        public string	RPRevenueNonMonetaryPaymentId;
        public bool	RPRevenueNonMonetaryPaymentExists;
        public int	RPRevenueNonMonetaryPaymentCount;
        public int	RPRevenueNonMonetaryPaymentOccurrenceIndex;
        public int	RPRevenueNonMonetaryPaymentLastOccurrenceIndex;
        public string	RPRevenueNonMonetaryPaymentIdentifier;
        public string	RPRevenueNonMonetaryPaymentIdentifierScheme;
        public string	RPRevenueNonMonetaryPaymentIdentifierTFN;
        public DateTime?	RPRevenueNonMonetaryPaymentStartDate;
        public DateTime? RPRevenueNonMonetaryPaymentEndDate;
        public string	IDS145;	
        public string	IDS146;	
        /// <summary>
        /// A header followed by two strings and no amounts.
        /// </summary>
        public string	RPRevenueNoPaymentId;
        public bool	RPRevenueNoPaymentExists;
        public int	RPRevenueNoPaymentCount;
        public int	RPRevenueNoPaymentOccurrenceIndex;
        public int	RPRevenueNoPaymentLastOccurrenceIndex;
        public string	RPRevenueNoPaymentIdentifier;
        public string	RPRevenueNoPaymentIdentifierScheme;
        public string	RPRevenueNoPaymentIdentifierTFN;
        public DateTime?	RPRevenueNoPaymentStartDate;
        public DateTime? RPRevenueNoPaymentEndDate;
        public string	IDS141;	
        public string	IDS142;	
        /// <summary>
        /// The value numbers here run lower than the groups around them. The numbers follow no
        /// declaration order, so lookups must go by field name.
        /// </summary>
        public string	RPRoyaltiesId;
        public bool	RPRoyaltiesExists;
        public int	RPRoyaltiesCount;
        public int	RPRoyaltiesOccurrenceIndex;
        public int	RPRoyaltiesLastOccurrenceIndex;
        public string	RPRoyaltiesIdentifier;
        public string	RPRoyaltiesIdentifierScheme;
        public string	RPRoyaltiesIdentifierTFN;
        public DateTime?	RPRoyaltiesStartDate;
        public DateTime? RPRoyaltiesEndDate;
        public decimal? IDS22;
        public decimal? IDS23;
        public string	IDS24;	
        public string	IDS25;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPSalesAndMarketingId;
        public bool	RPSalesAndMarketingExists;
        public int	RPSalesAndMarketingCount;
        public int	RPSalesAndMarketingOccurrenceIndex;
        public int	RPSalesAndMarketingLastOccurrenceIndex;
        public string	RPSalesAndMarketingIdentifier;
        public string	RPSalesAndMarketingIdentifierScheme;
        public string	RPSalesAndMarketingIdentifierTFN;
        public DateTime?	RPSalesAndMarketingStartDate;
        public DateTime? RPSalesAndMarketingEndDate;
        public decimal? IDS56;
        public decimal? IDS57;
        public string	IDS58;	
        public string	IDS59;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPSecuritisationId;
        public bool	RPSecuritisationExists;
        public int	RPSecuritisationCount;
        public int	RPSecuritisationOccurrenceIndex;
        public int	RPSecuritisationLastOccurrenceIndex;
        public string	RPSecuritisationIdentifier;
        public string	RPSecuritisationIdentifierScheme;
        public string	RPSecuritisationIdentifierTFN;
        public DateTime?	RPSecuritisationStartDate;
        public DateTime? RPSecuritisationEndDate;
        public decimal? IDS93;
        public decimal? IDS94;
        public string	IDS95;	
        public string	IDS96;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPSoftwareAndITServicesId;
        public bool	RPSoftwareAndITServicesExists;
        public int	RPSoftwareAndITServicesCount;
        public int	RPSoftwareAndITServicesOccurrenceIndex;
        public int	RPSoftwareAndITServicesLastOccurrenceIndex;
        public string	RPSoftwareAndITServicesIdentifier;
        public string	RPSoftwareAndITServicesIdentifierScheme;
        public string	RPSoftwareAndITServicesIdentifierTFN;
        public DateTime?	RPSoftwareAndITServicesStartDate;
        public DateTime? RPSoftwareAndITServicesEndDate;
        public decimal? IDS60;
        public decimal? IDS61;
        public string	IDS62;	
        public string	IDS63;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPTangibleRevenueId;
        public bool	RPTangibleRevenueExists;
        public int	RPTangibleRevenueCount;
        public int	RPTangibleRevenueOccurrenceIndex;
        public int	RPTangibleRevenueLastOccurrenceIndex;
        public string	RPTangibleRevenueIdentifier;
        public string	RPTangibleRevenueIdentifierScheme;
        public string	RPTangibleRevenueIdentifierTFN;
        public DateTime?	RPTangibleRevenueStartDate;
        public DateTime? RPTangibleRevenueEndDate;
        public decimal? IDS17;
        public decimal? IDS18;
        public string	IDS19;	
        public string	IDS20;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPTechnicalId;
        public bool	RPTechnicalExists;
        public int	RPTechnicalCount;
        public int	RPTechnicalOccurrenceIndex;
        public int	RPTechnicalLastOccurrenceIndex;
        public string	RPTechnicalIdentifier;
        public string	RPTechnicalIdentifierScheme;
        public string	RPTechnicalIdentifierTFN;
        public DateTime?	RPTechnicalStartDate;
        public DateTime? RPTechnicalEndDate;
        public decimal? IDS64;
        public decimal? IDS65;
        public string	IDS66;	
        public string	IDS67;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPTreasuryRelatedId;
        public bool	RPTreasuryRelatedExists;
        public int	RPTreasuryRelatedCount;
        public int	RPTreasuryRelatedOccurrenceIndex;
        public int	RPTreasuryRelatedLastOccurrenceIndex;
        public string	RPTreasuryRelatedIdentifier;
        public string	RPTreasuryRelatedIdentifierScheme;
        public string	RPTreasuryRelatedIdentifierTFN;
        public DateTime?	RPTreasuryRelatedStartDate;
        public DateTime? RPTreasuryRelatedEndDate;
        public decimal? IDS36;
        public decimal? IDS37;
        public string	IDS38;	
        public string	IDS39;	
        public string	RPOtherNotReportedAssignmentOfIntangibleNonRevenueId;
        public bool	RPOtherNotReportedAssignmentOfIntangibleNonRevenueExists;
        public int	RPOtherNotReportedAssignmentOfIntangibleNonRevenueCount;
        public int	RPOtherNotReportedAssignmentOfIntangibleNonRevenueOccurrenceIndex;
        public int	RPOtherNotReportedAssignmentOfIntangibleNonRevenueLastOccurrenceIndex;
        public string	RPOtherNotReportedAssignmentOfIntangibleNonRevenueIdentifier;
        public string	RPOtherNotReportedAssignmentOfIntangibleNonRevenueIdentifierScheme;
        public string	RPOtherNotReportedAssignmentOfIntangibleNonRevenueIdentifierTFN;
        public DateTime?	RPOtherNotReportedAssignmentOfIntangibleNonRevenueStartDate;
        public DateTime? RPOtherNotReportedAssignmentOfIntangibleNonRevenueEndDate;
        public decimal? IDS340;
        public decimal? IDS341;
        public string	IDS342;	
        public string	IDS343;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueId;
        public bool	RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueExists;
        public int	RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueCount;
        public int	RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueOccurrenceIndex;
        public int	RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueLastOccurrenceIndex;
        public string	RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueIdentifier;
        public string	RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueIdentifierScheme;
        public string	RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueIdentifierTFN;
        public DateTime?	RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueStartDate;
        public DateTime? RPOtherNotReportedAssignmentOfSharesOrEquityInterestsNonRevenueEndDate;
        public decimal? IDS344;
        public decimal? IDS345;
        public string	IDS346;	
        public string	IDS347;	
        /// <summary>
        /// A header followed by two amounts and two strings.
        /// </summary>
        public string	RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueId;
        public bool	RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueExists;
        public int	RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueCount;
        public int	RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueOccurrenceIndex;
        public int	RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueLastOccurrenceIndex;
        public string	RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueIdentifier;
        public string	RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueIdentifierScheme;
        public string	RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueIdentifierTFN;
        public DateTime?	RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueStartDate;
        public DateTime? RPOtherNotReportedAssignmentOfLoansOrDebtsNonRevenueEndDate;
        public decimal? IDS348;
        public decimal? IDS349;
        public string	IDS350;	
        public string	IDS351;	
        /// <summary>
        /// A header followed by two amounts and no strings.
        /// </summary>
        public string	RPCostPlusRemunerationId;
        public bool	RPCostPlusRemunerationExists;
        public int	RPCostPlusRemunerationCount;
        public int	RPCostPlusRemunerationOccurrenceIndex;
        public int	RPCostPlusRemunerationLastOccurrenceIndex;
        public string	RPCostPlusRemunerationIdentifier;
        public string	RPCostPlusRemunerationIdentifierScheme;
        public string	RPCostPlusRemunerationIdentifierTFN;
        public DateTime?	RPCostPlusRemunerationStartDate;
        public DateTime? RPCostPlusRemunerationEndDate;
        public decimal? IDS427;
        public decimal? IDS428;
        /// <summary>
        /// A repeatable context: the whole ten-field header moves inside the class, with a
        /// dimension value, so the list can hold one header per dimension value. List does not
        /// remove duplicates, so two items with the same dimension value can coexist. A lookup such
        /// as Find(c =&gt; c.TransferorTrustExemptionCodeDimensionValue == code) returns the first
        /// match, or null if there is none.
        /// </summary>
        public class RPTrustExemptionCodeContext
        {
            /// <summary>
            /// Per item. Unlike the flat groups, Exists and Count here describe one context item,
            /// not the collection.
            /// </summary>
            public string	Id;
            public bool	Exists;
            public int	Count;
            public int	OccurrenceIndex;
            public int	LastOccurrenceIndex;
            public string	Identifier;
            public string	IdentifierScheme;
            public string	IdentifierTFN;
            public DateTime?	StartDate;
            public DateTime? EndDate;
            /// <summary>
            /// String equality with == is ordinal and case-sensitive, so dimension values that
            /// differ only in letter case are treated as different keys.
            /// </summary>
            public string	TransferorTrustExemptionCodeDimensionValue	;
            public string	IDS215;	
        /// <summary>
        /// A per-context nullable amount. Totalling it over the collection with plain + gives null
        /// if any item's amount is null.
        /// </summary>
        public decimal? IDS214;
}
        /// <summary>
        /// Null until assigned. This collection has no Exists flag or Count beside it, unlike the
        /// flat collections earlier in the class.
        /// </summary>
        public List<RPTrustExemptionCodeContext> RPTrustExemptionCodeContextCollection;
        public string	RPAdvisoryId;
        public bool	RPAdvisoryExists;
        public int	RPAdvisoryCount;
        public int	RPAdvisoryOccurrenceIndex;
        public int	RPAdvisoryLastOccurrenceIndex;
        public string	RPAdvisoryIdentifier;
        public string	RPAdvisoryIdentifierScheme;
        public string	RPAdvisoryIdentifierTFN;
        public DateTime?	RPAdvisoryStartDate;
        public DateTime? RPAdvisoryEndDate;
        public decimal? IDS287;
        public decimal? IDS288;
        public string	RPBorrowingId;
        public bool	RPBorrowingExists;
        public int	RPBorrowingCount;
        public int	RPBorrowingOccurrenceIndex;
        public int	RPBorrowingLastOccurrenceIndex;
        public string	RPBorrowingIdentifier;
        public string	RPBorrowingIdentifierScheme;
        public string	RPBorrowingIdentifierTFN;
        public DateTime?	RPBorrowingStartDate;
        public DateTime? RPBorrowingEndDate;
        public decimal? IDS269;
        public decimal? IDS270;
        /// <summary>
        /// Only one amount follows this header.
        /// </summary>
        public string	RPDivision770Id;
        public bool	RPDivision770Exists;
        public int	RPDivision770Count;
        public int	RPDivision770OccurrenceIndex;
        public int	RPDivision770LastOccurrenceIndex;
        public string	RPDivision770Identifier;
        public string	RPDivision770IdentifierScheme;
        public string	RPDivision770IdentifierTFN;
        public DateTime?	RPDivision770StartDate;
        public DateTime? RPDivision770EndDate;
        public decimal? IDS306;
        public string	RPEligibleContractId;
        public bool	RPEligibleContractExists;
        public int	RPEligibleContractCount;
        public int	RPEligibleContractOccurrenceIndex;
        public int	RPEligibleContractLastOccurrenceIndex;
        public string	RPEligibleContractIdentifier;
        public string	RPEligibleContractIdentifierScheme;
        public string	RPEligibleContractIdentifierTFN;
        public DateTime?	RPEligibleContractStartDate;
        public DateTime? RPEligibleContractEndDate;
        public decimal? IDS281;
        public decimal? IDS282;
        public string	RPGuaranteeTypeId;
        public bool	RPGuaranteeTypeExists;
        public int	RPGuaranteeTypeCount;
        public int	RPGuaranteeTypeOccurrenceIndex;
        public int	RPGuaranteeTypeLastOccurrenceIndex;
        public string	RPGuaranteeTypeIdentifier;
        public string	RPGuaranteeTypeIdentifierScheme;
        public string	RPGuaranteeTypeIdentifierTFN;
        public DateTime?	RPGuaranteeTypeStartDate;
        public DateTime? RPGuaranteeTypeEndDate;
        public decimal? IDS275;
        public decimal? IDS276;
        /// <summary>
        /// One amount only; no related-party group for it is declared in this class.
        /// </summary>
        public string	RPGeneralDeductionId;
        public bool	RPGeneralDeductionExists;
        public int	RPGeneralDeductionCount;
        public int	RPGeneralDeductionOccurrenceIndex;
        public int	RPGeneralDeductionLastOccurrenceIndex;
        public string	RPGeneralDeductionIdentifier;
        public string	RPGeneralDeductionIdentifierScheme;
        public string	RPGeneralDeductionIdentifierTFN;
        public DateTime?	RPGeneralDeductionStartDate;
        public DateTime? RPGeneralDeductionEndDate;
        public decimal? IDS296;
        public string	RPHedgingId;
        public bool	RPHedgingExists;
        public int	RPHedgingCount;
        public int	RPHedgingOccurrenceIndex;
        public int	RPHedgingLastOccurrenceIndex;
        public string	RPHedgingIdentifier;
        public string	RPHedgingIdentifierScheme;
        public string	RPHedgingIdentifierTFN;
        public DateTime?	RPHedgingStartDate;
        public DateTime? RPHedgingEndDate;
        public decimal? IDS290;
        public decimal? IDS291;
        public string	RPInvestmentId;
        public bool	RPInvestmentExists;
        public int	RPInvestmentCount;
        public int	RPInvestmentOccurrenceIndex;
        public int	RPInvestmentLastOccurrenceIndex;
        public string	RPInvestmentIdentifier;
        public string	RPInvestmentIdentifierScheme;
        public string	RPInvestmentIdentifierTFN;
        public DateTime?	RPInvestmentStartDate;
        public DateTime? RPInvestmentEndDate;
        public decimal? IDS284;
        public decimal? IDS285;
        public string	RPLendingId;
        public bool	RPLendingExists;
        public int	RPLendingCount;
        public int	RPLendingOccurrenceIndex;
        public int	RPLendingLastOccurrenceIndex;
        public string	RPLendingIdentifier;
        public string	RPLendingIdentifierScheme;
        public string	RPLendingIdentifierTFN;
        public DateTime?	RPLendingStartDate;
        public DateTime? RPLendingEndDate;
        public decimal? IDS272;
        public decimal? IDS273;
        /// <summary>
        /// RPOther is a short prefix that also starts RPOtherFinancialDealings, RPOtherInsurance
        /// and others. Searching by prefix alone matches many groups.
        /// </summary>
        public string	RPOtherId;
        public bool	RPOtherExists;
        public int	RPOtherCount;
        public int	RPOtherOccurrenceIndex;
        public int	RPOtherLastOccurrenceIndex;
        public string	RPOtherIdentifier;
        public string	RPOtherIdentifierScheme;
        public string	RPOtherIdentifierTFN;
        public DateTime?	RPOtherStartDate;
        public DateTime? RPOtherEndDate;
        public decimal? IDS293;
        public decimal? IDS294;
        public string	RPTotalNetId;
        public bool	RPTotalNetExists;
        public int	RPTotalNetCount;
        public int	RPTotalNetOccurrenceIndex;
        public int	RPTotalNetLastOccurrenceIndex;
        public string	RPTotalNetIdentifier;
        public string	RPTotalNetIdentifierScheme;
        public string	RPTotalNetIdentifierTFN;
        public DateTime?	RPTotalNetStartDate;
        public DateTime? RPTotalNetEndDate;
        public decimal? IDS303;
        public decimal? IDS304;
        public string	RPTradingId;
        public bool	RPTradingExists;
        public int	RPTradingCount;
        public int	RPTradingOccurrenceIndex;
        public int	RPTradingLastOccurrenceIndex;
        public string	RPTradingIdentifier;
        public string	RPTradingIdentifierScheme;
        public string	RPTradingIdentifierTFN;
        public DateTime?	RPTradingStartDate;
        public DateTime? RPTradingEndDate;
        public decimal? IDS278;
        public decimal? IDS279;
        public string	RPLeasingId;
        public bool	RPLeasingExists;
        public int	RPLeasingCount;
        public int	RPLeasingOccurrenceIndex;
        public int	RPLeasingLastOccurrenceIndex;
        public string	RPLeasingIdentifier;
        public string	RPLeasingIdentifierScheme;
        public string	RPLeasingIdentifierTFN;
        public DateTime?	RPLeasingStartDate;
        public DateTime? RPLeasingEndDate;
        public decimal? IDS326;
        public decimal? IDS327;
        /// <summary>
        /// The RPCFCLC, RPCFCSP and RPCFCUC groups declare value runs that mostly line up in order:
        /// IDS185, IDS186 and IDS187 come first in each. The runs are not identical, though.
        /// RPCFCLC has 17 value fields against 16 in the other two, because its IDS378 to IDS381
        /// run is four long where the others have three.
        /// </summary>
        public string	RPCFCLCId;
        public bool	RPCFCLCExists;
        public int	RPCFCLCCount;
        public int	RPCFCLCOccurrenceIndex;
        public int	RPCFCLCLastOccurrenceIndex;
        public string	RPCFCLCIdentifier;
        public string	RPCFCLCIdentifierScheme;
        public string	RPCFCLCIdentifierTFN;
        public DateTime?	RPCFCLCStartDate;
        public DateTime? RPCFCLCEndDate;
        public decimal? IDS185;
        public decimal? IDS368;
        public decimal? IDS372;
        /// <summary>
        /// A string among the amounts. The matching fields are IDS376 and IDS377 in the next two
        /// groups.
        /// </summary>
        public string	IDS375;	
        public decimal? IDS436;
        public decimal? IDS440;
        public decimal? IDS188;
        public decimal? IDS443;
        public decimal? IDS447;
        public decimal? IDS378;
        public decimal? IDS379;
        public decimal? IDS380;
        public decimal? IDS381;
        public decimal? IDS451;
        public decimal? IDS196;
        public decimal? IDS200;
        public decimal? IDS320;
        /// <summary>
        /// Second of the three mostly parallel groups, with 16 value fields after its header.
        /// </summary>
        public string	RPCFCSPId;
        public bool	RPCFCSPExists;
        public int	RPCFCSPCount;
        public int	RPCFCSPOccurrenceIndex;
        public int	RPCFCSPLastOccurrenceIndex;
        public string	RPCFCSPIdentifier;
        public string	RPCFCSPIdentifierScheme;
        public string	RPCFCSPIdentifierTFN;
        public DateTime?	RPCFCSPStartDate;
        public DateTime? RPCFCSPEndDate;
        public decimal? IDS186;
        public decimal? IDS369;
        public decimal? IDS373;
        public string	IDS376;	
        public decimal? IDS437;
        public decimal? IDS441;
        public decimal? IDS189;
        public decimal? IDS444;
        public decimal? IDS448;
        /// <summary>
        /// Three amounts in this run, against four in the matching run of the RPCFCLC group.
        /// </summary>
        public decimal? IDS382;
        public decimal? IDS383;
        public decimal? IDS384;
        public decimal? IDS452;
        public decimal? IDS197;
        public decimal? IDS201;
        public decimal? IDS321;
        /// <summary>
        /// Third of the three groups; its value fields pair with those of RPCFCSP one for one.
        /// </summary>
        public string	RPCFCUCId;
        public bool	RPCFCUCExists;
        public int	RPCFCUCCount;
        public int	RPCFCUCOccurrenceIndex;
        public int	RPCFCUCLastOccurrenceIndex;
        public string	RPCFCUCIdentifier;
        public string	RPCFCUCIdentifierScheme;
        public string	RPCFCUCIdentifierTFN;
        public DateTime?	RPCFCUCStartDate;
        public DateTime? RPCFCUCEndDate;
        public decimal? IDS187;
        public decimal? IDS370;
        public decimal? IDS374;
        public string	IDS377;	
        public decimal? IDS438;
        public decimal? IDS442;
        public decimal? IDS190;
        public decimal? IDS445;
        public decimal? IDS449;
        public decimal? IDS385;
        public decimal? IDS386;
        public decimal? IDS387;
        public decimal? IDS453;
        public decimal? IDS198;
        public decimal? IDS202;
        public decimal? IDS322;
        /// <summary>
        /// Another repeatable context. Each item holds its own header, a dimension value, six
        /// strings and a nullable flag, and nothing ties an item's Count or OccurrenceIndex to its
        /// place in the list.
        /// </summary>
        public class RPRestructuringEventContext
        {
            public string	Id;
            public bool	Exists;
            public int	Count;
            public int	OccurrenceIndex;
            public int	LastOccurrenceIndex;
            public string	Identifier;
            public string	IdentifierScheme;
            public string	IdentifierTFN;
            public DateTime?	StartDate;
            public DateTime? EndDate;
            /// <summary>
            /// Compared as an ordinal, case-sensitive string if looked up with ==. Duplicates are
            /// not rejected by the list.
            /// </summary>
            public string	RestructuringEventDimensionValue	;
            public string	IDS157;	
        public string	IDS152;	
        public string	IDS153;	
        public string	IDS154;	
        public string	IDS155;	
        public string	IDS156;	
        /// <summary>
        /// A per-event nullable flag. Left null, it stays apart from an explicit false.
        /// </summary>
        public bool? IDS158;
}
        /// <summary>
        /// Null until assigned, with no separate Exists flag or Count at record level.
        /// </summary>
        public List<RPRestructuringEventContext> RPRestructuringEventContextCollection;
        /// <summary>
        /// A header followed by one nullable flag and one amount.
        /// </summary>
        public string	RPDTAId;
        public bool	RPDTAExists;
        public int	RPDTACount;
        public int	RPDTAOccurrenceIndex;
        public int	RPDTALastOccurrenceIndex;
        public string	RPDTAIdentifier;
        public string	RPDTAIdentifierScheme;
        public string	RPDTAIdentifierTFN;
        public DateTime?	RPDTAStartDate;
        public DateTime? RPDTAEndDate;
        public bool? IDS315;
        public decimal? IDS316;
        /// <summary>
        /// RPs128F and RPs128FA differ by one letter. Each has its own full header and a single
        /// amount.
        /// </summary>
        public string	RPs128FId;
        public bool	RPs128FExists;
        public int	RPs128FCount;
        public int	RPs128FOccurrenceIndex;
        public int	RPs128FLastOccurrenceIndex;
        public string	RPs128FIdentifier;
        public string	RPs128FIdentifierScheme;
        public string	RPs128FIdentifierTFN;
        public DateTime?	RPs128FStartDate;
        public DateTime? RPs128FEndDate;
        public decimal? IDS318;
        /// <summary>
        /// A separate group from RPs128F. Values written to one are not seen through the other.
        /// </summary>
        public string	RPs128FAId;
        public bool	RPs128FAExists;
        public int	RPs128FACount;
        public int	RPs128FAOccurrenceIndex;
        public int	RPs128FALastOccurrenceIndex;
        public string	RPs128FAIdentifier;
        public string	RPs128FAIdentifierScheme;
        public string	RPs128FAIdentifierTFN;
        public DateTime?	RPs128FAStartDate;
        public DateTime? RPs128FAEndDate;
        public decimal? IDS319;
        /// <summary>
        /// Each related-party group holds one amount after its header and sits beside a same-named
        /// group above. For example, RPAdvisory holds IDS287 and IDS288, while
        /// RPAdvisoryRelatedParty holds IDS289. Nothing here links the two groups.
        /// </summary>
        public string	RPAdvisoryRelatedPartyId;
        public bool	RPAdvisoryRelatedPartyExists;
        public int	RPAdvisoryRelatedPartyCount;
        public int	RPAdvisoryRelatedPartyOccurrenceIndex;
        public int	RPAdvisoryRelatedPartyLastOccurrenceIndex;
        public string	RPAdvisoryRelatedPartyIdentifier;
        public string	RPAdvisoryRelatedPartyIdentifierScheme;
        public string	RPAdvisoryRelatedPartyIdentifierTFN;
        public DateTime?	RPAdvisoryRelatedPartyStartDate;
        public DateTime? RPAdvisoryRelatedPartyEndDate;
        public decimal? IDS289;
        public string	RPBorrowingRelatedPartyId;
        public bool	RPBorrowingRelatedPartyExists;
        public int	RPBorrowingRelatedPartyCount;
        public int	RPBorrowingRelatedPartyOccurrenceIndex;
        public int	RPBorrowingRelatedPartyLastOccurrenceIndex;
        public string	RPBorrowingRelatedPartyIdentifier;
        public string	RPBorrowingRelatedPartyIdentifierScheme;
        public string	RPBorrowingRelatedPartyIdentifierTFN;
        public DateTime?	RPBorrowingRelatedPartyStartDate;
        public DateTime? RPBorrowingRelatedPartyEndDate;
        public decimal? IDS271;
        public string	RPEligibleContractRelatedPartyId;
        public bool	RPEligibleContractRelatedPartyExists;
        public int	RPEligibleContractRelatedPartyCount;
        public int	RPEligibleContractRelatedPartyOccurrenceIndex;
        public int	RPEligibleContractRelatedPartyLastOccurrenceIndex;
        public string	RPEligibleContractRelatedPartyIdentifier;
        public string	RPEligibleContractRelatedPartyIdentifierScheme;
        public string	RPEligibleContractRelatedPartyIdentifierTFN;
        public DateTime?	RPEligibleContractRelatedPartyStartDate;
        public DateTime? RPEligibleContractRelatedPartyEndDate;
        public decimal? IDS283;
        public string	RPGuaranteeTypeRelatedPartyId;
        public bool	RPGuaranteeTypeRelatedPartyExists;
        public int	RPGuaranteeTypeRelatedPartyCount;
        public int	RPGuaranteeTypeRelatedPartyOccurrenceIndex;
        public int	RPGuaranteeTypeRelatedPartyLastOccurrenceIndex;
        public string	RPGuaranteeTypeRelatedPartyIdentifier;
        public string	RPGuaranteeTypeRelatedPartyIdentifierScheme;
        public string	RPGuaranteeTypeRelatedPartyIdentifierTFN;
        public DateTime?	RPGuaranteeTypeRelatedPartyStartDate;
        public DateTime? RPGuaranteeTypeRelatedPartyEndDate;
        public decimal? IDS277;
        public string	RPHedgingRelatedPartyId;
        public bool	RPHedgingRelatedPartyExists;
        public int	RPHedgingRelatedPartyCount;
        public int	RPHedgingRelatedPartyOccurrenceIndex;
        public int	RPHedgingRelatedPartyLastOccurrenceIndex;
        public string	RPHedgingRelatedPartyIdentifier;
        public string	RPHedgingRelatedPartyIdentifierScheme;
        public string	RPHedgingRelatedPartyIdentifierTFN;
        public DateTime?	RPHedgingRelatedPartyStartDate;
        public DateTime? RPHedgingRelatedPartyEndDate;
        public decimal? IDS292;
        public string	RPInvestmentRelatedPartyId;
        public bool	RPInvestmentRelatedPartyExists;
        public int	RPInvestmentRelatedPartyCount;
        public int	RPInvestmentRelatedPartyOccurrenceIndex;
        public int	RPInvestmentRelatedPartyLastOccurrenceIndex;
        public string	RPInvestmentRelatedPartyIdentifier;
        public string	RPInvestmentRelatedPartyIdentifierScheme;
        public string	RPInvestmentRelatedPartyIdentifierTFN;
        public DateTime?	RPInvestmentRelatedPartyStartDate;
        public DateTime? RPInvestmentRelatedPartyEndDate;
        public decimal? IDS286;
        public string	RPLendingRelatedPartyId;
        public bool	RPLendingRelatedPartyExists;
        public int	RPLendingRelatedPartyCount;
        public int	RPLendingRelatedPartyOccurrenceIndex;
        public int	RPLendingRelatedPartyLastOccurrenceIndex;
        public string	RPLendingRelatedPartyIdentifier;
        public string	RPLendingRelatedPartyIdentifierScheme;
        public string	RPLendingRelatedPartyIdentifierTFN;
        public DateTime?	RPLendingRelatedPartyStartDate;
        public DateTime? RPLendingRelatedPartyEndDate;
        public decimal? IDS274;
        public string	RPOtherRelatedPartyId;
        public bool	RPOtherRelatedPartyExists;
        public int	RPOtherRelatedPartyCount;
        public int	RPOtherRelatedPartyOccurrenceIndex;
        public int	RPOtherRelatedPartyLastOccurrenceIndex;
        public string	RPOtherRelatedPartyIdentifier;
        public string	RPOtherRelatedPartyIdentifierScheme;
        public string	RPOtherRelatedPartyIdentifierTFN;
        public DateTime?	RPOtherRelatedPartyStartDate;
        public DateTime? RPOtherRelatedPartyEndDate;
        public decimal? IDS295;
        public string	RPTotalNetRelatedPartyId;
        public bool	RPTotalNetRelatedPartyExists;
        public int	RPTotalNetRelatedPartyCount;
        public int	RPTotalNetRelatedPartyOccurrenceIndex;
        public int	RPTotalNetRelatedPartyLastOccurrenceIndex;
        public string	RPTotalNetRelatedPartyIdentifier;
        public string	RPTotalNetRelatedPartyIdentifierScheme;
        public string	RPTotalNetRelatedPartyIdentifierTFN;
        public DateTime?	RPTotalNetRelatedPartyStartDate;
        public DateTime? RPTotalNetRelatedPartyEndDate;
        public decimal? IDS305;
        public string	RPTradingRelatedPartyId;
        public bool	RPTradingRelatedPartyExists;
        public int	RPTradingRelatedPartyCount;
        public int	RPTradingRelatedPartyOccurrenceIndex;
        public int	RPTradingRelatedPartyLastOccurrenceIndex;
        public string	RPTradingRelatedPartyIdentifier;
        public string	RPTradingRelatedPartyIdentifierScheme;
        public string	RPTradingRelatedPartyIdentifierTFN;
        public DateTime?	RPTradingRelatedPartyStartDate;
        public DateTime? RPTradingRelatedPartyEndDate;
        public decimal? IDS280;
        public string	RPLeasingRelatedPartyId;
        public bool	RPLeasingRelatedPartyExists;
        public int	RPLeasingRelatedPartyCount;
        public int	RPLeasingRelatedPartyOccurrenceIndex;
        public int	RPLeasingRelatedPartyLastOccurrenceIndex;
        public string	RPLeasingRelatedPartyIdentifier;
        public string	RPLeasingRelatedPartyIdentifierScheme;
        public string	RPLeasingRelatedPartyIdentifierTFN;
        public DateTime?	RPLeasingRelatedPartyStartDate;
        public DateTime? RPLeasingRelatedPartyEndDate;
        public decimal? IDS328;
        public class RPBranchOperationsInternallyRecordedDealingsContext
        {
            public string	Id;
            public bool	Exists;
            public int	Count;
            public int	OccurrenceIndex;
            public int	LastOccurrenceIndex;
            public string	Identifier;
            public string	IdentifierScheme;
            public string	IdentifierTFN;
            public DateTime?	StartDate;
            public DateTime? EndDate;
            /// <summary>
            /// Keyed by string with ordinal, case-sensitive equality if compared with ==. The list
            /// allows two items with the same value.
            /// </summary>
            public string	InternallyRecordedDealingsDimensionValue	;
            public string	IDS171;	
        /// <summary>
        /// Per-item amounts. Summing them over the collection gives null with plain + once any item
        /// holds null.
        /// </summary>
        public decimal? IDS169;
        public decimal? IDS170;
}
        /// <summary>
        /// Null until assigned; no record-level Exists flag or Count is kept for it.
        /// </summary>
        public List<RPBranchOperationsInternallyRecordedDealingsContext> RPBranchOperationsInternallyRecordedDealingsContextCollection;
        public string	RPBranchOperationsInterestFreeId;
        public bool	RPBranchOperationsInterestFreeExists;
        public int	RPBranchOperationsInterestFreeCount;
        public int	RPBranchOperationsInterestFreeOccurrenceIndex;
        public int	RPBranchOperationsInterestFreeLastOccurrenceIndex;
        public string	RPBranchOperationsInterestFreeIdentifier;
        public string	RPBranchOperationsInterestFreeIdentifierScheme;
        public string	RPBranchOperationsInterestFreeIdentifierTFN;
        public DateTime?	RPBranchOperationsInterestFreeStartDate;
        public DateTime? RPBranchOperationsInterestFreeEndDate;
        public decimal? IDS165;
        public decimal? IDS166;
        public string	RPBranchOperationsInterestBearingId;
        public bool	RPBranchOperationsInterestBearingExists;
        public int	RPBranchOperationsInterestBearingCount;
        public int	RPBranchOperationsInterestBearingOccurrenceIndex;
        public int	RPBranchOperationsInterestBearingLastOccurrenceIndex;
        public string	RPBranchOperationsInterestBearingIdentifier;
        public string	RPBranchOperationsInterestBearingIdentifierScheme;
        public string	RPBranchOperationsInterestBearingIdentifierTFN;
        public DateTime?	RPBranchOperationsInterestBearingStartDate;
        public DateTime? RPBranchOperationsInterestBearingEndDate;
        /// <summary>
        /// Four amounts, IDS161 to IDS164, each nullable and unrelated in code to the two amounts
        /// of the interest-free group.
        /// </summary>
        public decimal? IDS161;
        public decimal? IDS162;
        public decimal? IDS163;
        public decimal? IDS164;
        /// <summary>
        /// The numbers interleave across the pair: this group holds IDS99 and IDS101, while the
        /// interest-bearing group holds IDS98 and IDS100. Swapping them by number order would cross
        /// the groups.
        /// </summary>
        public string	RPOtherFinancialDealingsInterestFreeId;
        public bool	RPOtherFinancialDealingsInterestFreeExists;
        public int	RPOtherFinancialDealingsInterestFreeCount;
        public int	RPOtherFinancialDealingsInterestFreeOccurrenceIndex;
        public int	RPOtherFinancialDealingsInterestFreeLastOccurrenceIndex;
        public string	RPOtherFinancialDealingsInterestFreeIdentifier;
        public string	RPOtherFinancialDealingsInterestFreeIdentifierScheme;
        public string	RPOtherFinancialDealingsInterestFreeIdentifierTFN;
        public DateTime?	RPOtherFinancialDealingsInterestFreeStartDate;
        public DateTime? RPOtherFinancialDealingsInterestFreeEndDate;
        public decimal? IDS99;
        public decimal? IDS101;
        /// <summary>
        /// Holds IDS98 and IDS100, the even-numbered half of the interleaved pair.
        /// </summary>
        public string	RPOtherFinancialDealingsInterestBearingId;
        public bool	RPOtherFinancialDealingsInterestBearingExists;
        public int	RPOtherFinancialDealingsInterestBearingCount;
        public int	RPOtherFinancialDealingsInterestBearingOccurrenceIndex;
        public int	RPOtherFinancialDealingsInterestBearingLastOccurrenceIndex;
        public string	RPOtherFinancialDealingsInterestBearingIdentifier;
        public string	RPOtherFinancialDealingsInterestBearingIdentifierScheme;
        public string	RPOtherFinancialDealingsInterestBearingIdentifierTFN;
        public DateTime?	RPOtherFinancialDealingsInterestBearingStartDate;
        public DateTime? RPOtherFinancialDealingsInterestBearingEndDate;
        public decimal? IDS98;
        public decimal? IDS100;
        /// <summary>
        /// The hub-arrangement flag, count and list that follow are declared after this header but
        /// are ordinary record-level fields. They are not scoped to the group, and setting
        /// RPForeignHubsExists does not set HubArrangementCollectionExists.
        /// </summary>
        public string	RPForeignHubsId;
        public bool	RPForeignHubsExists;
        public int	RPForeignHubsCount;
        public int	RPForeignHubsOccurrenceIndex;
        public int	RPForeignHubsLastOccurrenceIndex;
        public string	RPForeignHubsIdentifier;
        public string	RPForeignHubsIdentifierScheme;
        public string	RPForeignHubsIdentifierTFN;
        public DateTime?	RPForeignHubsStartDate;
        public DateTime? RPForeignHubsEndDate;
        public bool	HubArrangementCollectionExists;
        public int	HubArrangementCollectionCount;
        /// <summary>
        /// A flat nested class with one string and two nullable amounts per item, and no inner
        /// list.
        /// </summary>
        public class HubArrangement
        {
            /// <summary>
            /// Stored per item and independent of the item's list position.
            /// </summary>
            public int OccurrenceIndex;
            public string	IDS394;	
        public decimal? IDS395;
        public decimal? IDS396;
}
        public List<HubArrangement> HubArrangementCollection;
        /// <summary>
        /// A header followed by a single amount.
        /// </summary>
        public string	RPHybridInstrumentsId;
        public bool	RPHybridInstrumentsExists;
        public int	RPHybridInstrumentsCount;
        public int	RPHybridInstrumentsOccurrenceIndex;
        public int	RPHybridInstrumentsLastOccurrenceIndex;
        public string	RPHybridInstrumentsIdentifier;
        public string	RPHybridInstrumentsIdentifierScheme;
        public string	RPHybridInstrumentsIdentifierTFN;
        public DateTime?	RPHybridInstrumentsStartDate;
        public DateTime? RPHybridInstrumentsEndDate;
        public decimal? IDS483;
        /// <summary>
        /// The last group in the class: a header and three nullable amounts, each of which can be
        /// null independently.
        /// </summary>
        public string	RPTOFAId;
        public bool	RPTOFAExists;
        public int	RPTOFACount;
        public int	RPTOFAOccurrenceIndex;
        public int	RPTOFALastOccurrenceIndex;
        public string	RPTOFAIdentifier;
        public string	RPTOFAIdentifierScheme;
        public string	RPTOFAIdentifierTFN;
        public DateTime?	RPTOFAStartDate;
        public DateTime? RPTOFAEndDate;
        public decimal? IDS430;
        public decimal? IDS431;
        public decimal? IDS432;

    }
}
