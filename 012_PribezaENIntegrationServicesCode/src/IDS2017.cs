/*
 * A plain data holder for one IDS 2017 schedule. It pairs scalar answers with nested item classes
 * for the repeating contexts. Each item class has a matching List field on the outer class. The
 * nested types are declared inside IDS2017, so outside code names them as
 * IDS2017.RPForeignCountryContext and so on. All members are public fields with no logic, and no
 * code here fills or checks them.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    /// <summary>
    /// Plain data holder for one IDS 2017 schedule, in the style of IDS2020: the answers and amounts
    /// by IDS number, and the repeating contexts (foreign and specified countries with their activity
    /// codes, transaction types and their currency codes, restructuring events, branch dealings and
    /// trust exemption codes) as ...ContextCollection lists (null until filled), each item with its
    /// context Id and occurrence indexes. It holds the members that the IDS 2017 rules read.
    /// </summary>
    public class IDS2017
    {
        /// <summary>
        /// Nullable, so an answer not given (null) stays distinct from false.
        /// </summary>
        public bool?	IDS2;
        public class RPForeignCountryActivityCodeContext
        {
            /// <summary>
            /// A plain int, so an item that never had it set reads as 0, not as missing.
            /// </summary>
            public int	LastOccurrenceIndex;
            /// <summary>
            /// Held as text, unlike the decimal amounts beside it.
            /// </summary>
            public string	IDS353;
            public decimal?	IDS5;
            public decimal?	IDS6;
        }
        /// <summary>
        /// One item per foreign country activity code context, each with the code (IDS353) and its
        /// two amounts.
        /// </summary>
        public List<RPForeignCountryActivityCodeContext>	RPForeignCountryActivityCodeContextCollection;
        /// <summary>
        /// Has no Id or index fields, unlike RPForeignCountryActivityCodeContext; only its two
        /// amounts are kept.
        /// </summary>
        public class RPForeignCountryContext
        {
            public decimal?	IDS7;
            public decimal?	IDS8;
        }
        public List<RPForeignCountryContext>	RPForeignCountryContextCollection;
        public bool?	IDS9;
        public class RPSpecifiedCountryActivityCodeContext
        {
            public int	LastOccurrenceIndex;
            public string	IDS354;
            public decimal?	IDS12;
            public decimal?	IDS13;
        }
        /// <summary>
        /// Mirrors the foreign-country pair above, with IDS354 as the code and IDS12 and IDS13 as
        /// the amounts.
        /// </summary>
        public List<RPSpecifiedCountryActivityCodeContext>	RPSpecifiedCountryActivityCodeContextCollection;
        public class RPSpecifiedCountryContext
        {
            public decimal?	IDS14;
            public decimal?	IDS15;
        }
        public List<RPSpecifiedCountryContext>	RPSpecifiedCountryContextCollection;
        /// <summary>
        /// The scalar amounts from here to IDS125 are nullable decimals, so a missing amount is
        /// null rather than zero.
        /// </summary>
        public decimal?	IDS17;
        public decimal?	IDS18;
        public decimal?	IDS22;
        public decimal?	IDS23;
        public decimal?	IDS26;
        public decimal?	IDS27;
        public decimal?	IDS31;
        public decimal?	IDS32;
        public decimal?	IDS36;
        public decimal?	IDS37;
        public decimal?	IDS40;
        public decimal?	IDS41;
        public decimal?	IDS44;
        public decimal?	IDS45;
        public decimal?	IDS48;
        public decimal?	IDS49;
        public decimal?	IDS52;
        public decimal?	IDS53;
        public decimal?	IDS56;
        public decimal?	IDS57;
        public decimal?	IDS60;
        public decimal?	IDS61;
        public decimal?	IDS64;
        public decimal?	IDS65;
        public decimal?	IDS68;
        public decimal?	IDS69;
        public decimal?	IDS72;
        public decimal?	IDS73;
        public decimal?	IDS76;
        public decimal?	IDS77;
        public decimal?	IDS82;
        public decimal?	IDS83;
        public decimal?	IDS89;
        public decimal?	IDS90;
        public decimal?	IDS93;
        public decimal?	IDS94;
        public bool?	IDS97;
        public decimal?	IDS98;
        public decimal?	IDS99;
        public decimal?	IDS100;
        public decimal?	IDS101;
        public decimal?	IDS102;
        public decimal?	IDS103;
        /// <summary>
        /// The string fields mixed into this run are held as text; no conversion is shown here.
        /// </summary>
        public string	IDS104;
        public string	IDS105;
        public decimal?	IDS106;
        public decimal?	IDS107;
        public string	IDS108;
        public string	IDS109;
        public decimal?	IDS110;
        public decimal?	IDS111;
        public string	IDS112;
        public string	IDS113;
        public decimal?	IDS114;
        public decimal?	IDS115;
        public string	IDS116;
        public string	IDS117;
        public decimal?	IDS118;
        public decimal?	IDS119;
        public string	IDS120;
        public string	IDS121;
        public string	IDS122;
        public decimal?	IDS124;
        public decimal?	IDS125;
        public bool?	IDS151;
        public class RPRestructuringEventContext
        {
            public string	IDS152;
            public string	IDS153;
            public string	IDS154;
            public string	IDS155;
            public string	IDS156;
            /// <summary>
            /// The only nullable boolean among the restructuring event fields; the others are
            /// strings.
            /// </summary>
            public bool?	IDS158;
        }
        public List<RPRestructuringEventContext>	RPRestructuringEventContextCollection;
        public bool?	IDS160;
        public decimal?	IDS161;
        public decimal?	IDS162;
        public decimal?	IDS163;
        public decimal?	IDS164;
        public decimal?	IDS165;
        public decimal?	IDS166;
        public decimal?	IDS167;
        public decimal?	IDS168;
        public class RPBranchOperationsInternallyRecordedDealingsContext
        {
            public decimal?	IDS169;
            public decimal?	IDS170;
        }
        public List<RPBranchOperationsInternallyRecordedDealingsContext>	RPBranchOperationsInternallyRecordedDealingsContextCollection;
        public bool?	IDS213;
        public class RPTrustExemptionCodeContext
        {
            public decimal?	IDS214;
        }
        public List<RPTrustExemptionCodeContext>	RPTrustExemptionCodeContextCollection;
        /// <summary>
        /// A list of plain strings, not of context items, so it holds values only, with no Id or
        /// index.
        /// </summary>
        public List<string>	IDS332Collection;
        public bool?	IDS333;
        public class RPTransactionTypeContext
        {
            /// <summary>
            /// Together with RPTransactionTypeCurrencyCodeContext, one of only two item types here
            /// that carry a context Id.
            /// </summary>
            public string	Id;
            public string	IDS334;
            public decimal?	IDS338;
            public decimal?	IDS339;
        }
        public List<RPTransactionTypeContext>	RPTransactionTypeContextCollection;
        public class RPTransactionTypeCurrencyCodeContext
        {
            public string	Id;
            public int	LastOccurrenceIndex;
            /// <summary>
            /// Holds the currency code taken from the context's dimension, separately from the fact
            /// IDS360.
            /// </summary>
            public string	CurrencyCodeTypeDimensionValue;
            public string	IDS360;
            public decimal?	IDS336;
            public decimal?	IDS337;
        }
        /// <summary>
        /// Each item carries the Id, LastOccurrenceIndex, dimension value and amounts together, so
        /// an item can be traced to its context.
        /// </summary>
        public List<RPTransactionTypeCurrencyCodeContext>	RPTransactionTypeCurrencyCodeContextCollection;
    }
}
