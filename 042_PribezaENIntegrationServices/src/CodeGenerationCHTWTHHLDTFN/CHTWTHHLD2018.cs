/*
 * Holds one set of values as public fields with no behaviour, grouped into five blocks. Each block
 * opens with the same run of Id, Exists, Count, occurrence-index, identifier and start/end date
 * fields, followed by that block's numbered CHTWTHHLD values. Nothing in the class fills, checks
 * or links these fields; callers set and read them directly.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLDTFN
{
    using System;

    public class CHTWTHHLD2018
    {
        /// <summary>
        /// Block header fields: nothing in the class ties RPExists to RPCount or to the occurrence
        /// indexes, so each is set separately by the caller.
        /// </summary>
        public string RPId;
        public bool RPExists;
        public int RPCount;
        public int RPOccurrenceIndex;
        public int RPLastOccurrenceIndex;
        public string RPIdentifier;
        public string RPIdentifierScheme;
        /// <summary>
        /// The last identifier field differs per block: TFN here and in the RPPostal and
        /// RPTrueAndCorrect blocks, ID for Trustee and ABN for INTTrueAndCorrect.
        /// </summary>
        public string RPIdentifierTFN;


        /// <summary>
        /// Nullable dates stay null until set, so an unset period can be told apart from a real
        /// date, unlike a plain DateTime, which would default to DateTime.MinValue.
        /// </summary>
        public System.DateTime? RPStartDate;

        public System.DateTime? RPEndDate;

        public System.DateTime? CHTWTHHLD55;

        public System.DateTime? CHTWTHHLD56;

        public string CHTWTHHLD68;

        public string CHTWTHHLD2;

        public string CHTWTHHLD80;

        /// <summary>
        /// Nullable decimals keep "not set" (null) distinct from a real zero amount.
        /// </summary>
        public decimal? CHTWTHHLD10;

        public decimal? CHTWTHHLD9;

        /// <summary>
        /// The RPPostal block repeats the RP header layout in its own fields; it shares none of
        /// them with the RP block above.
        /// </summary>
        public string RPPostalId;
        public bool RPPostalExists;
        public int RPPostalCount;
        public int RPPostalOccurrenceIndex;
        public int RPPostalLastOccurrenceIndex;
        public string RPPostalIdentifier;
        public string RPPostalIdentifierScheme;
        public string RPPostalIdentifierTFN;


        public System.DateTime? RPPostalStartDate;

        public System.DateTime? RPPostalEndDate;

        public string CHTWTHHLD3;

        public string CHTWTHHLD4;

        public string CHTWTHHLD5;

        public string CHTWTHHLD6;

        public string CHTWTHHLD7;

        public string CHTWTHHLD8;

        public string TrusteeId;
        public bool TrusteeExists;
        public int TrusteeCount;
        public int TrusteeOccurrenceIndex;
        public int TrusteeLastOccurrenceIndex;
        public string TrusteeIdentifier;
        public string TrusteeIdentifierScheme;
        public string TrusteeIdentifierID;


        public System.DateTime? TrusteeStartDate;

        public System.DateTime? TrusteeEndDate;

        public string CHTWTHHLD18;

        public string CHTWTHHLD19;

        public string CHTWTHHLD11;

        public string CHTWTHHLD12;

        public string CHTWTHHLD13;

        public string CHTWTHHLD14;

        public string CHTWTHHLD15;

        public string CHTWTHHLD16;

        public string CHTWTHHLD17;

        public string INTTrueAndCorrectId;
        public bool INTTrueAndCorrectExists;
        public int INTTrueAndCorrectCount;
        public int INTTrueAndCorrectOccurrenceIndex;
        public int INTTrueAndCorrectLastOccurrenceIndex;
        public string INTTrueAndCorrectIdentifier;
        public string INTTrueAndCorrectIdentifierScheme;
        public string INTTrueAndCorrectIdentifierABN;


        public System.DateTime? INTTrueAndCorrectStartDate;

        public System.DateTime? INTTrueAndCorrectEndDate;

        public string CHTWTHHLD83;

        public string CHTWTHHLD84;

        public string CHTWTHHLD85;

        public string CHTWTHHLD86;

        public string CHTWTHHLD87;

        public string CHTWTHHLD88;

        public System.DateTime? CHTWTHHLD89;

        /// <summary>
        /// Nullable bool gives three states: null when never set, otherwise true or false.
        /// </summary>
        public bool? CHTWTHHLD90;

        public string CHTWTHHLD91;

        public string RPTrueAndCorrectId;
        public bool RPTrueAndCorrectExists;
        public int RPTrueAndCorrectCount;
        public int RPTrueAndCorrectOccurrenceIndex;
        public int RPTrueAndCorrectLastOccurrenceIndex;
        public string RPTrueAndCorrectIdentifier;
        public string RPTrueAndCorrectIdentifierScheme;
        public string RPTrueAndCorrectIdentifierTFN;


        public System.DateTime? RPTrueAndCorrectStartDate;

        public System.DateTime? RPTrueAndCorrectEndDate;

        public string CHTWTHHLD82;

        public string CHTWTHHLD73;

        public string CHTWTHHLD74;

        public string CHTWTHHLD75;

        public string CHTWTHHLD79;

        public string CHTWTHHLD76;

        public System.DateTime? CHTWTHHLD77;

        public bool? CHTWTHHLD78;

        public string CHTWTHHLD81;

        /// <summary>
        /// The constructor does no work, so strings start null, bools false, counts and indexes 0,
        /// and nullable values null.
        /// </summary>
        public CHTWTHHLD2018()
        {
        }
    }
}
