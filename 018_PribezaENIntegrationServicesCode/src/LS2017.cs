#pragma warning disable
using System;
namespace Pribeza.EN.IntegrationServices.CodeGenerationLS
{
    public class LS2017
    {
        /// <summary>
        ///     The id of the Reporting Period
        /// </summary>
        public string RPId;

        /// <summary>
        ///     If the fact identified by the variable 'RPId' is present in the extracted report
        /// </summary>
        public bool RPExists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPId' found in the processed report
        /// </summary>
        public int RPCount;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPId' currently being evaluated
        /// </summary>
        public int RPOccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPCount
        /// </summary>
        public int RPLastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPIdentifier' tag
        /// </summary>
        public string RPIdentifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPIdentifierScheme' tag
        /// </summary>
        public string RPIdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPIdentifierTFN' tag
        /// </summary>
        public string RPIdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPStartDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPStartDate;

        /// <summary>
        ///     The value of the fact identified by the 'RPEndDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPEndDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS1' tag
        /// </summary>
        public string LS1;

        /// <summary>
        ///     The value of the fact identified by the 'LS3' tag
        /// </summary>
        public string LS3;

        /// <summary>
        ///     If the fact identified by the variable 'OrganisationNameDetailsCollection' is present in the extracted report
        /// </summary>
        public bool OrganisationNameDetailsCollectionExists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'OrganisationNameDetailsCollection' found in the
        ///     processed report
        /// </summary>
        public int OrganisationNameDetailsCollectionCount;

        /// <summary>
        ///     The value of the fact identified by the 'LS75' tag
        /// </summary>
        public string LS75;

        /// <summary>
        ///     The value of the fact identified by the 'LS2' tag
        /// </summary>
        public string LS2;

        /// <summary>
        ///     The value of the fact identified by the 'LS24' tag
        /// </summary>
        public Nullable<bool> LS24;

        /// <summary>
        ///     The value of the fact identified by the 'LS20' tag
        /// </summary>
        public Nullable<decimal> LS20;

        /// <summary>
        ///     The value of the fact identified by the 'LS21' tag
        /// </summary>
        public Nullable<decimal> LS21;

        /// <summary>
        ///     The value of the fact identified by the 'LS22' tag
        /// </summary>
        public Nullable<decimal> LS22;

        /// <summary>
        ///     The value of the fact identified by the 'LS80' tag
        /// </summary>
        public Nullable<decimal> LS80;

        /// <summary>
        ///     The value of the fact identified by the 'LS25' tag
        /// </summary>
        public Nullable<bool> LS25;

        /// <summary>
        ///     The value of the fact identified by the 'LS26' tag
        /// </summary>
        public Nullable<bool> LS26;

        /// <summary>
        ///     The value of the fact identified by the 'LS27' tag
        /// </summary>
        public Nullable<bool> LS27;

        /// <summary>
        ///     The value of the fact identified by the 'LS28' tag
        /// </summary>
        public Nullable<decimal> LS28;

        /// <summary>
        ///     The value of the fact identified by the 'LS81' tag
        /// </summary>
        public Nullable<decimal> LS81;

        /// <summary>
        ///     The value of the fact identified by the 'LS82' tag
        /// </summary>
        public Nullable<decimal> LS82;

        /// <summary>
        ///     The value of the fact identified by the 'LS64' tag
        /// </summary>
        public Nullable<decimal> LS64;

        /// <summary>
        ///     The value of the fact identified by the 'LS44' tag
        /// </summary>
        public Nullable<decimal> LS44;

        /// <summary>
        ///     The value of the fact identified by the 'LS45' tag
        /// </summary>
        public Nullable<decimal> LS45;

        /// <summary>
        ///     The value of the fact identified by the 'LS65' tag
        /// </summary>
        public Nullable<decimal> LS65;

        /// <summary>
        ///     The value of the fact identified by the 'LS79' tag
        /// </summary>
        public Nullable<decimal> LS79;

