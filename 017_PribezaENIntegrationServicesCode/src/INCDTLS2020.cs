/*
 * Holds the values of one INCDTLS2020 record as public fields with no behaviour, arranged as a
 * tree of groups. Each group has a bool ...CollectionExists flag and an int ...CollectionCount. A
 * group that repeats then has a List of a nested class, and a group held once has plain fields on
 * the enclosing object. Every value field is a nullable DateTime?, decimal?, bool? or int?, or a
 * string, so an unset value stays null and is distinct from zero or false. Nothing here links the
 * flags, counts and lists, so code that fills or reads an instance must keep them consistent, and
 * every List starts as null.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationINCDTLS
{
	using System; // DateTime
	using System.Collections.Generic; // List<>

	/// <summary>
	/// Root of the tree. Fields declared directly here hold one set of values per instance, as for
	/// the Rp, Rp_ForeignEntities, Rp_EarlyStageOffsets and Rp_TrustIncome groups. Groups that
	/// repeat hang off the root as lists of nested classes.
	/// </summary>
	public class INCDTLS2020
	{
				/// <summary>
				/// These two fields describe the top-level group whose values are the three fields
				/// after them; they start as false and 0 until something sets them.
				/// </summary>
				public bool RpCollectionExists;
		public int RpCollectionCount;
		public DateTime? INCDTLS100;
		public DateTime? INCDTLS101;
		public string INCDTLS102;

				/// <summary>
				/// Rp_IncomeCollection is null until assigned, so assign a new List before calling
				/// Add, or Add throws NullReferenceException. Rp_IncomeCollectionCount is a
				/// separate field and does not change when items are added or removed.
				/// </summary>
				public bool Rp_IncomeCollectionExists;
		public int Rp_IncomeCollectionCount;
		public List<Rp_Income> Rp_IncomeCollection;
		/// <summary>
		/// One repeating income item. It mixes two kinds of sub-group: flat ones, whose values sit
		/// directly on the item so each item holds only one set of them, and nested repeating ones,
		/// stored as lists of the inner classes declared below.
		/// </summary>
		public class Rp_Income
		{
			/// <summary>
			/// A plain int set by whoever builds the item. Nothing in the class ties it to the
			/// item's position in Rp_IncomeCollection, and it defaults to 0.
			/// </summary>
			public int OccurrenceIndex;
						/// <summary>
						/// Flat sub-group: its Exists and Count fields are followed by the values
						/// it owns. Even if the count is set above 1, each Rp_Income item can store
						/// only one set of these values.
						/// </summary>
						public bool Rp_Income_OrganisationNameDetailsCollectionExists;
			public int Rp_Income_OrganisationNameDetailsCollectionCount;
			public string INCDTLS306;
			public string INCDTLS307;
			public string INCDTLS308;
						/// <summary>
						/// Flat sub-group whose values run through INCDTLS326. The
						/// ExemptForeignEmployment and LumpSumArrears groups declared after it
						/// carry the same name prefix and follow the same Exists and Count pattern.
						/// </summary>
						public bool Rp_Income_OrganisationNameDetails_SalaryOrWagesCollectionExists;
			public int Rp_Income_OrganisationNameDetails_SalaryOrWagesCollectionCount;
			public bool? INCDTLS310;
			public decimal? INCDTLS311;
			public decimal? INCDTLS312;
			public decimal? INCDTLS313;
			public decimal? INCDTLS339;
			public decimal? INCDTLS314;
			public bool? INCDTLS315;
			public decimal? INCDTLS316;
			public decimal? INCDTLS319;
			public decimal? INCDTLS320;
			public decimal? INCDTLS321;
			public string INCDTLS322;
			public decimal? INCDTLS323;
			public decimal? INCDTLS324;
			public decimal? INCDTLS325;
			public decimal? INCDTLS326;
						public bool Rp_Income_OrganisationNameDetails_SalaryOrWages_ExemptForeignEmploymentCollectionExists;
			public int Rp_Income_OrganisationNameDetails_SalaryOrWages_ExemptForeignEmploymentCollectionCount;
			public decimal? INCDTLS335;
			public decimal? INCDTLS336;
			public string INCDTLS337;
			public decimal? INCDTLS338;
						/// <summary>
						/// This list belongs to a single Rp_Income item. Two Rp_Income items each
						/// keep their own list, and each list stays null until assigned.
						/// </summary>
						public bool Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollectionExists;
			public int Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollectionCount;
			public List<Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears> Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection;
			/// <summary>
			/// Each item holds one string and its own list of payment entries. That gives three
			/// levels of repetition: Rp_Income, then this class, then the payment class inside it.
			/// </summary>
			public class Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears
			{
				/// <summary>
				/// Numbers the entry within one Rp_Income item's list only, so the same value may
				/// appear under different Rp_Income parents; nothing here checks uniqueness.
				/// </summary>
				public int OccurrenceIndex;
				public string INCDTLS151;
								public bool Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPaymentCollectionExists;
				public int Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPaymentCollectionCount;
				public List<Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPayment> Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPaymentCollection;
				/// <summary>
				/// Smallest repeating unit: an int? paired with a decimal?, either of which may be
				/// null on its own.
				/// </summary>
				public class Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPayment
				{
					public int OccurrenceIndex;
					public int? INCDTLS153;
					public decimal? INCDTLS154;
				}

			}
						/// <summary>
						/// The address list and class declared below sit between this group's two
						/// strings and the decimal fields from INCDTLS167 on. C# field order has no
						/// effect, so all of them remain plain fields of the same Rp_Income item.
						/// </summary>
						public bool Rp_Income_OrganisationNameDetails_ForeignEmploymentCollectionExists;
			public int Rp_Income_OrganisationNameDetails_ForeignEmploymentCollectionCount;
			public string INCDTLS161;
			public string INCDTLS162;
						public bool Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollectionExists;
			public int Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollectionCount;
			public List<Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetails> Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetailsCollection;
			/// <summary>
			/// Repeating address entry. A null DateTime? means the date was not set, which keeps it
			/// apart from DateTime.MinValue.
			/// </summary>
			public class Rp_Income_OrganisationNameDetails_ForeignEmployment_ForeignEmploymentAddressDetails
			{
				public int OccurrenceIndex;
				public DateTime? INCDTLS164;
				public DateTime? INCDTLS165;
				public string INCDTLS166;
			}
			public decimal? INCDTLS167;
			public decimal? INCDTLS168;
			public decimal? INCDTLS169;
			public decimal? INCDTLS170;
			/// <summary>
			/// Unlike its decimal? neighbours, this bool? has three states: null, false and true. A
			/// missing answer is therefore not read as false.
			/// </summary>
			public bool? INCDTLS180;
			public decimal? INCDTLS171;
			public decimal? INCDTLS174;
			public string INCDTLS175;
			public decimal? INCDTLS176;
			public decimal? INCDTLS177;
			public decimal? INCDTLS178;
			public decimal? INCDTLS179;
						/// <summary>
						/// Same payment shape as the lump sum arrears payment class: an int? and a
						/// decimal? per entry. The list belongs to the Rp_Income item and is null
						/// until assigned.
						/// </summary>
						public bool Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollectionExists;
			public int Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollectionCount;
			public List<Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPayment> Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollection;
			public class Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPayment
			{
				public int OccurrenceIndex;
				public int? INCDTLS523;
				public decimal? INCDTLS524;
			}
						/// <summary>
						/// Flat sub-group: one set of its six values, two strings, a DateTime? and
						/// three decimal? amounts, per Rp_Income item.
						/// </summary>
						public bool Rp_Income_OrganisationNameDetails_EmploymentTerminationPaymentCollectionExists;
			public int Rp_Income_OrganisationNameDetails_EmploymentTerminationPaymentCollectionCount;
			public string INCDTLS136;
			public DateTime? INCDTLS137;
			public string INCDTLS138;
			public decimal? INCDTLS139;
			public decimal? INCDTLS140;
			public decimal? INCDTLS141;
						/// <summary>
						/// Flat sub-group holding a bool?, two DateTime? values and eight decimal?
						/// amounts. It is followed by the SIS payment list, the only repeating data
						/// under this name prefix.
						/// </summary>
						public bool Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuationCollectionExists;
			public int Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuationCollectionCount;
			public bool? INCDTLS109;
			public DateTime? INCDTLS110;
			public DateTime? INCDTLS111;
			public decimal? INCDTLS112;
			public decimal? INCDTLS113;
			public decimal? INCDTLS114;
			public decimal? INCDTLS115;
			public decimal? INCDTLS116;
			public decimal? INCDTLS117;
			public decimal? INCDTLS118;
			public decimal? INCDTLS119;
						/// <summary>
						/// Separate from the FEIPS payment list above, although both hold an int?
						/// and a decimal? per entry; this list is also per Rp_Income item and null
						/// until assigned.
						/// </summary>
						public bool Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollectionExists;
			public int Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollectionCount;
			public List<Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPayment> Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollection;
			public class Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPayment
			{
				public int OccurrenceIndex;
				public int? INCDTLS526;
				public decimal? INCDTLS527;
			}
						public bool Rp_Income_OrganisationNameDetails_AustralianAnnuitiesCollectionExists;
			public int Rp_Income_OrganisationNameDetails_AustralianAnnuitiesCollectionCount;
			public decimal? INCDTLS146;
			public decimal? INCDTLS147;
			public decimal? INCDTLS148;
						public bool Rp_Income_OrganisationNameDetails_SuperannuationLumpSumPaymentCollectionExists;
			public int Rp_Income_OrganisationNameDetails_SuperannuationLumpSumPaymentCollectionCount;
			public DateTime? INCDTLS328;
			public decimal? INCDTLS329;
			public decimal? INCDTLS330;
			public decimal? INCDTLS331;
			public decimal? INCDTLS332;
			public bool? INCDTLS333;
						public bool Rp_Income_OrganisationNameDetails_AttributedPersonalServicesIncomeCollectionExists;
			public int Rp_Income_OrganisationNameDetails_AttributedPersonalServicesIncomeCollectionCount;
			public decimal? INCDTLS341;
			public decimal? INCDTLS342;
			public decimal? INCDTLS343;
						/// <summary>
						/// Unlike the flat organisation sub-groups above, government benefits
						/// repeat within each Rp_Income item through their own list.
						/// </summary>
						public bool Rp_Income_GovernmentBenefitCollectionExists;
			public int Rp_Income_GovernmentBenefitCollectionCount;
			public List<Rp_Income_GovernmentBenefit> Rp_Income_GovernmentBenefitCollection;
			public class Rp_Income_GovernmentBenefit
			{
				public int OccurrenceIndex;
				public string INCDTLS126;
				public string INCDTLS127;
				public decimal? INCDTLS128;
				public decimal? INCDTLS129;
			}
		}

				/// <summary>
				/// Top-level repeating group with flat items and no sub-groups. Each item carries
				/// only OccurrenceIndex, two strings and seven decimal? values.
				/// </summary>
				public bool Rp_EmployeeShareSchemeCollectionExists;
		public int Rp_EmployeeShareSchemeCollectionCount;
		public List<Rp_EmployeeShareScheme> Rp_EmployeeShareSchemeCollection;
		public class Rp_EmployeeShareScheme
		{
			public int OccurrenceIndex;
			public string INCDTLS495;
			public string INCDTLS496;
			public decimal? INCDTLS501;
			public decimal? INCDTLS502;
			public decimal? INCDTLS503;
			public decimal? INCDTLS504;
			public decimal? INCDTLS505;
			public decimal? INCDTLS506;
			public decimal? INCDTLS507;
		}
				/// <summary>
				/// Each Rp_Interest item holds two flat sub-groups, Total and YourShare, each with
				/// its own Exists and Count. One item can therefore record both sets side by side.
				/// </summary>
				public bool Rp_InterestCollectionExists;
		public int Rp_InterestCollectionCount;
		public List<Rp_Interest> Rp_InterestCollection;
		public class Rp_Interest
		{
			public int OccurrenceIndex;
			public string INCDTLS351;
			public string INCDTLS352;
			public decimal? INCDTLS353;
			public string INCDTLS354;
						public bool Rp_Interest_InterestTotalCollectionExists;
			public int Rp_Interest_InterestTotalCollectionCount;
			public decimal? INCDTLS358;
			public decimal? INCDTLS359;
						public bool Rp_Interest_InterestYourShareCollectionExists;
			public int Rp_Interest_InterestYourShareCollectionCount;
			public decimal? INCDTLS361;
			public decimal? INCDTLS362;
		}
				/// <summary>
				/// Same layout as Rp_Interest. One item carries a DividendTotal set and a
				/// DividendYourShare set of six decimal? values each.
				/// </summary>
				public bool Rp_DividendsCollectionExists;
		public int Rp_DividendsCollectionCount;
		public List<Rp_Dividends> Rp_DividendsCollection;
		public class Rp_Dividends
		{
			public int OccurrenceIndex;
			public string INCDTLS345;
			public string INCDTLS346;
			public decimal? INCDTLS347;
			public string INCDTLS348;
						public bool Rp_Dividends_DividendTotalCollectionExists;
			public int Rp_Dividends_DividendTotalCollectionCount;
			public decimal? INCDTLS371;
			public decimal? INCDTLS372;
			public decimal? INCDTLS373;
			public decimal? INCDTLS374;
			public decimal? INCDTLS375;
			public decimal? INCDTLS376;
						public bool Rp_Dividends_DividendYourShareCollectionExists;
			public int Rp_Dividends_DividendYourShareCollectionCount;
			public decimal? INCDTLS378;
			public decimal? INCDTLS379;
			public decimal? INCDTLS380;
			public decimal? INCDTLS381;
			public decimal? INCDTLS382;
			public decimal? INCDTLS383;
		}
				/// <summary>
				/// Largest item type: a Total group and a YourShare group, each with a CapitalGains
				/// sub-group. The sub-group fields are declared after the parent's own values, but
				/// all are fields of the same Rp_ManagedFunds item.
				/// </summary>
				public bool Rp_ManagedFundsCollectionExists;
		public int Rp_ManagedFundsCollectionCount;
		public List<Rp_ManagedFunds> Rp_ManagedFundsCollection;
		public class Rp_ManagedFunds
		{
			public int OccurrenceIndex;
			public string INCDTLS385;
			public string INCDTLS386;
			public decimal? INCDTLS387;
						public bool Rp_ManagedFunds_ManagedFundsTotalCollectionExists;
			public int Rp_ManagedFunds_ManagedFundsTotalCollectionCount;
			public decimal? INCDTLS389;
			public decimal? INCDTLS390;
			public decimal? INCDTLS391;
			public decimal? INCDTLS392;
			public decimal? INCDTLS393;
			public decimal? INCDTLS398;
			public decimal? INCDTLS399;
			public decimal? INCDTLS400;
			public decimal? INCDTLS401;
			public decimal? INCDTLS402;
			public decimal? INCDTLS403;
			public decimal? INCDTLS404;
			public decimal? INCDTLS405;
			public string INCDTLS406;
			public decimal? INCDTLS407;
			public decimal? INCDTLS408;
			public decimal? INCDTLS409;
			public decimal? INCDTLS410;
			public decimal? INCDTLS411;
			public decimal? INCDTLS412;
			public decimal? INCDTLS413;
			public decimal? INCDTLS414;
			public decimal? INCDTLS415;
			public decimal? INCDTLS416;
			public decimal? INCDTLS417;
						/// <summary>
						/// This flag is separate from the parent Total group's flag. Nothing in the
						/// class ties the two together, so both must be set by whoever fills the
						/// item.
						/// </summary>
						public bool Rp_ManagedFunds_ManagedFundsTotal_CapitalGainsCollectionExists;
			public int Rp_ManagedFunds_ManagedFundsTotal_CapitalGainsCollectionCount;
			public decimal? INCDTLS394;
			public decimal? INCDTLS395;
			public decimal? INCDTLS396;
			public decimal? INCDTLS397;
						public bool Rp_ManagedFunds_ManagedFundsYourShareCollectionExists;
			public int Rp_ManagedFunds_ManagedFundsYourShareCollectionCount;
			public decimal? INCDTLS419;
			public decimal? INCDTLS420;
			public decimal? INCDTLS421;
			public decimal? INCDTLS422;
			public decimal? INCDTLS423;
			public decimal? INCDTLS428;
			public decimal? INCDTLS429;
			public decimal? INCDTLS430;
			public decimal? INCDTLS431;
			public decimal? INCDTLS432;
			public decimal? INCDTLS433;
			public decimal? INCDTLS434;
			public decimal? INCDTLS435;
			public decimal? INCDTLS436;
			public decimal? INCDTLS437;
			public decimal? INCDTLS438;
			public decimal? INCDTLS439;
			public decimal? INCDTLS440;
			public decimal? INCDTLS441;
			public decimal? INCDTLS442;
			public decimal? INCDTLS443;
			public decimal? INCDTLS444;
			public decimal? INCDTLS445;
						public bool Rp_ManagedFunds_ManagedFundsYourShare_YourShareCapitalGainsCollectionExists;
			public int Rp_ManagedFunds_ManagedFundsYourShare_YourShareCapitalGainsCollectionCount;
			public decimal? INCDTLS424;
			public decimal? INCDTLS425;
			public decimal? INCDTLS426;
			public decimal? INCDTLS427;
		}
				/// <summary>
				/// Foreign income items hold two flat sub-groups and one repeating payment list,
				/// which is null until assigned.
				/// </summary>
				public bool Rp_ForeignIncomeCollectionExists;
		public int Rp_ForeignIncomeCollectionCount;
		public List<Rp_ForeignIncome> Rp_ForeignIncomeCollection;
		public class Rp_ForeignIncome
		{
			public int OccurrenceIndex;
			public string INCDTLS186;
			public decimal? INCDTLS187;
						public bool Rp_ForeignIncome_ForeignIncomeEmploymentDetailsCollectionExists;
			public int Rp_ForeignIncome_ForeignIncomeEmploymentDetailsCollectionCount;
			public decimal? INCDTLS189;
			public decimal? INCDTLS190;
						public bool Rp_ForeignIncome_ExemptForeignIncomeCollectionExists;
			public int Rp_ForeignIncome_ExemptForeignIncomeCollectionCount;
			public string INCDTLS192;
			public decimal? INCDTLS193;
			public decimal? INCDTLS194;
			public decimal? INCDTLS195;
						public bool Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollectionExists;
			public int Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollectionCount;
			public List<Rp_ForeignIncome_FEINPSLumpSumArrearsPayment> Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollection;
			public class Rp_ForeignIncome_FEINPSLumpSumArrearsPayment
			{
				public int OccurrenceIndex;
				public int? INCDTLS529;
				public decimal? INCDTLS530;
			}
		}

				/// <summary>
				/// Flat top-level group: its four values sit directly on INCDTLS2020, so an
				/// instance holds one set of them whatever the count field says.
				/// </summary>
				public bool Rp_ForeignEntitiesCollectionExists;
		public int Rp_ForeignEntitiesCollectionCount;
		public string INCDTLS201;
		public string INCDTLS202;
		public decimal? INCDTLS203;
		public decimal? INCDTLS204;
				/// <summary>
				/// Each foreign pension or annuity item has five decimal? values and its own nested
				/// list of payment entries of the int? and decimal? shape.
				/// </summary>
				public bool Rp_ForeignPensionsOrAnnuitiesCollectionExists;
		public int Rp_ForeignPensionsOrAnnuitiesCollectionCount;
		public List<Rp_ForeignPensionsOrAnnuities> Rp_ForeignPensionsOrAnnuitiesCollection;
		public class Rp_ForeignPensionsOrAnnuities
		{
			public int OccurrenceIndex;
			public string INCDTLS208;
			public decimal? INCDTLS209;
			public decimal? INCDTLS210;
			public decimal? INCDTLS211;
			public decimal? INCDTLS212;
			public decimal? INCDTLS213;
							public bool Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollectionExists;
			public int Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollectionCount;
			public List<Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPayment> Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollection;
			public class Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPayment
			{
				public int OccurrenceIndex;
				public int? INCDTLS532;
				public decimal? INCDTLS533;
			}

		}
				/// <summary>
				/// Each item holds three flat sub-groups for rental, financial investment and other
				/// details, with two, three and two decimal? values respectively.
				/// </summary>
				public bool Rp_OtherForeignIncomeCollectionExists;
		public int Rp_OtherForeignIncomeCollectionCount;
		public List<Rp_OtherForeignIncome> Rp_OtherForeignIncomeCollection;
		public class Rp_OtherForeignIncome
		{
			public int OccurrenceIndex;
			public string INCDTLS216;
			public decimal? INCDTLS217;
							public bool Rp_OtherForeignIncome_ForeignRentalIncomeDetailsCollectionExists;
			public int Rp_OtherForeignIncome_ForeignRentalIncomeDetailsCollectionCount;
			public decimal? INCDTLS219;
			public decimal? INCDTLS220;
							public bool Rp_OtherForeignIncome_ForeignFinancialInvestmentDetailsCollectionExists;
			public int Rp_OtherForeignIncome_ForeignFinancialInvestmentDetailsCollectionCount;
			public decimal? INCDTLS222;
			public decimal? INCDTLS223;
			public decimal? INCDTLS224;
							public bool Rp_OtherForeignIncome_OtherForeignIncomeDetailsCollectionExists;
			public int Rp_OtherForeignIncome_OtherForeignIncomeDetailsCollectionCount;
			public decimal? INCDTLS226;
			public decimal? INCDTLS227;
		}

				/// <summary>
				/// Items carry two strings and a decimal?, plus two flat sub-groups of three
				/// decimal? values each.
				/// </summary>
				public bool Rp_IncomeOtherCollectionExists;
		public int Rp_IncomeOtherCollectionCount;
		public List<Rp_IncomeOther> Rp_IncomeOtherCollection;
		public class Rp_IncomeOther
		{
			public int OccurrenceIndex;
			public string INCDTLS449;
			public string INCDTLS450;
			public decimal? INCDTLS451;
							public bool Rp_IncomeOther_SpecialProfessionalExpenseCollectionExists;
			public int Rp_IncomeOther_SpecialProfessionalExpenseCollectionCount;
			public decimal? INCDTLS453;
			public decimal? INCDTLS454;
			public decimal? INCDTLS455;
							public bool Rp_IncomeOther_IncomeTaxAssessableLowValuePoolDeductionCollectionExists;
			public int Rp_IncomeOther_IncomeTaxAssessableLowValuePoolDeductionCollectionCount;
			public decimal? INCDTLS457;
			public decimal? INCDTLS458;
			public decimal? INCDTLS459;
		}

				public bool Rp_EarlyStageOffsetsCollectionExists;
		public int Rp_EarlyStageOffsetsCollectionCount;
		public decimal? INCDTLS231;
		public decimal? INCDTLS232;
				public bool Rp_PartnershipsCollectionExists;
		public int Rp_PartnershipsCollectionCount;
		public List<Rp_Partnerships> Rp_PartnershipsCollection;
		public class Rp_Partnerships
		{
			public int OccurrenceIndex;
			public string INCDTLS461;
			public string INCDTLS462;
							public bool Rp_Partnerships_PartnershipsCreditsIncomeTaxOffsetsCollectionExists;
			public int Rp_Partnerships_PartnershipsCreditsIncomeTaxOffsetsCollectionCount;
			public decimal? INCDTLS480;
			public decimal? INCDTLS481;
			public decimal? INCDTLS482;
			public decimal? INCDTLS483;
			public decimal? INCDTLS484;
			public decimal? INCDTLS485;
							public bool Rp_Partnerships_PartnershipsPrimaryCollectionExists;
			public int Rp_Partnerships_PartnershipsPrimaryCollectionCount;
			public decimal? INCDTLS464;
			public decimal? INCDTLS465;
			public decimal? INCDTLS466;
			public string INCDTLS467;
							/// <summary>
							/// The NonPrimary group owns no values of its own. Its Exists and Count
							/// are followed directly by the flags of its Distribution and Deduction
							/// sub-groups, which hold the values.
							/// </summary>
							public bool Rp_Partnerships_PartnershipsNonPrimaryCollectionExists;
			public int Rp_Partnerships_PartnershipsNonPrimaryCollectionCount;
							public bool Rp_Partnerships_PartnershipsNonPrimary_PartnershipsNonPrimaryDistributionCollectionExists;
			public int Rp_Partnerships_PartnershipsNonPrimary_PartnershipsNonPrimaryDistributionCollectionCount;
			public decimal? INCDTLS470;
			public decimal? INCDTLS471;
			public decimal? INCDTLS472;
			public decimal? INCDTLS473;
							public bool Rp_Partnerships_PartnershipsNonPrimary_PartnershipsNonPrimaryDeductionCollectionExists;
			public int Rp_Partnerships_PartnershipsNonPrimary_PartnershipsNonPrimaryDeductionCollectionCount;
			public string INCDTLS475;
			public decimal? INCDTLS476;
			public decimal? INCDTLS477;
			public decimal? INCDTLS478;
		}

				/// <summary>
				/// Trust income is flat at the top level: Rp_TrustIncome has only Exists and Count.
				/// Its PrimaryProduction, NonPrimaryProduction and CreditsIncomeTaxOffsets
				/// sub-groups place their values directly on INCDTLS2020, one set per instance.
				/// </summary>
				public bool Rp_TrustIncomeCollectionExists;
		public int Rp_TrustIncomeCollectionCount;
				public bool Rp_TrustIncome_TrustPrimaryProductionCollectionExists;
		public int Rp_TrustIncome_TrustPrimaryProductionCollectionCount;
		public decimal? INCDTLS247;
		public decimal? INCDTLS248;
				public bool Rp_TrustIncome_TrustNonPrimaryProductionCollectionExists;
		public int Rp_TrustIncome_TrustNonPrimaryProductionCollectionCount;
		public decimal? INCDTLS250;
		public decimal? INCDTLS251;
		public decimal? INCDTLS252;
		public decimal? INCDTLS253;
		public decimal? INCDTLS254;
		public decimal? INCDTLS255;
		public decimal? INCDTLS256;
		public decimal? INCDTLS257;
		public decimal? INCDTLS258;
				public bool Rp_TrustIncome_TrustCreditsIncomeTaxOffsetsCollectionExists;
		public int Rp_TrustIncome_TrustCreditsIncomeTaxOffsetsCollectionCount;
		public decimal? INCDTLS260;
		public decimal? INCDTLS261;
		public decimal? INCDTLS262;
		public decimal? INCDTLS263;
		public decimal? INCDTLS264;
		public string INCDTLS265;
		public decimal? INCDTLS266;
		public decimal? INCDTLS267;
		public decimal? INCDTLS268;
		public decimal? INCDTLS269;
				/// <summary>
				/// Last repeating top-level group. Each item holds five strings followed by three
				/// decimal? values, with no sub-groups, and the list is null until assigned.
				/// </summary>
				public bool Rp_BusinessIncomePaymentSummariesCollectionExists;
		public int Rp_BusinessIncomePaymentSummariesCollectionCount;
		public List<Rp_BusinessIncomePaymentSummaries> Rp_BusinessIncomePaymentSummariesCollection;
		public class Rp_BusinessIncomePaymentSummaries
		{
			public int OccurrenceIndex;
			public string INCDTLS487;
			public string INCDTLS488;
			public string INCDTLS489;
			public string INCDTLS490;
			public string INCDTLS491;
			public decimal? INCDTLS492;
			public decimal? INCDTLS493;
			public decimal? INCDTLS494;
		}
	}
}
