/*
 * Holds one withholding dataset as a flat set of public fields, with no methods or behaviour of
 * its own. The fields fall into five groups (RP, RPPostal, Trustee, INTTrueAndCorrect and
 * RPTrueAndCorrect). Each group opens with the same run of fields: Id, Exists, Count, two
 * occurrence indexes, an identifier, its scheme, a typed identifier, and a start and end date.
 * That run is followed by the group's own CHTWTHHLD data fields. A new instance holds no data
 * until its fields are assigned.
 */
using System;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLD
{
    /// <summary>
    /// CHTWTHHLD2018 Auto-generated class for Approved Dataset - Withholding
    /// which represents the Generically Typed Dataset CHTWTHHLD2018
    /// </summary>
    public class CHTWTHHLD2018
    {
        /// <summary>
        /// The bookkeeping fields from RPId through RPEndDate repeat with the same types under each
        /// of the other four group prefixes.
        /// </summary>
        public string			RPId;
        /// <summary>
        /// The Exists and Count fields are non-nullable, so on a new instance they read false and
        /// 0, and the occurrence indexes also read 0.
        /// </summary>
        public bool			RPExists;
        public int			RPCount;
        public int			RPOccurrenceIndex;
        public int			RPLastOccurrenceIndex;
        public string			RPIdentifier;
        public string			RPIdentifierScheme;
        public string			RPIdentifierTFN;
        /// <summary>
        /// The dates are nullable, so an unset date stays null rather than taking
        /// DateTime.MinValue.
        /// </summary>
        public DateTime?			RPStartDate;
        public DateTime?			RPEndDate;
        public DateTime?			CHTWTHHLD55;
        public DateTime?			CHTWTHHLD56;
        public string			CHTWTHHLD68;
        public string			CHTWTHHLD2;
        public string			CHTWTHHLD80;
        /// <summary>
        /// The amounts are decimal?, so a field left unset (null) can be told apart from one set to
        /// zero.
        /// </summary>
        public decimal?			CHTWTHHLD10;
        public decimal?			CHTWTHHLD9;
        public string			RPPostalId;
        public bool			RPPostalExists;
        public int			RPPostalCount;
        public int			RPPostalOccurrenceIndex;
        public int			RPPostalLastOccurrenceIndex;
        public string			RPPostalIdentifier;
        public string			RPPostalIdentifierScheme;
        public string			RPPostalIdentifierTFN;
        public DateTime?			RPPostalStartDate;
        public DateTime?			RPPostalEndDate;
        public string			CHTWTHHLD3;
        public string			CHTWTHHLD4;
        public string			CHTWTHHLD5;
        public string			CHTWTHHLD6;
        public string			CHTWTHHLD7;
        public string			CHTWTHHLD8;
        public string			TrusteeId;
        public bool			TrusteeExists;
        public int			TrusteeCount;
        public int			TrusteeOccurrenceIndex;
        public int			TrusteeLastOccurrenceIndex;
        public string			TrusteeIdentifier;
        public string			TrusteeIdentifierScheme;
        /// <summary>
        /// Unlike the other groups, whose typed identifier fields end in TFN or ABN, the Trustee
        /// group's typed identifier field ends in ID.
        /// </summary>
        public string			TrusteeIdentifierID;
        public DateTime?			TrusteeStartDate;
        public DateTime?			TrusteeEndDate;
        public string			CHTWTHHLD18;
        public string			CHTWTHHLD19;
        public string			CHTWTHHLD11;
        public string			CHTWTHHLD12;
        public string			CHTWTHHLD13;
        public string			CHTWTHHLD14;
        public string			CHTWTHHLD15;
        public string			CHTWTHHLD16;
        public string			CHTWTHHLD17;
        public string			INTTrueAndCorrectId;
        public bool			INTTrueAndCorrectExists;
        public int			INTTrueAndCorrectCount;
        public int			INTTrueAndCorrectOccurrenceIndex;
        public int			INTTrueAndCorrectLastOccurrenceIndex;
        public string			INTTrueAndCorrectIdentifier;
        public string			INTTrueAndCorrectIdentifierScheme;
        public string			INTTrueAndCorrectIdentifierABN;
        public DateTime?			INTTrueAndCorrectStartDate;
        public DateTime?			INTTrueAndCorrectEndDate;
        public string			CHTWTHHLD83;
        public string			CHTWTHHLD84;
        public string			CHTWTHHLD85;
        public string			CHTWTHHLD86;
        public string			CHTWTHHLD87;
        public string			CHTWTHHLD88;
        public DateTime?			CHTWTHHLD89;
        /// <summary>
        /// The bool? type gives three states: true, false, or null when no value has been assigned.
        /// </summary>
        public bool?			CHTWTHHLD90;
        public string			CHTWTHHLD91;
        public string			RPTrueAndCorrectId;
        public bool			RPTrueAndCorrectExists;
        public int			RPTrueAndCorrectCount;
        public int			RPTrueAndCorrectOccurrenceIndex;
        public int			RPTrueAndCorrectLastOccurrenceIndex;
        public string			RPTrueAndCorrectIdentifier;
        public string			RPTrueAndCorrectIdentifierScheme;
        public string			RPTrueAndCorrectIdentifierTFN;
        public DateTime?			RPTrueAndCorrectStartDate;
        public DateTime?			RPTrueAndCorrectEndDate;
        public string			CHTWTHHLD82;
        public string			CHTWTHHLD73;
        public string			CHTWTHHLD74;
        public string			CHTWTHHLD75;
        public string			CHTWTHHLD79;
        public string			CHTWTHHLD76;
        public DateTime?			CHTWTHHLD77;
        public bool?			CHTWTHHLD78;
        public string			CHTWTHHLD81;
    }
}