        /// <summary>
        ///     The value of the fact identified by the 'LS67' tag
        /// </summary>
        public Nullable<decimal> LS67;

        /// <summary>
        ///     The value of the fact identified by the 'LS68' tag
        /// </summary>
        public Nullable<decimal> LS68;

        /// <summary>
        ///     The value of the fact identified by the 'LS69' tag
        /// </summary>
        public Nullable<decimal> LS69;

        /// <summary>
        ///     The value of the fact identified by the 'LS70' tag
        /// </summary>
        public Nullable<decimal> LS70;

        /// <summary>
        ///     The value of the fact identified by the 'LS71' tag
        /// </summary>
        public Nullable<decimal> LS71;

        /// <summary>
        ///     The value of the fact identified by the 'LS72' tag
        /// </summary>
        public Nullable<decimal> LS72;

        /// <summary>
        ///     The value of the fact identified by the 'LS73' tag
        /// </summary>
        public Nullable<decimal> LS73;

        /// <summary>
        ///     The value of the fact identified by the 'LS74' tag
        /// </summary>
        public Nullable<decimal> LS74;

        /// <summary>
        ///     The id of the RPY0 fact
        /// </summary>
        public string RPY0Id;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0' is present in the extracted report
        /// </summary>
        public bool RPY0Exists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0' found in the processed report
        /// </summary>
        public int RPY0Count;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0' currently being evaluated
        /// </summary>
        public int RPY0OccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0Count
        /// </summary>
        public int RPY0LastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Identifier' tag
        /// </summary>
        public string RPY0Identifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0IdentifierScheme' tag
        /// </summary>
        public string RPY0IdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0IdentifierTFN' tag
        /// </summary>
        public string RPY0IdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0StartDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0StartDate;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0EndDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0EndDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS5' tag
        /// </summary>
        public Nullable<decimal> LS5;

        /// <summary>
        ///     The value of the fact identified by the 'LS15' tag
        /// </summary>
        public Nullable<bool> LS15;

        /// <summary>
        ///     The id of the RPY0Minus1 fact
        /// </summary>
        public string RPY0Minus1Id;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0Minus1' is present in the extracted report
        /// </summary>
        public bool RPY0Minus1Exists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0Minus1' found in the processed report
        /// </summary>
        public int RPY0Minus1Count;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0Minus1' currently being evaluated
        /// </summary>
        public int RPY0Minus1OccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0Minus1Count
        /// </summary>
        public int RPY0Minus1LastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus1Identifier' tag
        /// </summary>
        public string RPY0Minus1Identifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus1IdentifierScheme' tag
        /// </summary>
        public string RPY0Minus1IdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus1IdentifierTFN' tag
        /// </summary>
        public string RPY0Minus1IdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus1StartDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus1StartDate;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus1EndDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus1EndDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS6' tag
        /// </summary>
        public Nullable<decimal> LS6;

        /// <summary>
        ///     The value of the fact identified by the 'LS16' tag
        /// </summary>
        public Nullable<bool> LS16;

        /// <summary>
        ///     The id of the RPY0Minus2 fact
        /// </summary>
        public string RPY0Minus2Id;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0Minus2' is present in the extracted report
        /// </summary>
        public bool RPY0Minus2Exists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0Minus2' found in the processed report
        /// </summary>
        public int RPY0Minus2Count;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0Minus2' currently being evaluated
        /// </summary>
        public int RPY0Minus2OccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0Minus2Count
        /// </summary>
        public int RPY0Minus2LastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus2Identifier' tag
        /// </summary>
        public string RPY0Minus2Identifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus2IdentifierScheme' tag
        /// </summary>
        public string RPY0Minus2IdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus2IdentifierTFN' tag
        /// </summary>
        public string RPY0Minus2IdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus2StartDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus2StartDate;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus2EndDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus2EndDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS7' tag
        /// </summary>
        public Nullable<decimal> LS7;

