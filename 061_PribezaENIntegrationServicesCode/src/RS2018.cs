/*
 * Holds the values that RS2018Consumer.Consume extracts from one SBR document. The RP fields hold
 * details of the matched context, and each RS field holds one reported item. Any field is left
 * null when its item is absent or nil.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationRS
{
    using System;

    public class RS2018
    {
        public string RPId;
        public bool RPExists;
        public int RPCount;
        /// <summary>
        /// Both occurrence indexes are 1-based positions in the document's context array, so 0
        /// means no matching context was found.
        /// </summary>
        public int RPOccurrenceIndex;
        public int RPLastOccurrenceIndex;
        public string RPIdentifier;
        public string RPIdentifierScheme;
        public string RPIdentifierTFN;
        /// <summary>
        /// Both dates come from the first matched context's duration period.
        /// </summary>
        public DateTime? RPStartDate;
        public DateTime? RPEndDate;
        /// <summary>
        /// Filled from the matched context's entity identifier, so it is the same value as
        /// RPIdentifier.
        /// </summary>
        public string RS11;
        public string RS12;
        public string RS17;
        public string RS18;
        public string RS19;
        public string RS20;
        public string RS21;
        public DateTime? RS24;
        public decimal? RS25;
        public decimal? RS27;
        public decimal? RS28;
        public DateTime? RS29;
        public decimal? RS30;
        public DateTime? RS31;
        public decimal? RS32;
        public decimal? RS33;
        public decimal? RS34;
        public decimal? RS35;
        public bool? RS36;
        public string RS14;
        public decimal? RS38;
        public decimal? RS39;
        public decimal? RS40;
        public decimal? RS41;
        public decimal? RS42;
        public decimal? RS43;
        public decimal? RS44;
        public decimal? RS45;
        public decimal? RS46;
        public decimal? RS47;
        public decimal? RS48;
        public decimal? RS49;
        public decimal? RS50;
        public decimal? RS51;
        public decimal? RS52;
        public decimal? RS53;
        public decimal? RS54;
        public decimal? RS55;
        public decimal? RS56;
        public decimal? RS57;
        public decimal? RS58;
        public decimal? RS59;
    }
}
