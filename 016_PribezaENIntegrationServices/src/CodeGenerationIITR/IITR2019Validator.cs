/*
 * Holds IITR-numbered values as plain public fields, and gives the partial IITR2019Consumer class
 * a shared whitespace-matching pattern. IITR2019 has no methods or constructors, so callers fill
 * and read its fields directly, in any order, and nothing checks the values against one another.
 * The fields come in blocks. Each block opens with an Id, an Exists flag, a Count, two occurrence
 * indexes, identifier strings and a date or date pair, then carries its IITR values. Blocks that
 * can repeat are nested classes held in lists, and the rest appear once as flat fields.
 */
using System;
using System.Collections.Generic;

using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    public partial class IITR2019Consumer
    {
        /// <summary>
        /// The pattern \s* matches zero or more whitespace characters, including tabs and line
        /// breaks, and it can match the empty string. IsMatch therefore returns true for any input,
        /// even "abc". Replacing its matches with "" removes every whitespace run, so "12 345\t678"
        /// becomes "12345678". Being private and static, one instance is built for the type and
        /// shared by every IITR2019Consumer member.
        /// </summary>
        private static Regex StripWhitespace = new Regex(@"\s*");
    }
    /// <summary>
    /// With no constructor or initializers, new IITR2019() starts with every string, nullable and
    /// list field null, every bool false and every int 0. As a class, it is shared by reference:
    /// two holders of the same instance see each other's writes.
    /// </summary>
    public class IITR2019
    {
        /// <summary>
        /// RPId through RPEndDate form the header of the main block, with the IITR fields that
        /// follow. Nothing here keeps RPExists, RPCount and the two indexes consistent with each
        /// other, or with whether any IITR value is set, so whatever fills the object has to keep
        /// them in step.
        /// </summary>
        public string RPId;
        /// <summary>
        /// As a plain bool, RPExists has no unknown state, so a fresh object and one given an
        /// explicit false look the same.
        /// </summary>
        public bool RPExists;
        /// <summary>
        /// Count and both occurrence indexes are non-nullable ints, so an unset value reads 0. A 0
        /// written on purpose cannot be told apart from the default.
        /// </summary>
        public int RPCount;
        public int RPOccurrenceIndex;
        public int RPLastOccurrenceIndex;
        /// <summary>
        /// The three identifier strings are independent. Null and "" are different values, so a
        /// test of == null lets an empty identifier pass, while string.IsNullOrEmpty catches both.
        /// </summary>
        public string RPIdentifier;
        public string RPIdentifierScheme;
        public string RPIdentifierTFN;
        /// <summary>
        /// No rule ties the two dates: the start may be later than the end, and either may be null
        /// alone. Comparing a set date with null using &lt; or &gt; gives false both ways.
        /// </summary>
        public DateTime? RPStartDate;
        public DateTime? RPEndDate;
        /// <summary>
        /// DateTime equality and ordering look only at ticks, so two values with the same ticks but
        /// a different Kind still compare equal.
        /// </summary>
        public DateTime? IITR11;
        public DateTime? IITR12;
        public string IITR15;
        /// <summary>
        /// IITR10 is int? rather than int, so null marks a value never supplied while 0 is a real
        /// zero. GetValueOrDefault() folds both into 0.
        /// </summary>
        public int? IITR10;
        public string IITR13;
        /// <summary>
        /// bool? has three states. if (IITR16 == true) treats null as false, while if (IITR16 !=
        /// false) treats null as true, so the form of the test decides how a missing answer counts.
        /// </summary>
        public bool? IITR16;
        public string IITR17;
        /// <summary>
        /// Amounts use decimal?, a base-ten type, so 0.1m + 0.2m is exactly 0.3m. Decimal keeps the
        /// scale it was given: 5.0m and 5.00m compare equal but print as "5.0" and "5.00".
        /// </summary>
        public decimal? IITR56;
        public string IITR18;
        public bool? IITR19;
        public string IITR21;
        public string IITR22;
        public string IITR23;
        public string IITR24;
        public string IITR25;
        public bool? IITR26;
        public DateTime? IITR28;
        public DateTime? IITR29;
        public bool? IITR30;
        public string IITR31;
        public string IITR48;
        public string IITR579;
        public string IITR50;
        public string IITR51;
        public string IITR53;
        public string IITR54;
        public string IITR55;
        public string IITR58;
        public string IITR59;
        /// <summary>
        /// Arithmetic on nullable fields is lifted. If IITR64 is null and IITR65 is 100, IITR64 +
        /// IITR65 is null, not 100, whereas (IITR64 ?? 0) + (IITR65 ?? 0) gives 100.
        /// </summary>
        public decimal? IITR64;
        public decimal? IITR65;
        public decimal? IITR85;
        public decimal? IITR86;
        public decimal? IITR88;
        public decimal? IITR89;
        public decimal? IITR91;
        public decimal? IITR92;
        public decimal? IITR93;
        /// <summary>
        /// The fields are not in numeric order; for example, IITR505 sits between IITR93 and
        /// IITR94. Find a field by its name, not by its position.
        /// </summary>
        public decimal? IITR505;
        public decimal? IITR94;
        public decimal? IITR95;
        public decimal? IITR111;
        public decimal? IITR112;
        public decimal? IITR113;
        public decimal? IITR115;
        public decimal? IITR116;
        public decimal? IITR118;
        public decimal? IITR119;
        public decimal? IITR120;
        public decimal? IITR121;
        public decimal? IITR123;
        public decimal? IITR124;
        public decimal? IITR125;
        public decimal? IITR126;
        public decimal? IITR127;
        public decimal? IITR128;
        public decimal? IITR129;
        public decimal? IITR131;
        /// <summary>
        /// A comparison on decimal? is false when either side is null. With IITR134 null, both
        /// IITR134 &gt; 0 and IITR134 &lt;= 0 are false, so a range check has to decide on its own
        /// what a missing amount means.
        /// </summary>
        public decimal? IITR134;
        public decimal? IITR136;
        public decimal? IITR137;
        public decimal? IITR139;
        public decimal? IITR141;
        public decimal? IITR145;
        public decimal? IITR146;
        public decimal? IITR147;
        public decimal? IITR148;
        public decimal? IITR502;
        public decimal? IITR503;
        public decimal? IITR504;
        public decimal? IITR150;
        public decimal? IITR153;
        public decimal? IITR154;
        public decimal? IITR155;
        public decimal? IITR156;
        public decimal? IITR157;
        public string IITR163;
        public string IITR164;
        public decimal? IITR166;
        public decimal? IITR168;
        public decimal? IITR171;
        public decimal? IITR172;
        public string IITR173;
        public decimal? IITR174;
        public bool? IITR176;
        public decimal? IITR177;
        public decimal? IITR188;
        public string IITR189;
        public DateTime? IITR191;
        public decimal? IITR192;
        public decimal? IITR194;
        public bool? IITR195;
        public decimal? IITR196;
        public decimal? IITR197;
        public decimal? IITR201;
        public decimal? IITR202;
        public decimal? IITR203;
        public decimal? IITR204;
        public decimal? IITR205;
        public decimal? IITR206;
        public decimal? IITR207;
        public decimal? IITR208;
        public decimal? IITR209;
        public decimal? IITR210;
        /// <summary>
        /// Setting the IITR220 flag neither requires nor fills the IITR221 and IITR222 dates that
        /// follow, because the class links no field to another.
        /// </summary>
        public bool? IITR220;
        public DateTime? IITR221;
        public DateTime? IITR222;
        public decimal? IITR242;
        public decimal? IITR243;
        public string IITR244;
        public decimal? IITR246;
        public string IITR247;
        public decimal? IITR249;
        public decimal? IITR250;
        public decimal? IITR251;
        public decimal? IITR252;
        public decimal? IITR253;
        public decimal? IITR254;
        public decimal? IITR255;
        public string IITR256;
        public decimal? IITR257;
        public decimal? IITR258;
        public decimal? IITR259;
        public decimal? IITR260;
        public decimal? IITR261;
        public decimal? IITR262;
        public decimal? IITR263;
        public decimal? IITR264;
        public decimal? IITR265;
        public string IITR266;
        public decimal? IITR268;
        public decimal? IITR269;
        public decimal? IITR270;
        public decimal? IITR271;
        public decimal? IITR272;
        public decimal? IITR273;
        public decimal? IITR274;
        public decimal? IITR276;
        public decimal? IITR277;
        public decimal? IITR278;
        public decimal? IITR279;
        public decimal? IITR281;
        public decimal? IITR282;
        public decimal? IITR283;
        public decimal? IITR284;
        public decimal? IITR285;
        public decimal? IITR557;
        public decimal? IITR286;
        public decimal? IITR287;
        public decimal? IITR288;
        public decimal? IITR289;
        public decimal? IITR291;
        public decimal? IITR292;
        public decimal? IITR293;
        public decimal? IITR294;
        public decimal? IITR295;
        public decimal? IITR296;
        public decimal? IITR297;
        public decimal? IITR298;
        public decimal? IITR299;
        public decimal? IITR300;
        public decimal? IITR302;
        public decimal? IITR304;
        public decimal? IITR305;
        public decimal? IITR306;
        public bool? IITR308;
        public bool? IITR309;
        /// <summary>
        /// IITR310Collection has no initializer, so it stays null until assigned, and calling Add
        /// on a fresh object throws NullReferenceException. List&lt;string&gt; keeps insertion
        /// order and accepts duplicates and null entries, so a code added twice is stored twice.
        /// </summary>
        public List<string> IITR310Collection;
        public decimal? IITR311;
        public decimal? IITR312;
        public decimal? IITR497;
        public bool? IITR315;
        public decimal? IITR316;
        public bool? IITR317;
        public decimal? IITR318;
        public decimal? IITR320;
        public decimal? IITR321;
        public decimal? IITR322;
        public decimal? IITR323;
        public decimal? IITR324;
        public decimal? IITR325;
        public decimal? IITR326;
        public decimal? IITR327;
        public decimal? IITR328;
        public decimal? IITR329;
        public decimal? IITR330;
        public decimal? IITR331;
        public bool? IITR332;
        public decimal? IITR334;
        public decimal? IITR335;
        public decimal? IITR336;
        public decimal? IITR337;
        public decimal? IITR339;
        public decimal? IITR341;
        public decimal? IITR650;
        public decimal? IITR651;
        public decimal? IITR354;
        public decimal? IITR355;
        public decimal? IITR358;
        public decimal? IITR366;
        public decimal? IITR368;
        public decimal? IITR378;
        public decimal? IITR379;
        public decimal? IITR381;
        public decimal? IITR383;
        public decimal? IITR386;
        public decimal? IITR388;
        public decimal? IITR392;
        public string IITR393;
        public decimal? IITR395;
        public string IITR396;
        public decimal? IITR399;
        public decimal? IITR401;
        /// <summary>
        /// Each of these bool? flags is set on its own. Nothing requires that exactly one is true,
        /// or that any is set at all.
        /// </summary>
        public bool? IITR404;
        public bool? IITR405;
        public bool? IITR406;
        public bool? IITR407;
        public bool? IITR408;
        public bool? IITR409;
        public bool? IITR410;
        public decimal? IITR411;
        public decimal? IITR412;
        public decimal? IITR413;
        public decimal? IITR414;
        public decimal? IITR415;
        public decimal? IITR416;
        public string IITR418;
        public string IITR419;
        public decimal? IITR421;
        public string IITR423;
        public string IITR425;
        public string IITR426;
        public bool? IITR434;
        public decimal? IITR436;
        public decimal? IITR437;
        public decimal? IITR438;
        public decimal? IITR439;
        public decimal? IITR440;
        public decimal? IITR441;
        public decimal? IITR442;
        public decimal? IITR443;
        public bool? IITR444;
        public decimal? IITR445;
        public bool? IITR446;
        public decimal? IITR447;
        public decimal? IITR448;
        public decimal? IITR451;
        public decimal? IITR454;
        public decimal? IITR455;
        public decimal? IITR456;
        public decimal? IITR457;
        public decimal? IITR458;
        public decimal? IITR459;
        public decimal? IITR460;
        public decimal? IITR461;
        public decimal? IITR462;
        public decimal? IITR463;
        public string IITR464;
        public decimal? IITR465;
        public decimal? IITR466;
        public decimal? IITR467;
        public decimal? IITR468;
        public decimal? IITR469;
        public decimal? IITR470;
        public decimal? IITR471;
        public decimal? IITR472;
        public decimal? IITR473;
        public decimal? IITR474;
        public decimal? IITR475;
        public decimal? IITR476;
        public decimal? IITR477;
        public decimal? IITR507;
        public decimal? IITR508;
        public decimal? IITR514;
        public string IITR516;
        public decimal? IITR518;
        public decimal? IITR520;
        public decimal? IITR522;
        public decimal? IITR524;
        public decimal? IITR526;
        public bool? IITR528;
        public decimal? IITR530;
        /// <summary>
        /// The RPInstant block has a single RPInstantInstantDate in place of a start and end date,
        /// so code shared across blocks cannot assume every header has StartDate and EndDate.
        /// </summary>
        public string RPInstantId;
        public bool RPInstantExists;
        public int RPInstantCount;
        public int RPInstantOccurrenceIndex;
        public int RPInstantLastOccurrenceIndex;
        public string RPInstantIdentifier;
        public string RPInstantIdentifierScheme;
        public string RPInstantIdentifierTFN;
        public DateTime? RPInstantInstantDate;
        public decimal? IITR313;
        public decimal? IITR450;
        public decimal? IITR452;
        public string IITR453;
        public decimal? IITR510;
        public decimal? IITR512;
        /// <summary>
        /// RPPOS opens a run of flat blocks. Each repeats the ten-field header under its own prefix
        /// before its IITR values. Since these are separate fields and not a list, one object holds
        /// at most one set per block.
        /// </summary>
        public string RPPOSId;
        public bool RPPOSExists;
        public int RPPOSCount;
        public int RPPOSOccurrenceIndex;
        public int RPPOSLastOccurrenceIndex;
        public string RPPOSIdentifier;
        public string RPPOSIdentifierScheme;
        public string RPPOSIdentifierTFN;
        public DateTime? RPPOSStartDate;
        public DateTime? RPPOSEndDate;
        public string IITR33;
        public string IITR34;
        public string IITR35;
        public string IITR36;
        public string IITR37;
        public string IITR38;
        public bool? IITR39;
        /// <summary>
        /// The RPRES header is independent of RPPOS and of the main block. Setting RPRESExists to
        /// true leaves RPRESCount at 0 until it is written.
        /// </summary>
        public string RPRESId;
        public bool RPRESExists;
        public int RPRESCount;
        public int RPRESOccurrenceIndex;
        public int RPRESLastOccurrenceIndex;
        public string RPRESIdentifier;
        public string RPRESIdentifierScheme;
        public string RPRESIdentifierTFN;
        public DateTime? RPRESStartDate;
        public DateTime? RPRESEndDate;
        public string IITR41;
        public string IITR42;
        public string IITR43;
        public string IITR44;
        public string IITR45;
        public string IITR52;
        public string RPBUSId;
        public bool RPBUSExists;
        public int RPBUSCount;
        public int RPBUSOccurrenceIndex;
        public int RPBUSLastOccurrenceIndex;
        public string RPBUSIdentifier;
        public string RPBUSIdentifierScheme;
        public string RPBUSIdentifierTFN;
        public DateTime? RPBUSStartDate;
        public DateTime? RPBUSEndDate;
        public string IITR428;
        public string IITR429;
        public string IITR430;
        public string IITR431;
        public string IITR432;
        /// <summary>
        /// RPEligible and RPIneligible are separate blocks with one amount each, IITR490 and
        /// IITR491. Both Exists flags may be true at once, and the two amounts are not checked
        /// against each other.
        /// </summary>
        public string RPEligibleId;
        public bool RPEligibleExists;
        public int RPEligibleCount;
        public int RPEligibleOccurrenceIndex;
        public int RPEligibleLastOccurrenceIndex;
        public string RPEligibleIdentifier;
        public string RPEligibleIdentifierScheme;
        public string RPEligibleIdentifierTFN;
        public DateTime? RPEligibleStartDate;
        public DateTime? RPEligibleEndDate;
        public decimal? IITR490;
        public string RPIneligibleId;
        public bool RPIneligibleExists;
        public int RPIneligibleCount;
        public int RPIneligibleOccurrenceIndex;
        public int RPIneligibleLastOccurrenceIndex;
        public string RPIneligibleIdentifier;
        public string RPIneligibleIdentifierScheme;
        public string RPIneligibleIdentifierTFN;
        public DateTime? RPIneligibleStartDate;
        public DateTime? RPIneligibleEndDate;
        public decimal? IITR491;
        public string RPJFOREIGNId;
        public bool RPJFOREIGNExists;
        public int RPJFOREIGNCount;
        public int RPJFOREIGNOccurrenceIndex;
        public int RPJFOREIGNLastOccurrenceIndex;
        public string RPJFOREIGNIdentifier;
        public string RPJFOREIGNIdentifierScheme;
        public string RPJFOREIGNIdentifierTFN;
        public DateTime? RPJFOREIGNStartDate;
        public DateTime? RPJFOREIGNEndDate;
        public decimal? IITR494;
        /// <summary>
        /// RPSPOUSEIdentifierTFN is a separate field from RPIdentifierTFN. The two are never
        /// compared, so the same string may sit in both.
        /// </summary>
        public string RPSPOUSEId;
        public bool RPSPOUSEExists;
        public int RPSPOUSECount;
        public int RPSPOUSEOccurrenceIndex;
        public int RPSPOUSELastOccurrenceIndex;
        public string RPSPOUSEIdentifier;
        public string RPSPOUSEIdentifierScheme;
        public string RPSPOUSEIdentifierTFN;
        public DateTime? RPSPOUSEStartDate;
        public DateTime? RPSPOUSEEndDate;
        public string IITR213;
        public string IITR214;
        public string IITR215;
        public DateTime? IITR217;
        public string IITR218;
        public bool? IITR223;
        public decimal? IITR225;
        public decimal? IITR226;
        public decimal? IITR227;
        public decimal? IITR229;
        public decimal? IITR230;
        public decimal? IITR231;
        public decimal? IITR232;
        public decimal? IITR233;
        public decimal? IITR234;
        public decimal? IITR235;
        public decimal? IITR236;
        public decimal? IITR237;

        public string IITR533;

        /// <summary>
        /// RPSPOUSEEligible and RPSPOUSEIneligible have the same shape as RPEligible and
        /// RPIneligible, with IITR492 and IITR493 as their amounts. They share no field with those
        /// blocks, so changing one pair leaves the other untouched.
        /// </summary>
        public string RPSPOUSEEligibleId;
        public bool RPSPOUSEEligibleExists;
        public int RPSPOUSEEligibleCount;
        public int RPSPOUSEEligibleOccurrenceIndex;
        public int RPSPOUSEEligibleLastOccurrenceIndex;
        public string RPSPOUSEEligibleIdentifier;
        public string RPSPOUSEEligibleIdentifierScheme;
        public string RPSPOUSEEligibleIdentifierTFN;
        public DateTime? RPSPOUSEEligibleStartDate;
        public DateTime? RPSPOUSEEligibleEndDate;
        public decimal? IITR492;
        public string RPSPOUSEIneligibleId;
        public bool RPSPOUSEIneligibleExists;
        public int RPSPOUSEIneligibleCount;
        public int RPSPOUSEIneligibleOccurrenceIndex;
        public int RPSPOUSEIneligibleLastOccurrenceIndex;
        public string RPSPOUSEIneligibleIdentifier;
        public string RPSPOUSEIneligibleIdentifierScheme;
        public string RPSPOUSEIneligibleIdentifierTFN;
        public DateTime? RPSPOUSEIneligibleStartDate;
        public DateTime? RPSPOUSEIneligibleEndDate;
        public decimal? IITR493;
        /// <summary>
        /// Nothing clears IITR499 when RPWHMExists is false, so an instance may report the block as
        /// absent and still hold an amount.
        /// </summary>
        public string RPWHMId;
        public bool RPWHMExists;
        public int RPWHMCount;
        public int RPWHMOccurrenceIndex;
        public int RPWHMLastOccurrenceIndex;
        public string RPWHMIdentifier;
        public string RPWHMIdentifierScheme;
        public string RPWHMIdentifierTFN;
        public DateTime? RPWHMStartDate;
        public DateTime? RPWHMEndDate;
        public decimal? IITR499;
        /// <summary>
        /// Each repeating block is a list of its nested context class. Like IITR310Collection,
        /// these lists start null, and an item's place in the list is the order it was added.
        /// Nothing sets an item's OccurrenceIndex from that place, or the other way round.
        /// </summary>
        public List<RPPHISeqNumContext> RPPHISeqNumContextCollection;
        /// <summary>
        /// Every nested context class repeats the ten header fields without a prefix and adds one
        /// DimensionValue string before its IITR values. Outside this type the class is named
        /// IITR2019.RPPHISeqNumContext.
        /// </summary>
        public class RPPHISeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            /// <summary>
            /// The dimension value has no uniqueness rule, so two items in the list may share it.
            /// List.Find on it then returns only the first match.
            /// </summary>
            public string PrivateHealthInsuranceSequenceDimensionValue;
            public string IITR570;
            public string IITR180;
            public string IITR181;
            public decimal? IITR182;
            public decimal? IITR183;
            public string IITR184;
            public string IITR185;
        }
        /// <summary>
        /// Each RPETPSeqNumContext item carries its own date, IITR73. That date is not tied to
        /// RPStartDate or RPEndDate, so a date outside that period is stored as is.
        /// </summary>
        public List<RPETPSeqNumContext> RPETPSeqNumContextCollection;
        public class RPETPSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            public string EmploymentTerminationPaymentSequenceDimensionValue;
            public string IITR571;
            public DateTime? IITR73;
            public decimal? IITR74;
            public decimal? IITR75;
            public string IITR76;
            public string IITR546;
            public string IITR77;
        }
        public List<RPIncSeqNumContext> RPIncSeqNumContextCollection;
        /// <summary>
        /// Items are classes, so adding one to its list stores a reference: changes made to the
        /// item after it is added show up through the list.
        /// </summary>
        public class RPIncSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            public string IncomeSequenceDimensionValue;
            public string IITR572;
            public string IITR343;
            public string IITR344;
            public decimal? IITR345;
            public decimal? IITR346;
            public decimal? IITR347;
            public decimal? IITR348;
            public string IITR560;
            public decimal? IITR561;
            public string IITR652;
            public string IITR653;
            public decimal? IITR351;
            public decimal? IITR654;
            public decimal? IITR655;
        }
        public List<RPLOSSSeqNumContext> RPLOSSSeqNumContextCollection;
        public class RPLOSSSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            public string LossesSequenceDimensionValue;
            public string IITR573;
            public string IITR479;
            public string IITR480;
            public string IITR481;
            public string IITR482;
            /// <summary>
            /// IITR488 is the only int? inside a nested class. A decimal such as 2.5m fits it only
            /// through an explicit cast, which truncates toward zero and gives 2.
            /// </summary>
            public int? IITR488;
            public string IITR489;
            public string IITR485;
            public decimal? IITR486;
            public decimal? IITR487;
        }
        public List<RPSaWSeqNumContext> RPSaWSeqNumContextCollection;
        public class RPSaWSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            public string SalaryAndWagesSequenceDimensionValue;
            public string IITR575;
            public string IITR60;
            public string IITR547;
            public decimal? IITR61;
            public decimal? IITR62;
            public string IITR498;
        }
        public List<RPSLSPSeqNumContext> RPSLSPSeqNumContextCollection;
        public class RPSLSPSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            public string SuperannuationLumpSumPaymentSequenceDimensionValue;
            public string IITR577;
            public DateTime? IITR97;
            public decimal? IITR98;
            public decimal? IITR99;
            public decimal? IITR100;
            public string IITR101;
            public bool? IITR102;
        }
        /// <summary>
        /// Items do not refer back to the IITR2019 that holds them, so an item moved from one
        /// object's list to another's carries nothing of its first owner.
        /// </summary>
        public List<RPEmpLSPSeqNumContext> RPEmpLSPSeqNumContextCollection;
        public class RPEmpLSPSeqNumContext
        {
            public string Id;
            public bool Exists;
            public int Count;
            public int OccurrenceIndex;
            public int LastOccurrenceIndex;
            public string Identifier;
            public string IdentifierScheme;
            public string IdentifierTFN;
            public DateTime? StartDate;
            public DateTime? EndDate;
            public string EmployerLumpSumPaymentsSequenceDimensionValue;
            public string IITR578;
            public decimal? IITR67;
            public decimal? IITR68;
            public string IITR69;
            public decimal? IITR70;
            public decimal? IITR71;
        }
        /// <summary>
        /// RPPartnership and RPTrust are flat blocks with one amount each, IITR558 and IITR559. One
        /// object therefore fits a single value for each, unlike the list-held blocks above.
        /// </summary>
        public string RPPartnershipId;
        public bool RPPartnershipExists;
        public int RPPartnershipCount;
        public int RPPartnershipOccurrenceIndex;
        public int RPPartnershipLastOccurrenceIndex;
        public string RPPartnershipIdentifier;
        public string RPPartnershipIdentifierScheme;
        public string RPPartnershipIdentifierTFN;
        public DateTime? RPPartnershipStartDate;
        public DateTime? RPPartnershipEndDate;
        public decimal? IITR558;
        public string RPTrustId;
        public bool RPTrustExists;
        public int RPTrustCount;
        public int RPTrustOccurrenceIndex;
        public int RPTrustLastOccurrenceIndex;
        public string RPTrustIdentifier;
        public string RPTrustIdentifierScheme;
        public string RPTrustIdentifierTFN;
        public DateTime? RPTrustStartDate;
        public DateTime? RPTrustEndDate;
        public decimal? IITR559;
        public string RPPrimId;
        public bool RPPrimExists;
        public int RPPrimCount;
        public int RPPrimOccurrenceIndex;
        public int RPPrimLastOccurrenceIndex;
        public string RPPrimIdentifier;
        public string RPPrimIdentifierScheme;
        public string RPPrimIdentifierTFN;
        public DateTime? RPPrimStartDate;
        public DateTime? RPPrimEndDate;
        public decimal? IITR245;
        public string RPInvestorId;
        public bool RPInvestorExists;
        public int RPInvestorCount;
        public int RPInvestorOccurrenceIndex;
        public int RPInvestorLastOccurrenceIndex;
        public string RPInvestorIdentifier;
        public string RPInvestorIdentifierScheme;
        public string RPInvestorIdentifierTFN;
        public DateTime? RPInvestorStartDate;
        public DateTime? RPInvestorEndDate;
        public decimal? IITR496;
        /// <summary>
        /// The YPrevious blocks repeat the RPInvestor and RPLimitedPartners headers under longer
        /// prefixes, with their own amounts IITR501 and IITR500. Their dates are separate fields,
        /// so nothing keeps a YPrevious period before the matching current one.
        /// </summary>
        public string RPInvestorYPreviousId;
        public bool RPInvestorYPreviousExists;
        public int RPInvestorYPreviousCount;
        public int RPInvestorYPreviousOccurrenceIndex;
        public int RPInvestorYPreviousLastOccurrenceIndex;
        public string RPInvestorYPreviousIdentifier;
        public string RPInvestorYPreviousIdentifierScheme;
        public string RPInvestorYPreviousIdentifierTFN;
        public DateTime? RPInvestorYPreviousStartDate;
        public DateTime? RPInvestorYPreviousEndDate;
        public decimal? IITR501;
        public string RPLimitedPartnersId;
        public bool RPLimitedPartnersExists;
        public int RPLimitedPartnersCount;
        public int RPLimitedPartnersOccurrenceIndex;
        public int RPLimitedPartnersLastOccurrenceIndex;
        public string RPLimitedPartnersIdentifier;
        public string RPLimitedPartnersIdentifierScheme;
        public string RPLimitedPartnersIdentifierTFN;
        public DateTime? RPLimitedPartnersStartDate;
        public DateTime? RPLimitedPartnersEndDate;
        public decimal? IITR495;
        public string RPLimitedPartnersYPreviousId;
        public bool RPLimitedPartnersYPreviousExists;
        public int RPLimitedPartnersYPreviousCount;
        public int RPLimitedPartnersYPreviousOccurrenceIndex;
        public int RPLimitedPartnersYPreviousLastOccurrenceIndex;
        public string RPLimitedPartnersYPreviousIdentifier;
        public string RPLimitedPartnersYPreviousIdentifierScheme;
        public string RPLimitedPartnersYPreviousIdentifierTFN;
        public DateTime? RPLimitedPartnersYPreviousStartDate;
        public DateTime? RPLimitedPartnersYPreviousEndDate;
        public decimal? IITR500;
        /// <summary>
        /// RPTrueAndCorrect holds strings plus one date, IITR554, and one flag, IITR555.
        /// INTTrueAndCorrect below has the same shape with two more strings, IITR536 and IITR542,
        /// and the two blocks share no field.
        /// </summary>
        public string RPTrueAndCorrectId;
        public bool RPTrueAndCorrectExists;
        public int RPTrueAndCorrectCount;
        public int RPTrueAndCorrectOccurrenceIndex;
        public int RPTrueAndCorrectLastOccurrenceIndex;
        public string RPTrueAndCorrectIdentifier;
        public string RPTrueAndCorrectIdentifierScheme;
        public string RPTrueAndCorrectIdentifierTFN;
        public DateTime? RPTrueAndCorrectStartDate;
        public DateTime? RPTrueAndCorrectEndDate;
        public string IITR549;
        public string IITR550;
        public string IITR551;
        public string IITR580;
        public string IITR553;
        public DateTime? IITR554;
        public bool? IITR555;
        public string IITR556;
        public string INTTrueAndCorrectId;
        public bool INTTrueAndCorrectExists;
        public int INTTrueAndCorrectCount;
        public int INTTrueAndCorrectOccurrenceIndex;
        public int INTTrueAndCorrectLastOccurrenceIndex;
        public string INTTrueAndCorrectIdentifier;
        public string INTTrueAndCorrectIdentifierScheme;
        /// <summary>
        /// INTTrueAndCorrect is the only block whose header has IdentifierABN in place of
        /// IdentifierTFN. Code that reads the TFN field from every block by name finds no such
        /// field here.
        /// </summary>
        public string INTTrueAndCorrectIdentifierABN;
        public DateTime? INTTrueAndCorrectStartDate;
        public DateTime? INTTrueAndCorrectEndDate;
        public string IITR537;
        public string IITR538;
        public string IITR539;
        public string IITR581;
        public string IITR541;
        public DateTime? IITR543;
        public bool? IITR544;
        public string IITR545;
        public string IITR536;
        public string IITR542;
    }
}
