/*
 * Holds one set of values for the INCDTLS2021 layout as public fields, with no methods or
 * constructors. Top-level values sit directly on the root object. Repeating groups get a nested
 * class, and their items are gathered in a List field on the parent. Each List field comes after a
 * bool ...CollectionExists and int ...CollectionCount pair, which start as false and 0. Other
 * pairs have no list of their own, and the value fields after them sit directly on the same
 * object. Nothing here keeps a flag, its count and its list in step, so code that fills or reads
 * an instance must do that itself.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationINCDTLS {
/// <summary>
/// A new instance built with new INCDTLS2021() has every List field null, every flag false, every
/// count 0, every string null and every Nullable field without a value, because no field other than
/// the pairs has an initializer.
/// </summary>
public class INCDTLS2021
{
        /// <summary>
        /// This pair has no list; the three values after it sit on the root object. Setting
        /// INCDTLS100 does not change RpCollectionExists, so the flag only says what the code that
        /// set it chose to say.
        /// </summary>
        public bool RpCollectionExists = false;
        public int RpCollectionCount = 0;
        /// <summary>
        /// A Nullable DateTime with no value compares false against any date with &lt;, &gt; or ==,
        /// so a range check on an unset date fails quietly rather than throwing; test HasValue
        /// first when an absent date must be told apart.
        /// </summary>
        public Nullable<System.DateTime> INCDTLS100;
        public Nullable<System.DateTime> INCDTLS101;
        public string INCDTLS102;
        /// <summary>
        /// The count is a plain int and is not derived from Rp_IncomeCollection. If three items are
        /// added to the list and this stays 0, both values are kept as they are, and a reader that
        /// trusts one will disagree with a reader that trusts the other.
        /// </summary>
        public bool Rp_IncomeCollectionExists = false;
        public int Rp_IncomeCollectionCount = 0;

        /// <summary>
        /// One item of Rp_IncomeCollection. Groups under it that have no list of their own are
        /// flattened into its fields, each with its own Exists/Count pair. The groups that do
        /// repeat become nested classes with a list each, so one Rp_Income can own several lists
        /// that are null until assigned. As a C# nested class it holds no reference to an
        /// INCDTLS2021 instance, so an item can be built and filled on its own before it is added
        /// to a parent's list.
        /// </summary>
        public class Rp_Income {
            /// <summary>
            /// Defaults to 0 and is set nowhere in this class, so an item whose index was never
            /// assigned and one assigned index 0 look the same.
            /// </summary>
            public int OccurrenceIndex;
            public string INCDTLS306;
            public string INCDTLS307;
            public string INCDTLS308;
            /// <summary>
            /// Another pair follows this one directly with no value fields between them, so this
            /// group is represented here only by its flag and count.
            /// </summary>
            public bool Rp_Income_OrganisationNameDetailsCollectionExists = false;
            public int Rp_Income_OrganisationNameDetailsCollectionCount = 0;
            public bool Rp_Income_OrganisationNameDetails_SalaryOrWagesCollectionExists = false;
            public int Rp_Income_OrganisationNameDetails_SalaryOrWagesCollectionCount = 0;
            /// <summary>
            /// A Nullable bool has three states. if (INCDTLS310) does not compile; INCDTLS310 ==
            /// true is false for both false and null, so a caller that needs to tell "no" from "not
            /// given" must check HasValue.
            /// </summary>
            public Nullable<bool> INCDTLS310;
            /// <summary>
            /// Arithmetic on these Nullable decimals is lifted. For example, INCDTLS311 +
            /// INCDTLS312 with 1000.00 and null gives null, not 1000.00, so totals built from these
            /// fields need GetValueOrDefault() or an explicit null check wherever an absent value
            /// should count as zero.
            /// </summary>
            public Nullable<decimal> INCDTLS311;
            public Nullable<decimal> INCDTLS312;
            public Nullable<decimal> INCDTLS313;
            public Nullable<decimal> INCDTLS339;
            public Nullable<decimal> INCDTLS314;
            public Nullable<bool> INCDTLS315;
            public Nullable<decimal> INCDTLS316;
            public Nullable<decimal> INCDTLS319;
            public Nullable<decimal> INCDTLS320;
            public Nullable<decimal> INCDTLS321;
            public string INCDTLS322;
            public Nullable<decimal> INCDTLS323;
            public Nullable<decimal> INCDTLS324;
            public Nullable<decimal> INCDTLS325;
            public Nullable<decimal> INCDTLS326;
            /// <summary>
            /// This pair and the LumpSumArrears pair after it have no value fields between them.
            /// The only data that follows belongs to the LumpSumArrears nested class and its list.
            /// </summary>
            public bool Rp_Income_OrganisationNameDetails_SalaryOrWages_ExemptForeignEmploymentCollectionExists = false;
            public int Rp_Income_OrganisationNameDetails_SalaryOrWages_ExemptForeignEmploymentCollectionCount = 0;
            public bool Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollectionExists = false;
            public int Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollectionCount = 0;

            /// <summary>
            /// Repeats inside one Rp_Income and holds its own repeating child list, so reaching a
            /// payment takes two list hops from Rp_Income. Each list can be null independently.
            /// </summary>
            public class Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears {
                public int OccurrenceIndex;
                public string INCDTLS151;
                public bool Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPaymentCollectionExists = false;
                public int Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPaymentCollectionCount = 0;

                /// <summary>
                /// The innermost item pairs a Nullable int with a Nullable decimal. Three other
                /// payment classes further on have the same shape, but they are distinct types, so
                /// an item of one cannot be added to another's list without copying its fields
                /// across.
                /// </summary>
                public class Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPayment {
                    public int OccurrenceIndex;
                    /// <summary>
                    /// Lifted int arithmetic applies as with the decimals. Comparing this to a
                    /// number with &lt; or &gt; yields false when it has no value.
                    /// </summary>
                    public Nullable<int> INCDTLS153;
                    public Nullable<decimal> INCDTLS154;
                }
                /// <summary>
                /// Null until assigned. A foreach over it, or reading .Count, throws
                /// NullReferenceException, so readers must check for null or rely on the Exists
                /// flag being set only after the list is created.
                /// </summary>
                public List<Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPayment> Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears_LumpSumArrearsPaymentCollection;
            }
            /// <summary>
            /// Holds the LumpSumArrears items for this one Rp_Income; another income item has its
            /// own separate list, also null by default.
            /// </summary>
            public List<Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrears> Rp_Income_OrganisationNameDetails_SalaryOrWages_LumpSumArrearsCollection;
            /// <summary>
            /// The plain fields resume after the list, still on the Rp_Income item rather than on
            /// the LumpSumArrears class declared above.
            /// </summary>
            public Nullable<decimal> INCDTLS335;
            public Nullable<decimal> INCDTLS336;
            public string INCDTLS337;
            public Nullable<decimal> INCDTLS338;
            /// <summary>
            /// Flat fields for this group follow on the Rp_Income item. Among them, INCDTLS180 is a
            /// three-state Nullable bool, and INCDTLS175 is a string whose default is null, not
            /// empty.
            /// </summary>
            public bool Rp_Income_OrganisationNameDetails_ForeignEmploymentCollectionExists = false;
            public int Rp_Income_OrganisationNameDetails_ForeignEmploymentCollectionCount = 0;
            public Nullable<decimal> INCDTLS167;
            public Nullable<decimal> INCDTLS168;
            public Nullable<decimal> INCDTLS169;
            public Nullable<decimal> INCDTLS170;
            public Nullable<bool> INCDTLS180;
            public Nullable<decimal> INCDTLS171;
            public Nullable<decimal> INCDTLS174;
            public string INCDTLS175;
            public Nullable<decimal> INCDTLS176;
            public Nullable<decimal> INCDTLS177;
            public Nullable<decimal> INCDTLS178;
            public bool Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollectionExists = false;
            public int Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollectionCount = 0;

            /// <summary>
            /// Same shape as the other payment classes: a Nullable int and a Nullable decimal plus
            /// OccurrenceIndex. It is held in a list on Rp_Income directly, one level shallower
            /// than the LumpSumArrears payments.
            /// </summary>
            public class Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPayment {
                public int OccurrenceIndex;
                public Nullable<int> INCDTLS523;
                public Nullable<decimal> INCDTLS524;
            }
            public List<Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPayment> Rp_Income_OrganisationNameDetails_ForeignEmployment_FEIPSLumpSumArrearsPaymentCollection;
            /// <summary>
            /// The values after this pair mix a string, a Nullable DateTime and Nullable decimals,
            /// all on the Rp_Income item, so each needs its own absent-value check.
            /// </summary>
            public bool Rp_Income_OrganisationNameDetails_EmploymentTerminationPaymentCollectionExists = false;
            public int Rp_Income_OrganisationNameDetails_EmploymentTerminationPaymentCollectionCount = 0;
            public string INCDTLS136;
            public Nullable<System.DateTime> INCDTLS137;
            public string INCDTLS138;
            public Nullable<decimal> INCDTLS139;
            public Nullable<decimal> INCDTLS140;
            public Nullable<decimal> INCDTLS141;
            /// <summary>
            /// Two Nullable DateTime fields follow the three-state bool. An unset one compares
            /// false against any date, so a check on the order of INCDTLS110 and INCDTLS111 is
            /// false, not an error, when either is missing.
            /// </summary>
            public bool Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuationCollectionExists = false;
            public int Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuationCollectionCount = 0;
            public Nullable<bool> INCDTLS109;
            public Nullable<System.DateTime> INCDTLS110;
            public Nullable<System.DateTime> INCDTLS111;
            public Nullable<decimal> INCDTLS112;
            public Nullable<decimal> INCDTLS113;
            public Nullable<decimal> INCDTLS114;
            public Nullable<decimal> INCDTLS115;
            public Nullable<decimal> INCDTLS116;
            public Nullable<decimal> INCDTLS117;
            public Nullable<decimal> INCDTLS118;
            public Nullable<decimal> INCDTLS119;
            public bool Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollectionExists = false;
            public int Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollectionCount = 0;

            /// <summary>
            /// A list of these hangs directly off Rp_Income, like the FEIPS payments. It is null by
            /// default and separate from the other payment lists even though the item shape
            /// matches.
            /// </summary>
            public class Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPayment {
                public int OccurrenceIndex;
                public Nullable<int> INCDTLS526;
                public Nullable<decimal> INCDTLS527;
            }
            public List<Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPayment> Rp_Income_OrganisationNameDetails_AnnuitiesAndSuperannuation_SISLumpSumArrearsPaymentCollection;
            /// <summary>
            /// This pair and the three values after it are plain fields on Rp_Income, so one income
            /// item holds at most one set of them.
            /// </summary>
            public bool Rp_Income_OrganisationNameDetails_AustralianAnnuitiesCollectionExists = false;
            public int Rp_Income_OrganisationNameDetails_AustralianAnnuitiesCollectionCount = 0;
            public Nullable<decimal> INCDTLS146;
            public Nullable<decimal> INCDTLS147;
            public Nullable<decimal> INCDTLS148;
            /// <summary>
            /// The values after this pair include a Nullable DateTime and a three-state Nullable
            /// bool at the end, each defaulting to no value.
            /// </summary>
            public bool Rp_Income_OrganisationNameDetails_SuperannuationLumpSumPaymentCollectionExists = false;
            public int Rp_Income_OrganisationNameDetails_SuperannuationLumpSumPaymentCollectionCount = 0;
            public Nullable<System.DateTime> INCDTLS328;
            public Nullable<decimal> INCDTLS329;
            public Nullable<decimal> INCDTLS330;
            public Nullable<decimal> INCDTLS331;
            public Nullable<decimal> INCDTLS332;
            public Nullable<bool> INCDTLS333;
            /// <summary>
            /// The three Nullable decimals after this pair are the last flat values on Rp_Income
            /// before its GovernmentBenefit list.
            /// </summary>
            public bool Rp_Income_OrganisationNameDetails_AttributedPersonalServicesIncomeCollectionExists = false;
            public int Rp_Income_OrganisationNameDetails_AttributedPersonalServicesIncomeCollectionCount = 0;
            public Nullable<decimal> INCDTLS341;
            public Nullable<decimal> INCDTLS342;
            public Nullable<decimal> INCDTLS343;
            /// <summary>
            /// Declared inside Rp_Income, so the flag, count and list describe government benefit
            /// items belonging to one income item, not to the whole root.
            /// </summary>
            public bool Rp_Income_GovernmentBenefitCollectionExists = false;
            public int Rp_Income_GovernmentBenefitCollectionCount = 0;

            /// <summary>
            /// Two strings and two Nullable decimals per item; strings default to null, so compare
            /// with string.IsNullOrEmpty or similar when an empty value and a missing one should be
            /// treated alike.
            /// </summary>
            public class Rp_Income_GovernmentBenefit {
                public int OccurrenceIndex;
                public string INCDTLS126;
                public string INCDTLS127;
                public Nullable<decimal> INCDTLS128;
                public Nullable<decimal> INCDTLS129;
            }
            public List<Rp_Income_GovernmentBenefit> Rp_Income_GovernmentBenefitCollection;
        }
        /// <summary>
        /// The root's list of income items. It is null until assigned, and each element in turn may
        /// carry null lists of its own.
        /// </summary>
        public List<Rp_Income> Rp_IncomeCollection;
        /// <summary>
        /// Items are held in Rp_EmployeeShareSchemeCollection below. The item class has no nested
        /// lists, only flat fields.
        /// </summary>
        public bool Rp_EmployeeShareSchemeCollectionExists = false;
        public int Rp_EmployeeShareSchemeCollectionCount = 0;

        public class Rp_EmployeeShareScheme {
            public int OccurrenceIndex;
            public string INCDTLS495;
            public string INCDTLS496;
            public Nullable<decimal> INCDTLS501;
            public Nullable<decimal> INCDTLS502;
            public Nullable<decimal> INCDTLS503;
            public Nullable<decimal> INCDTLS505;
            public Nullable<decimal> INCDTLS506;
            public Nullable<decimal> INCDTLS507;
        }
        public List<Rp_EmployeeShareScheme> Rp_EmployeeShareSchemeCollection;
        /// <summary>
        /// Each Rp_Interest item carries two inner flag pairs with flat values after each, and no
        /// lists.
        /// </summary>
        public bool Rp_InterestCollectionExists = false;
        public int Rp_InterestCollectionCount = 0;

        public class Rp_Interest {
            public int OccurrenceIndex;
            public string INCDTLS351;
            public string INCDTLS352;
            public Nullable<decimal> INCDTLS353;
            public string INCDTLS354;
            /// <summary>
            /// The flag and count here belong to one Rp_Interest item. Its two values sit on that
            /// item, so each interest item holds one total set and one your-share set at most.
            /// </summary>
            public bool Rp_Interest_InterestTotalCollectionExists = false;
            public int Rp_Interest_InterestTotalCollectionCount = 0;
            public Nullable<decimal> INCDTLS358;
            public Nullable<decimal> INCDTLS359;
            public bool Rp_Interest_InterestYourShareCollectionExists = false;
            public int Rp_Interest_InterestYourShareCollectionCount = 0;
            public Nullable<decimal> INCDTLS361;
            public Nullable<decimal> INCDTLS362;
        }
        public List<Rp_Interest> Rp_InterestCollection;
        public bool Rp_DividendsCollectionExists = false;
        public int Rp_DividendsCollectionCount = 0;

        /// <summary>
        /// Same layout as Rp_Interest: two strings, a Nullable decimal and a string first, then two
        /// inner flag pairs each followed by six Nullable decimals.
        /// </summary>
        public class Rp_Dividends {
            public int OccurrenceIndex;
            public string INCDTLS345;
            public string INCDTLS346;
            public Nullable<decimal> INCDTLS347;
            public string INCDTLS348;
            public bool Rp_Dividends_DividendTotalCollectionExists = false;
            public int Rp_Dividends_DividendTotalCollectionCount = 0;
            public Nullable<decimal> INCDTLS371;
            public Nullable<decimal> INCDTLS372;
            public Nullable<decimal> INCDTLS373;
            public Nullable<decimal> INCDTLS374;
            public Nullable<decimal> INCDTLS375;
            public Nullable<decimal> INCDTLS376;
            public bool Rp_Dividends_DividendYourShareCollectionExists = false;
            public int Rp_Dividends_DividendYourShareCollectionCount = 0;
            public Nullable<decimal> INCDTLS378;
            public Nullable<decimal> INCDTLS379;
            public Nullable<decimal> INCDTLS380;
            public Nullable<decimal> INCDTLS381;
            public Nullable<decimal> INCDTLS382;
            public Nullable<decimal> INCDTLS383;
        }
        public List<Rp_Dividends> Rp_DividendsCollection;
        public bool Rp_ManagedFundsCollectionExists = false;
        public int Rp_ManagedFundsCollectionCount = 0;

        /// <summary>
        /// The widest item class. A Total pair and a YourShare pair each have a CapitalGains pair
        /// nested under them, and all four sets of values lie flat on the same item with no lists.
        /// </summary>
        public class Rp_ManagedFunds {
            public int OccurrenceIndex;
            public string INCDTLS385;
            public string INCDTLS386;
            public Nullable<decimal> INCDTLS387;
            public bool Rp_ManagedFunds_ManagedFundsTotalCollectionExists = false;
            public int Rp_ManagedFunds_ManagedFundsTotalCollectionCount = 0;
            public Nullable<decimal> INCDTLS389;
            public Nullable<decimal> INCDTLS390;
            public Nullable<decimal> INCDTLS391;
            public Nullable<decimal> INCDTLS392;
            public Nullable<decimal> INCDTLS393;
            /// <summary>
            /// Nested under ManagedFundsTotal by its name, but its fields are siblings on
            /// Rp_ManagedFunds, so clearing the Total group's values means clearing these as well
            /// by hand.
            /// </summary>
            public bool Rp_ManagedFunds_ManagedFundsTotal_CapitalGainsCollectionExists = false;
            public int Rp_ManagedFunds_ManagedFundsTotal_CapitalGainsCollectionCount = 0;
            public Nullable<decimal> INCDTLS394;
            public Nullable<decimal> INCDTLS395;
            public Nullable<decimal> INCDTLS396;
            public Nullable<decimal> INCDTLS397;
            public Nullable<decimal> INCDTLS398;
            public Nullable<decimal> INCDTLS399;
            public Nullable<decimal> INCDTLS400;
            public Nullable<decimal> INCDTLS401;
            public Nullable<decimal> INCDTLS402;
            public Nullable<decimal> INCDTLS403;
            public Nullable<decimal> INCDTLS404;
            public Nullable<decimal> INCDTLS405;
            /// <summary>
            /// A string placed among the Nullable decimals. It defaults to null while its
            /// neighbours default to no value, so a loop summing this run of fields must skip it.
            /// </summary>
            public string INCDTLS406;
            public Nullable<decimal> INCDTLS407;
            public Nullable<decimal> INCDTLS408;
            public Nullable<decimal> INCDTLS409;
            public Nullable<decimal> INCDTLS410;
            public Nullable<decimal> INCDTLS411;
            public Nullable<decimal> INCDTLS412;
            public Nullable<decimal> INCDTLS413;
            public Nullable<decimal> INCDTLS414;
            public Nullable<decimal> INCDTLS415;
            public Nullable<decimal> INCDTLS416;
            public Nullable<decimal> INCDTLS417;
            public bool Rp_ManagedFunds_ManagedFundsYourShareCollectionExists = false;
            public int Rp_ManagedFunds_ManagedFundsYourShareCollectionCount = 0;
            public Nullable<decimal> INCDTLS419;
            public Nullable<decimal> INCDTLS420;
            public Nullable<decimal> INCDTLS421;
            public Nullable<decimal> INCDTLS422;
            public Nullable<decimal> INCDTLS423;
            /// <summary>
            /// The nested pair under YourShare; the twenty-two Nullable decimals after it sit on
            /// the same item, with the lifted null rule applying if they are added together.
            /// </summary>
            public bool Rp_ManagedFunds_ManagedFundsYourShare_YourShareCapitalGainsCollectionExists = false;
            public int Rp_ManagedFunds_ManagedFundsYourShare_YourShareCapitalGainsCollectionCount = 0;
            public Nullable<decimal> INCDTLS424;
            public Nullable<decimal> INCDTLS425;
            public Nullable<decimal> INCDTLS426;
            public Nullable<decimal> INCDTLS427;
            public Nullable<decimal> INCDTLS428;
            public Nullable<decimal> INCDTLS429;
            public Nullable<decimal> INCDTLS430;
            public Nullable<decimal> INCDTLS431;
            public Nullable<decimal> INCDTLS432;
            public Nullable<decimal> INCDTLS433;
            public Nullable<decimal> INCDTLS434;
            public Nullable<decimal> INCDTLS435;
            public Nullable<decimal> INCDTLS436;
            public Nullable<decimal> INCDTLS437;
            public Nullable<decimal> INCDTLS438;
            public Nullable<decimal> INCDTLS439;
            public Nullable<decimal> INCDTLS440;
            public Nullable<decimal> INCDTLS441;
            public Nullable<decimal> INCDTLS442;
            public Nullable<decimal> INCDTLS443;
            public Nullable<decimal> INCDTLS444;
            public Nullable<decimal> INCDTLS445;
        }
        public List<Rp_ManagedFunds> Rp_ManagedFundsCollection;
        public bool Rp_ForeignIncomeCollectionExists = false;
        public int Rp_ForeignIncomeCollectionCount = 0;

        /// <summary>
        /// Holds two inner flag pairs with flat values, then a repeating payment list, so an item
        /// mixes flattened groups with one null-by-default list.
        /// </summary>
        public class Rp_ForeignIncome {
            public int OccurrenceIndex;
            public string INCDTLS186;
            public Nullable<decimal> INCDTLS187;
            public bool Rp_ForeignIncome_ForeignIncomeEmploymentDetailsCollectionExists = false;
            public int Rp_ForeignIncome_ForeignIncomeEmploymentDetailsCollectionCount = 0;
            public Nullable<decimal> INCDTLS189;
            public Nullable<decimal> INCDTLS190;
            public bool Rp_ForeignIncome_ExemptForeignIncomeCollectionExists = false;
            public int Rp_ForeignIncome_ExemptForeignIncomeCollectionCount = 0;
            public string INCDTLS192;
            public Nullable<decimal> INCDTLS193;
            public Nullable<decimal> INCDTLS194;
            public Nullable<decimal> INCDTLS195;
            public bool Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollectionExists = false;
            public int Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollectionCount = 0;

            /// <summary>
            /// Same int?/decimal? shape as the other payment items, scoped to one Rp_ForeignIncome
            /// item.
            /// </summary>
            public class Rp_ForeignIncome_FEINPSLumpSumArrearsPayment {
                public int OccurrenceIndex;
                public Nullable<int> INCDTLS529;
                public Nullable<decimal> INCDTLS530;
            }
            public List<Rp_ForeignIncome_FEINPSLumpSumArrearsPayment> Rp_ForeignIncome_FEINPSLumpSumArrearsPaymentCollection;
        }
        public List<Rp_ForeignIncome> Rp_ForeignIncomeCollection;
        /// <summary>
        /// A root-level pair with no list. Its four values sit on the root object, so a document
        /// holds at most one set of them.
        /// </summary>
        public bool Rp_ForeignEntitiesCollectionExists = false;
        public int Rp_ForeignEntitiesCollectionCount = 0;
        public string INCDTLS201;
        public string INCDTLS202;
        public Nullable<decimal> INCDTLS203;
        public Nullable<decimal> INCDTLS204;
        public bool Rp_ForeignPensionsOrAnnuitiesCollectionExists = false;
        public int Rp_ForeignPensionsOrAnnuitiesCollectionCount = 0;

        /// <summary>
        /// Five Nullable decimals after a string, followed by its own payment list, null until
        /// assigned.
        /// </summary>
        public class Rp_ForeignPensionsOrAnnuities {
            public int OccurrenceIndex;
            public string INCDTLS208;
            public Nullable<decimal> INCDTLS209;
            public Nullable<decimal> INCDTLS210;
            public Nullable<decimal> INCDTLS211;
            public Nullable<decimal> INCDTLS212;
            public Nullable<decimal> INCDTLS213;
            public bool Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollectionExists = false;
            public int Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollectionCount = 0;

            /// <summary>
            /// The fourth payment class of this shape, held per Rp_ForeignPensionsOrAnnuities item.
            /// </summary>
            public class Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPayment {
                public int OccurrenceIndex;
                public Nullable<int> INCDTLS532;
                public Nullable<decimal> INCDTLS533;
            }
            public List<Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPayment> Rp_ForeignPensionsOrAnnuities_FPALumpSumArrearsPaymentCollection;
        }
        public List<Rp_ForeignPensionsOrAnnuities> Rp_ForeignPensionsOrAnnuitiesCollection;
        public bool Rp_OtherForeignIncomeCollectionExists = false;
        public int Rp_OtherForeignIncomeCollectionCount = 0;

        /// <summary>
        /// Three inner flag pairs follow, each with two or three Nullable decimals on the item and
        /// no lists.
        /// </summary>
        public class Rp_OtherForeignIncome {
            public int OccurrenceIndex;
            public string INCDTLS216;
            public Nullable<decimal> INCDTLS217;
            public bool Rp_OtherForeignIncome_ForeignRentalIncomeDetailsCollectionExists = false;
            public int Rp_OtherForeignIncome_ForeignRentalIncomeDetailsCollectionCount = 0;
            public Nullable<decimal> INCDTLS219;
            public Nullable<decimal> INCDTLS220;
            public bool Rp_OtherForeignIncome_ForeignFinancialInvestmentDetailsCollectionExists = false;
            public int Rp_OtherForeignIncome_ForeignFinancialInvestmentDetailsCollectionCount = 0;
            public Nullable<decimal> INCDTLS222;
            public Nullable<decimal> INCDTLS223;
            public Nullable<decimal> INCDTLS224;
            public bool Rp_OtherForeignIncome_OtherForeignIncomeDetailsCollectionExists = false;
            public int Rp_OtherForeignIncome_OtherForeignIncomeDetailsCollectionCount = 0;
            public Nullable<decimal> INCDTLS226;
            public Nullable<decimal> INCDTLS227;
        }
        public List<Rp_OtherForeignIncome> Rp_OtherForeignIncomeCollection;
        public bool Rp_IncomeOtherCollectionExists = false;
        public int Rp_IncomeOtherCollectionCount = 0;

        /// <summary>
        /// Two inner flag pairs with three Nullable decimals each, all flat on the item.
        /// </summary>
        public class Rp_IncomeOther {
            public int OccurrenceIndex;
            public string INCDTLS449;
            public string INCDTLS450;
            public Nullable<decimal> INCDTLS451;
            public bool Rp_IncomeOther_SpecialProfessionalExpenseCollectionExists = false;
            public int Rp_IncomeOther_SpecialProfessionalExpenseCollectionCount = 0;
            public Nullable<decimal> INCDTLS453;
            public Nullable<decimal> INCDTLS454;
            public Nullable<decimal> INCDTLS455;
            public bool Rp_IncomeOther_IncomeTaxAssessableLowValuePoolDeductionCollectionExists = false;
            public int Rp_IncomeOther_IncomeTaxAssessableLowValuePoolDeductionCollectionCount = 0;
            public Nullable<decimal> INCDTLS457;
            public Nullable<decimal> INCDTLS458;
            public Nullable<decimal> INCDTLS459;
        }
        public List<Rp_IncomeOther> Rp_IncomeOtherCollection;
        /// <summary>
        /// Root-level pair with two Nullable decimals after it on the root object.
        /// </summary>
        public bool Rp_EarlyStageOffsetsCollectionExists = false;
        public int Rp_EarlyStageOffsetsCollectionCount = 0;
        public Nullable<decimal> INCDTLS231;
        public Nullable<decimal> INCDTLS232;
        public bool Rp_PartnershipsCollectionExists = false;
        public int Rp_PartnershipsCollectionCount = 0;

        /// <summary>
        /// A pair sits between INCDTLS462 and the NonPrimary pair, and both NonPrimary sub-pairs
        /// are nested under that pair by name. All of their values lie flat on the item.
        /// </summary>
        public class Rp_Partnerships {
            public int OccurrenceIndex;
            public string INCDTLS461;
            public string INCDTLS462;
            public bool Rp_Partnerships_PartnershipsCreditsIncomeTaxOffsetsCollectionExists = false;
            public int Rp_Partnerships_PartnershipsCreditsIncomeTaxOffsetsCollectionCount = 0;
            public Nullable<decimal> INCDTLS480;
            public Nullable<decimal> INCDTLS481;
            public Nullable<decimal> INCDTLS482;
            public Nullable<decimal> INCDTLS483;
            public Nullable<decimal> INCDTLS484;
            public Nullable<decimal> INCDTLS485;
            public bool Rp_Partnerships_PartnershipsPrimaryCollectionExists = false;
            public int Rp_Partnerships_PartnershipsPrimaryCollectionCount = 0;
            public Nullable<decimal> INCDTLS464;
            public Nullable<decimal> INCDTLS465;
            public Nullable<decimal> INCDTLS466;
            public string INCDTLS467;
            /// <summary>
            /// The NonPrimary pair is followed directly by its Distribution sub-pair with no value
            /// fields between them, so the group itself carries only its flag and count.
            /// </summary>
            public bool Rp_Partnerships_PartnershipsNonPrimaryCollectionExists = false;
            public int Rp_Partnerships_PartnershipsNonPrimaryCollectionCount = 0;
            public bool Rp_Partnerships_PartnershipsNonPrimary_PartnershipsNonPrimaryDistributionCollectionExists = false;
            public int Rp_Partnerships_PartnershipsNonPrimary_PartnershipsNonPrimaryDistributionCollectionCount = 0;
            public Nullable<decimal> INCDTLS470;
            public Nullable<decimal> INCDTLS471;
            public Nullable<decimal> INCDTLS472;
            public Nullable<decimal> INCDTLS473;
            public bool Rp_Partnerships_PartnershipsNonPrimary_PartnershipsNonPrimaryDeductionCollectionExists = false;
            public int Rp_Partnerships_PartnershipsNonPrimary_PartnershipsNonPrimaryDeductionCollectionCount = 0;
            public string INCDTLS475;
            public Nullable<decimal> INCDTLS476;
            public Nullable<decimal> INCDTLS477;
            public Nullable<decimal> INCDTLS478;
        }
        public List<Rp_Partnerships> Rp_PartnershipsCollection;
        /// <summary>
        /// Unlike Rp_Partnerships, this group has no class or list; it and its three sub-pairs are
        /// flat on the root, so an instance holds one set of trust values at most.
        /// </summary>
        public bool Rp_TrustIncomeCollectionExists = false;
        public int Rp_TrustIncomeCollectionCount = 0;
        public bool Rp_TrustIncome_TrustPrimaryProductionCollectionExists = false;
        public int Rp_TrustIncome_TrustPrimaryProductionCollectionCount = 0;
        public Nullable<decimal> INCDTLS247;
        public Nullable<decimal> INCDTLS248;
        public bool Rp_TrustIncome_TrustNonPrimaryProductionCollectionExists = false;
        public int Rp_TrustIncome_TrustNonPrimaryProductionCollectionCount = 0;
        public Nullable<decimal> INCDTLS250;
        public Nullable<decimal> INCDTLS251;
        public Nullable<decimal> INCDTLS252;
        public Nullable<decimal> INCDTLS253;
        public Nullable<decimal> INCDTLS254;
        public Nullable<decimal> INCDTLS255;
        public Nullable<decimal> INCDTLS256;
        public Nullable<decimal> INCDTLS257;
        public Nullable<decimal> INCDTLS258;
        /// <summary>
        /// The values after this pair run to the end of the trust fields and include a string,
        /// INCDTLS265, amid Nullable decimals.
        /// </summary>
        public bool Rp_TrustIncome_TrustCreditsIncomeTaxOffsetsCollectionExists = false;
        public int Rp_TrustIncome_TrustCreditsIncomeTaxOffsetsCollectionCount = 0;
        public Nullable<decimal> INCDTLS260;
        public Nullable<decimal> INCDTLS261;
        public Nullable<decimal> INCDTLS262;
        public Nullable<decimal> INCDTLS263;
        public Nullable<decimal> INCDTLS264;
        public string INCDTLS265;
        public Nullable<decimal> INCDTLS266;
        public Nullable<decimal> INCDTLS267;
        public Nullable<decimal> INCDTLS268;
        public Nullable<decimal> INCDTLS269;
        public bool Rp_BusinessIncomePaymentSummariesCollectionExists = false;
        public int Rp_BusinessIncomePaymentSummariesCollectionCount = 0;

        /// <summary>
        /// Five strings and three Nullable decimals per item, with no nested groups.
        /// </summary>
        public class Rp_BusinessIncomePaymentSummaries {
            public int OccurrenceIndex;
            public string INCDTLS487;
            public string INCDTLS488;
            public string INCDTLS489;
            public string INCDTLS490;
            public string INCDTLS491;
            public Nullable<decimal> INCDTLS492;
            public Nullable<decimal> INCDTLS493;
            public Nullable<decimal> INCDTLS494;
        }
        /// <summary>
        /// The last list on the root. Like every other List field here it starts null, and its
        /// count field is not kept in step with it by this class.
        /// </summary>
        public List<Rp_BusinessIncomePaymentSummaries> Rp_BusinessIncomePaymentSummariesCollection;
    }
}