        /// <summary>
        ///     The value of the fact identified by the 'LS17' tag
        /// </summary>
        public Nullable<bool> LS17;

        /// <summary>
        ///     The id of the RPY0Minus3 fact
        /// </summary>
        public string RPY0Minus3Id;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0Minus3' is present in the extracted report
        /// </summary>
        public bool RPY0Minus3Exists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0Minus3' found in the processed report
        /// </summary>
        public int RPY0Minus3Count;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0Minus3' currently being evaluated
        /// </summary>
        public int RPY0Minus3OccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0Minus3Count
        /// </summary>
        public int RPY0Minus3LastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus3Identifier' tag
        /// </summary>
        public string RPY0Minus3Identifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus3IdentifierScheme' tag
        /// </summary>
        public string RPY0Minus3IdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus3IdentifierTFN' tag
        /// </summary>
        public string RPY0Minus3IdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus3StartDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus3StartDate;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus3EndDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus3EndDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS8' tag
        /// </summary>
        public Nullable<decimal> LS8;

        /// <summary>
        ///     The value of the fact identified by the 'LS18' tag
        /// </summary>
        public Nullable<bool> LS18;

        /// <summary>
        ///     The id of the RPY0Minus4 fact
        /// </summary>
        public string RPY0Minus4Id;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0Minus4' is present in the extracted report
        /// </summary>
        public bool RPY0Minus4Exists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0Minus4' found in the processed report
        /// </summary>
        public int RPY0Minus4Count;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0Minus4' currently being evaluated
        /// </summary>
        public int RPY0Minus4OccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0Minus4Count
        /// </summary>
        public int RPY0Minus4LastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus4Identifier' tag
        /// </summary>
        public string RPY0Minus4Identifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus4IdentifierScheme' tag
        /// </summary>
        public string RPY0Minus4IdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus4IdentifierTFN' tag
        /// </summary>
        public string RPY0Minus4IdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus4StartDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus4StartDate;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus4EndDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus4EndDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS9' tag
        /// </summary>
        public Nullable<decimal> LS9;

        /// <summary>
        ///     The value of the fact identified by the 'LS19' tag
        /// </summary>
        public Nullable<bool> LS19;

        /// <summary>
        ///     The id of the RPY0Minus5P fact
        /// </summary>
        public string RPY0Minus5PId;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0Minus5P' is present in the extracted report
        /// </summary>
        public bool RPY0Minus5PExists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0Minus5P' found in the processed report
        /// </summary>
        public int RPY0Minus5PCount;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0Minus5P' currently being evaluated
        /// </summary>
        public int RPY0Minus5POccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0Minus5PCount
        /// </summary>
        public int RPY0Minus5PLastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus5PIdentifier' tag
        /// </summary>
        public string RPY0Minus5PIdentifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus5PIdentifierScheme' tag
        /// </summary>
        public string RPY0Minus5PIdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus5PIdentifierTFN' tag
        /// </summary>
        public string RPY0Minus5PIdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus5PStartDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus5PStartDate;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus5PEndDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus5PEndDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS49' tag
        /// </summary>
        public Nullable<decimal> LS49;

        /// <summary>
        ///     The value of the fact identified by the 'LS53' tag
        /// </summary>
        public Nullable<bool> LS53;

        /// <summary>
        ///     The id of the RPALL fact
        /// </summary>
        public string RPALLId;

        /// <summary>
        ///     If the fact identified by the variable 'RPALL' is present in the extracted report
        /// </summary>
        public bool RPALLExists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPALL' found in the processed report
        /// </summary>
        public int RPALLCount;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPALL' currently being evaluated
        /// </summary>
        public int RPALLOccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPALLCount
        /// </summary>
        public int RPALLLastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPALLIdentifier' tag
        /// </summary>
        public string RPALLIdentifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPALLIdentifierScheme' tag
        /// </summary>
        public string RPALLIdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPALLIdentifierTFN' tag
        /// </summary>
        public string RPALLIdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPALLStartDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPALLStartDate;

