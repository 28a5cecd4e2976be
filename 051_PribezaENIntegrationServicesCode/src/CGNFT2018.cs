/*
 * Holds the values of a CGNFT2018 record as public fields, with no methods or checks, so other
 * code fills and reads them directly. Fields come in groups that share one pattern: an id, an
 * existence flag, counts and occurrence indexes, an identifier with its scheme, a start and end
 * date, and then the CGNFT values for that group. Repeating contexts are kept in two lists of
 * nested context types. CPContext also holds one CPPEContext of its own.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCGNFT
{
    public class CGNFT2018
    {
        /// <summary>
        /// Until they are assigned, the bool and int fields in each group are false and zero, so an
        /// Exists of false cannot tell an absent group from one that was never filled.
        /// </summary>
        public string RPId;
        public bool RPExists;
        public int RPCount;
        public int RPOccurrenceIndex;
        public int RPLastOccurrenceIndex;
        public string RPIdentifier;
        public string RPIdentifierScheme;
        public string RPIdentifierABN;
        /// <summary>
        /// Nullable dates and flags use null for "no value", which stays distinct from
        /// DateTime.MinValue or false.
        /// </summary>
        public DateTime? RPStartDate;
        public DateTime? RPEndDate;
        public string CGNFT32;
        public string CGNFT3;
        public string CGNFT4;
        public DateTime? CGNFT6;
        public bool? CGNFT7;
        /// <summary>
        /// Neither list is created here, so both start as null and must be assigned before items
        /// are added.
        /// </summary>
        public List<CPPEContext> CPPEContextCollection;
        public List<CPContext> CPContextCollection;
        /// <summary>
        /// Repeats the RP group's field pattern under the RPTrueAndCorrect prefix.
        /// </summary>
        public string RPTrueAndCorrectId;
        public bool RPTrueAndCorrectExists;
        public int RPTrueAndCorrectCount;
        public int RPTrueAndCorrectOccurrenceIndex;
        public int RPTrueAndCorrectLastOccurrenceIndex;
        public string RPTrueAndCorrectIdentifier;
        public string RPTrueAndCorrectIdentifierScheme;
        public string RPTrueAndCorrectIdentifierABN;
        public DateTime? RPTrueAndCorrectStartDate;
        public DateTime? RPTrueAndCorrectEndDate;
        public string CGNFT34;
        public string CGNFT23;
        public string CGNFT24;
        public string CGNFT25;
        public string CGNFT26;
        public string CGNFT28;
        public DateTime? CGNFT29;
        public bool? CGNFT30;
        public string CGNFT31;
        /// <summary>
        /// Repeats the same pattern under the INTTrueAndCorrect prefix.
        /// </summary>
        public string INTTrueAndCorrectId;
        public bool INTTrueAndCorrectExists;
        public int INTTrueAndCorrectCount;
        public int INTTrueAndCorrectOccurrenceIndex;
        public int INTTrueAndCorrectLastOccurrenceIndex;
        public string INTTrueAndCorrectIdentifier;
        public string INTTrueAndCorrectIdentifierScheme;
        public string INTTrueAndCorrectIdentifierABN;
        public DateTime? INTTrueAndCorrectStartDate;
        public DateTime? INTTrueAndCorrectEndDate;
        public string CGNFT35;
        public string CGNFT36;
        public string CGNFT37;
        public string CGNFT38;
        public string CGNFT39;
        public string CGNFT40;
        public DateTime? CGNFT41;
        public bool? CGNFT42;
        public string CGNFT43;

        /// <summary>
        /// This context carries a TFN identifier field where the outer groups carry an ABN one.
        /// </summary>
        public class CPPEContext
        {
            public string CPPEId;
            public bool CPPEExists;
            public int CPPECount;
            public int CPPEOccurrenceIndex;
            public int CPPELastOccurrenceIndex;
            public string CPPEIdentifier;
            public string CPPEIdentifierScheme;
            public string CPPEIdentifierTFN;
            public DateTime? CPPEStartDate;
            public DateTime? CPPEEndDate;
            public string CGNFT19;
            public string CGNFT20;
            public string CGNFT27;
        }

        /// <summary>
        /// Uses unprefixed names for the shared pattern fields.
        /// </summary>
        public class CPContext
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
            /// Created with each CPContext, so this field is never null on a new instance, unlike
            /// the outer lists.
            /// </summary>
            public CPPEContext CPPEContext = new CPPEContext();
            public string CGNFT33;
            public string CGNFT10;
            public string CGNFT11;
            public string CGNFT12;
            public string CGNFT13;
            public DateTime? CGNFT14;
            public DateTime? CGNFT15;
            public string CGNFT16;
            public string CGNFT17;
        }
    }
}
