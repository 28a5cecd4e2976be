/*
 * Holds one IITR 2018 return as plain public fields with no logic of its own. Whatever fills it
 * and the validator that reads it share it directly, and IITR2018Validator.ValidateReport keeps
 * the instance in ConsumedReport before its rules run. Top-level fields hold the single-valued
 * items, and each nested class describes one entry of a repeating context, held in its own list.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    /// <summary>
    /// One IITR 2018 return as its validator reads it: the reporting party's items, the spouse and
    /// working holiday maker context ids, and one list per repeating sequence context. A null value
    /// means the item was not reported.
    /// </summary>
    public class IITR2018
    {
        /// <summary>
        /// The three context ids are plain strings. Like every reference and nullable field here,
        /// they stay null until assigned.
        /// </summary>
        public string RPId;
        /// <summary>
        /// This is one of only two non-nullable value-type fields in the class, with
        /// RPLOSSSeqNumContext.LastOccurrenceIndex. An unset instance therefore reads false here
        /// rather than null.
        /// </summary>
        public bool RPExists;
        /// <summary>
        /// The period bounds are nullable, so code comparing them must handle a missing start or
        /// end date.
        /// </summary>
        public DateTime? RPStartDate;
        public DateTime? RPEndDate;
        /// <summary>
        /// This is the only integer item at the top level. Every other numeric item is a nullable
        /// decimal.
        /// </summary>
        public int? IITR10;
        public DateTime? IITR28;
        public DateTime? IITR29;
        public decimal? IITR65;
        public decimal? IITR86;
        public decimal? IITR89;
        public decimal? IITR92;
        public decimal? IITR93;
        public decimal? IITR505;
        public decimal? IITR94;
        public decimal? IITR95;
        public decimal? IITR115;
        public decimal? IITR118;
        public decimal? IITR119;
        public decimal? IITR120;
        public decimal? IITR134;
        public decimal? IITR136;
        public decimal? IITR137;
        public decimal? IITR139;
        public decimal? IITR141;
        public decimal? IITR143;
        public decimal? IITR145;
        public decimal? IITR146;
        public decimal? IITR147;
        public decimal? IITR148;
        public decimal? IITR502;
        public decimal? IITR503;
        public decimal? IITR504;
        public decimal? IITR154;
        public decimal? IITR156;
        public decimal? IITR157;
        /// <summary>
        /// This is a string item among the decimals, so regex checks such as IsMatch apply to it
        /// rather than arithmetic.
        /// </summary>
        public string IITR163;
        public decimal? IITR171;
        /// <summary>
        /// Nullable bool items have three states: true, false and null. The validator's
        /// GetValueOrEmpty(bool?) turns null into an empty string.
        /// </summary>
        public bool? IITR176;
        public decimal? IITR177;
        public decimal? IITR201;
        public decimal? IITR202;
        public decimal? IITR203;
        public decimal? IITR204;
        public decimal? IITR205;
        public decimal? IITR206;
        public decimal? IITR208;
        public bool? IITR220;
        public decimal? IITR242;
        public decimal? IITR243;
        public decimal? IITR245;
        public decimal? IITR246;
        public decimal? IITR250;
        public decimal? IITR252;
        public decimal? IITR255;
        public decimal? IITR259;
        public decimal? IITR260;
        public decimal? IITR263;
        public decimal? IITR265;
        public decimal? IITR279;
        public decimal? IITR281;
        public decimal? IITR283;
        public decimal? IITR285;
        public decimal? IITR557;
        public decimal? IITR292;
        public decimal? IITR296;
        public decimal? IITR299;
        public decimal? IITR300;
        public decimal? IITR302;
        public decimal? IITR306;
        public decimal? IITR311;
        public decimal? IITR316;
        public decimal? IITR318;
        public decimal? IITR323;
        public decimal? IITR324;
        public decimal? IITR327;
        public decimal? IITR329;
        public decimal? IITR330;
        public decimal? IITR334;
        public decimal? IITR335;
        public decimal? IITR336;
        public decimal? IITR337;
        public decimal? IITR339;
        public decimal? IITR358;
        public decimal? IITR370;
        public decimal? IITR399;
        public decimal? IITR490;
        public decimal? IITR491;
        public string RPSPOUSEId;
        public string IITR213;
        public bool? IITR223;
        public decimal? IITR225;
        public decimal? IITR226;
        public decimal? IITR227;
        public decimal? IITR230;
        public decimal? IITR231;
        public decimal? IITR232;
        public decimal? IITR233;
        public decimal? IITR234;
        public decimal? IITR235;
        public decimal? IITR236;
        public decimal? IITR237;
        public decimal? IITR492;
        public decimal? IITR493;
        public string RPWHMId;
        public decimal? IITR499;
        /// <summary>
        /// None of the collection fields is initialised, so each list is null until something
        /// assigns it, and rules must check for null before iterating.
        /// </summary>
        public List<RPPHISeqNumContext> RPPHISeqNumContextCollection;
        /// <summary>
        /// Every item in this context is text.
        /// </summary>
        public class RPPHISeqNumContext
        {
            public string Id;
            public string IITR180;
            public string IITR181;
            public string IITR185;
        }
        public List<RPETPSeqNumContext> RPETPSeqNumContextCollection;
        /// <summary>
        /// This entry mixes a date, two amounts and three text items under its own Id.
        /// </summary>
        public class RPETPSeqNumContext
        {
            public string Id;
            public DateTime? IITR73;
            public decimal? IITR74;
            public decimal? IITR75;
            public string IITR76;
            public string IITR546;
            public string IITR77;
        }
        public List<RPIncSeqNumContext> RPIncSeqNumContextCollection;
        /// <summary>
        /// This entry has no Id field, so its entries can be told apart only by their position in
        /// the list.
        /// </summary>
        public class RPIncSeqNumContext
        {
            public decimal? IITR346;
            public decimal? IITR348;
            public decimal? IITR561;
            public decimal? IITR566;
        }
        public List<RPLOSSSeqNumContext> RPLOSSSeqNumContextCollection;
        /// <summary>
        /// LastOccurrenceIndex is a non-nullable int and reads 0 when never set.
        /// LossesSequenceDimensionValue is kept as text next to the Id.
        /// </summary>
        public class RPLOSSSeqNumContext
        {
            public string Id;
            public int LastOccurrenceIndex;
            public string LossesSequenceDimensionValue;
            public string IITR573;
            public string IITR479;
            public string IITR482;
            public decimal? IITR487;
        }
        public List<RPSaWSeqNumContext> RPSaWSeqNumContextCollection;
        /// <summary>
        /// This entry also has no Id and pairs one amount with one text item.
        /// </summary>
        public class RPSaWSeqNumContext
        {
            public decimal? IITR62;
            public string IITR498;
        }
        public List<RPSLSPSeqNumContext> RPSLSPSeqNumContextCollection;
        /// <summary>
        /// IITR102 is the only nullable bool inside any sequence context.
        /// </summary>
        public class RPSLSPSeqNumContext
        {
            public string Id;
            public DateTime? IITR97;
            public decimal? IITR98;
            public decimal? IITR99;
            public decimal? IITR100;
            public string IITR101;
            public bool? IITR102;
        }
        public List<RPEmpLSPSeqNumContext> RPEmpLSPSeqNumContextCollection;
        /// <summary>
        /// This is another Id-less entry holding two amounts.
        /// </summary>
        public class RPEmpLSPSeqNumContext
        {
            public decimal? IITR68;
            public decimal? IITR71;
        }
        public List<RPSCSeqNumContext> RPSCSeqNumContextCollection;
        /// <summary>
        /// This entry carries a single amount and no Id.
        /// </summary>
        public class RPSCSeqNumContext
        {
            public decimal? IITR362;
        }
        public List<RPOTHSeqNumContext> RPOTHSeqNumContextCollection;
        /// <summary>
        /// This is the last repeating context; it has two amounts and no Id.
        /// </summary>
        public class RPOTHSeqNumContext
        {
            public decimal? IITR373;
            public decimal? IITR375;
        }
    }
}