        /// <summary>
        ///     The value of the fact identified by the 'RPALLEndDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPALLEndDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS50' tag
        /// </summary>
        public Nullable<decimal> LS50;

        /// <summary>
        ///     The id of the RPY0Instant fact
        /// </summary>
        public string RPY0InstantId;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0Instant' is present in the extracted report
        /// </summary>
        public bool RPY0InstantExists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0Instant' found in the processed report
        /// </summary>
        public int RPY0InstantCount;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0Instant' currently being evaluated
        /// </summary>
        public int RPY0InstantOccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0InstantCount
        /// </summary>
        public int RPY0InstantLastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0InstantIdentifier' tag
        /// </summary>
        public string RPY0InstantIdentifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0InstantIdentifierScheme' tag
        /// </summary>
        public string RPY0InstantIdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0InstantIdentifierTFN' tag
        /// </summary>
        public string RPY0InstantIdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0InstantInstantDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0InstantInstantDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS10' tag
        /// </summary>
        public Nullable<decimal> LS10;

        /// <summary>
        ///     The id of the RPY0Minus1Instant fact
        /// </summary>
        public string RPY0Minus1InstantId;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0Minus1Instant' is present in the extracted report
        /// </summary>
        public bool RPY0Minus1InstantExists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0Minus1Instant' found in the processed
        ///     report
        /// </summary>
        public int RPY0Minus1InstantCount;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0Minus1Instant' currently being
        ///     evaluated
        /// </summary>
        public int RPY0Minus1InstantOccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0Minus1InstantCount
        /// </summary>
        public int RPY0Minus1InstantLastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus1InstantIdentifier' tag
        /// </summary>
        public string RPY0Minus1InstantIdentifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus1InstantIdentifierScheme' tag
        /// </summary>
        public string RPY0Minus1InstantIdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus1InstantIdentifierTFN' tag
        /// </summary>
        public string RPY0Minus1InstantIdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus1InstantInstantDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus1InstantInstantDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS11' tag
        /// </summary>
        public Nullable<decimal> LS11;

        /// <summary>
        ///     The id of the RPY0Minus2Instant fact
        /// </summary>
        public string RPY0Minus2InstantId;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0Minus2Instant' is present in the extracted report
        /// </summary>
        public bool RPY0Minus2InstantExists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0Minus2Instant' found in the processed
        ///     report
        /// </summary>
        public int RPY0Minus2InstantCount;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0Minus2Instant' currently being
        ///     evaluated
        /// </summary>
        public int RPY0Minus2InstantOccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0Minus2InstantCount
        /// </summary>
        public int RPY0Minus2InstantLastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus2InstantIdentifier' tag
        /// </summary>
        public string RPY0Minus2InstantIdentifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus2InstantIdentifierScheme' tag
        /// </summary>
        public string RPY0Minus2InstantIdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus2InstantIdentifierTFN' tag
        /// </summary>
        public string RPY0Minus2InstantIdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus2InstantInstantDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus2InstantInstantDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS12' tag
        /// </summary>
        public Nullable<decimal> LS12;

        /// <summary>
        ///     The id of the RPY0Minus3Instant fact
        /// </summary>
        public string RPY0Minus3InstantId;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0Minus3Instant' is present in the extracted report
        /// </summary>
        public bool RPY0Minus3InstantExists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0Minus3Instant' found in the processed
        ///     report
        /// </summary>
        public int RPY0Minus3InstantCount;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0Minus3Instant' currently being
        ///     evaluated
        /// </summary>
        public int RPY0Minus3InstantOccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0Minus3InstantCount
        /// </summary>
        public int RPY0Minus3InstantLastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus3InstantIdentifier' tag
        /// </summary>
        public string RPY0Minus3InstantIdentifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus3InstantIdentifierScheme' tag
        /// </summary>
        public string RPY0Minus3InstantIdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus3InstantIdentifierTFN' tag
        /// </summary>
        public string RPY0Minus3InstantIdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus3InstantInstantDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus3InstantInstantDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS13' tag
        /// </summary>
        public Nullable<decimal> LS13;

