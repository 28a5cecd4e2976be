/*
 * Holds the compile-time constants shared across the library: form type codes, request type names,
 * year values, and XML qualified names for dimensions and domains. Every member is a public const,
 * so its value is copied into each calling assembly when that assembly is compiled, and changing a
 * value here has no effect on callers until they are rebuilt. Several constants are defined from
 * others, so paired values stay equal.
 */
namespace SBRLibrary
{
	using System.Collections.Generic;

	public static class Constants
    {
        public const int PRIOR_YEAR = 2015;
        /// <summary>
        /// Derived from PRIOR_YEAR, so it evaluates to 2016, and any change to PRIOR_YEAR moves
        /// both values together.
        /// </summary>
        public const int PRIOR_YEAR_FOR_SOME = PRIOR_YEAR + 1;

        /// <summary>
        /// Form type codes are plain strings, and all values from here through ODRPT are distinct
        /// from one another.
        /// </summary>
        public const string FORM_TYPE_AS = "AS";
        public const string FORM_TYPE_PAYG = "PAYG";
        public const string FORM_TYPE_TFND = "TFND";
        public const string FORM_TYPE_TPAR = "TPAR";
        public const string FORM_TYPE_CTR = "CTR";
        public const string FORM_TYPE_PTR = "PTR";
        public const string FORM_TYPE_FITR = "FITR";
        public const string FORM_TYPE_TRT = "TRT";
        public const string FORM_TYPE_CHTWTHHLD = "CHTWTHHLD";
        public const string FORM_TYPE_RE = "RE";
        public const string FORM_TYPE_RN = "RN";
        public const string FORM_TYPE_AD = "AD";
        public const string FORM_TYPE_DT = "DT";
        public const string FORM_TYPE_SMSFAR = "SMSFAR";
        /// <summary>
        /// The CTR_ prefix appears only in the identifier, not in the value. Several suffixes also
        /// differ from their values, for example CTR_CGT holds "CGTS" and CTR_PS holds "PSS", so go
        /// by the value when matching codes.
        /// </summary>
        public const string FORM_TYPE_CTR_CGT = "CGTS";
        public const string FORM_TYPE_CTR_LS = "LS";
        public const string FORM_TYPE_CTR_RDTIS = "RDTIS";
        public const string FORM_TYPE_CTR_DIS = "DIS";
        public const string FORM_TYPE_CTR_PS = "PSS";
        public const string FORM_TYPE_CTR_CHTWTHHLDBEN = "CHTWTHHLDBEN";
        public const string FORM_TYPE_CTR_DIDS = "DIDS";
        public const string FORM_TYPE_CTR_CGNFT = "CGNFT";
        public const string FORM_TYPE_CTR_CGLS = "CGLS";
        public const string FORM_TYPE_CTR_IEE = "IEE";
        public const string FORM_TYPE_CTR_IDS = "IDS";
        public const string FORM_TYPE_PTR_RSPT = "RSPT";
        public const string FORM_TYPE_TRT_FTER = "FTER";
        /// <summary>
        /// The identifier says ITR but the value is "IITR".
        /// </summary>
        public const string FORM_TYPE_ITR = "IITR";
        public const string FORM_TYPE_ODRPT = "ODRPT";

        public const string CUREL_FORM = "CUREL";
        public const string CUDTL_FORM = "CUDTL";
        public const string CUADDR_FORM = "CUADDR";
        public const string INCDTLS_FORM = "INCDTLS";
        public const string FBT_FORM = "FBT";
        /// <summary>
        /// These reuse the form type constants above rather than repeating the literal, so
        /// FTER_FORM is always equal to FORM_TYPE_TRT_FTER, which is "FTER".
        /// </summary>
        public const string FTER_FORM = FORM_TYPE_TRT_FTER;
        public const string IEE_FORM = FORM_TYPE_CTR_IEE;
        public const string CGNFT_FORM = FORM_TYPE_CTR_CGNFT;
        public const string CHTWTHHLD_FORM = FORM_TYPE_CHTWTHHLD;
        public const string MRPTS_FORM = "MRPTS";
        public const int YEAR_2021 = 2021;