        /// <summary>
        ///     The id of the RPY0Minus4Instant fact
        /// </summary>
        public string RPY0Minus4InstantId;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0Minus4Instant' is present in the extracted report
        /// </summary>
        public bool RPY0Minus4InstantExists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0Minus4Instant' found in the processed
        ///     report
        /// </summary>
        public int RPY0Minus4InstantCount;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0Minus4Instant' currently being
        ///     evaluated
        /// </summary>
        public int RPY0Minus4InstantOccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0Minus4InstantCount
        /// </summary>
        public int RPY0Minus4InstantLastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus4InstantIdentifier' tag
        /// </summary>
        public string RPY0Minus4InstantIdentifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus4InstantIdentifierScheme' tag
        /// </summary>
        public string RPY0Minus4InstantIdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus4InstantIdentifierTFN' tag
        /// </summary>
        public string RPY0Minus4InstantIdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus4InstantInstantDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus4InstantInstantDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS14' tag
        /// </summary>
        public Nullable<decimal> LS14;

        /// <summary>
        ///     The id of the RPY0Minus5PInstant fact
        /// </summary>
        public string RPY0Minus5PInstantId;

        /// <summary>
        ///     If the fact identified by the variable 'RPY0Minus5PInstant' is present in the extracted report
        /// </summary>
        public bool RPY0Minus5PInstantExists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPY0Minus5PInstant' found in the processed
        ///     report
        /// </summary>
        public int RPY0Minus5PInstantCount;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPY0Minus5PInstant' currently being
        ///     evaluated
        /// </summary>
        public int RPY0Minus5PInstantOccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPY0Minus5PInstantCount
        /// </summary>
        public int RPY0Minus5PInstantLastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus5PInstantIdentifier' tag
        /// </summary>
        public string RPY0Minus5PInstantIdentifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus5PInstantIdentifierScheme' tag
        /// </summary>
        public string RPY0Minus5PInstantIdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus5PInstantIdentifierTFN' tag
        /// </summary>
        public string RPY0Minus5PInstantIdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPY0Minus5PInstantInstantDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPY0Minus5PInstantInstantDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS51' tag
        /// </summary>
        public Nullable<decimal> LS51;

        /// <summary>
        ///     The id of the RPALLInstant fact
        /// </summary>
        public string RPALLInstantId;

        /// <summary>
        ///     If the fact identified by the variable 'RPALLInstant' is present in the extracted report
        /// </summary>
        public bool RPALLInstantExists;

        /// <summary>
        ///     The number of occurrences of the fact identified by the variable 'RPALLInstant' found in the processed report
        /// </summary>
        public int RPALLInstantCount;

        /// <summary>
        ///     A 1 based index of the occurrence of the fact identified by the variable 'RPALLInstant' currently being evaluated
        /// </summary>
        public int RPALLInstantOccurrenceIndex;

        /// <summary>
        ///     Equivalent to one more than RPALLInstantCount
        /// </summary>
        public int RPALLInstantLastOccurrenceIndex;

        /// <summary>
        ///     The value of the fact identified by the 'RPALLInstantIdentifier' tag
        /// </summary>
        public string RPALLInstantIdentifier;

        /// <summary>
        ///     The value of the fact identified by the 'RPALLInstantIdentifierScheme' tag
        /// </summary>
        public string RPALLInstantIdentifierScheme;

        /// <summary>
        ///     The value of the fact identified by the 'RPALLInstantIdentifierTFN' tag
        /// </summary>
        public string RPALLInstantIdentifierTFN;

        /// <summary>
        ///     The value of the fact identified by the 'RPALLInstantInstantDate' tag
        /// </summary>
        public Nullable<System.DateTime> RPALLInstantInstantDate;

        /// <summary>
        ///     The value of the fact identified by the 'LS52' tag
        /// </summary>
        public Nullable<decimal> LS52;
    }
}