        /// <summary>
        /// Request type names use capitalised words, unlike the upper-case form codes above.
        /// </summary>
        public const string REQUEST_TYPE_LIST = "List";
        public const string REQUEST_TYPE_PREFILL = "Prefill";
        public const string REQUEST_TYPE_PRELODGE = "Prelodge";
        public const string REQUEST_TYPE_LODGE = "Lodge";

        /// <summary>
        /// Each value is an XML qualified name in the "{namespace}localName" form, which
        /// System.Xml.Linq XName accepts. The namespace URI carries a version segment, here 02.00.
        /// </summary>
        public const string REPORTINGPARTY_DIMENSION = "{http://sbr.gov.au/dims/RprtPyType.02.00.dims}ReportPartyTypeDimension";
		public const string INTERNATIONAL_JURISDICTION_DIMENSION = "{http://sbr.gov.au/dims/IntlJurisdiction.02.00.dims}InternationalJurisdictionDimension";
        public const string RELATIVE_PERIOD_DURATION_DIMENSION = "{http://sbr.gov.au/dims/RelPrdDrtn.02.02.dims}RelativePeriodDurationDimension";
		public const string COUNTRY_OF_RESIDENCY_CFC_CLASSIFICATION_DIMENSION = "{http://sbr.gov.au/dims/CountryResCFCClass.02.01.dims}CountryOfResidencyCFCClassificationDimension";
		public const string FINANCIAL_ARRANGEMENT_TYPE_DIMENSION = "{http://sbr.gov.au/dims/FinclArrngmtType.02.00.dims}FinancialArrangementTypeDimension";
		public const string LIFE_IN_SURANCE_POLICY_CLASS_DIMENSION = "{http://sbr.gov.au/dims/LifeInsPolicyClassType.02.00.dims}LifeInsurancePolicyClassTypeDimension";
		public const string OPEN_AND_CLOSING_BALANCE_DIMENSION = "{http://sbr.gov.au/dims/OpenCloseBalance.02.00.dims}OpeningAndClosingBalanceDimension";
		public const string SMALL_BUSINESS_DEPRECIATING_DIMENSION = "{http://sbr.gov.au/dims/SmallBusinessDepreciatingAsset.02.00.dims}SmallBusinessDepreciatingAssetTypeDimension";
		public const string CONSOLIDATION_DEDUCTION_DIMENSION = "{http://sbr.gov.au/dims/ConsolDedType.02.00.dims}ConsolidationDeductionTypeDimension";
		/// <summary>
		/// These domains share the namespace of REPORTINGPARTY_DIMENSION and differ only in their
		/// local name.
		/// </summary>
		public const string REPORTINGPARTY_DOMAIN = "{http://sbr.gov.au/dims/RprtPyType.02.00.dims}ReportingParty";
        public const string INTERMEDIARY_DOMAIN = "{http://sbr.gov.au/dims/RprtPyType.02.00.dims}Intermediary";

		/// <summary>
		/// The same local names appear under the 02.04 and 02.05 namespaces. XName equality
		/// compares the namespace as well as the local name, so the versioned constant used must
		/// match the namespace in the document.
		/// </summary>
		public const string REPORTINGPARTY_DIMENSION_04 = "{http://sbr.gov.au/dims/RprtPyType.02.04.dims}ReportPartyTypeDimension";
		public const string REPORTINGPARTY_DOMAIN_04 = "{http://sbr.gov.au/dims/RprtPyType.02.04.dims}ReportingParty";
		public const string INTERMEDIARY_DOMAIN_04 = "{http://sbr.gov.au/dims/RprtPyType.02.04.dims}Intermediary";
		public const string REPORTINGPARTY_DIMENSION_02_05 = "{http://sbr.gov.au/dims/RprtPyType.02.05.dims}ReportPartyTypeDimension";
		public const string REPORTINGPARTY_DOMAIN_02_05 = "{http://sbr.gov.au/dims/RprtPyType.02.05.dims}ReportingParty";
		public const string INTERMEDIARY_DOMAIN_02_05 = "{http://sbr.gov.au/dims/RprtPyType.02.05.dims}Intermediary";
    }
}
