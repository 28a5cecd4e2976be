/*
 * Plain data holder filled by the consumer, with one public field per value read from the return.
 * A null field means the fact was absent or nil, its context was missing, or a boolean could not
 * be parsed. Only the two occurrence index fields are non-nullable, and they use 0 for "no tuple
 * found".
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR {
    
    
    /// <summary>
    /// The CTR 2019 return as its cross-form checks read it: the members they use, with the same
    /// names and types as in CTR2018, filled by CTR2019Consumer.
    /// </summary>
    public class CTR2019 {
        
        /// <summary>
        /// Id of the first duration context whose segment holds only the ReportingParty member;
        /// stays null when there is no such context.
        /// </summary>
        public string RPId;
        
        /// <summary>
        /// Set only when that context's entity scheme equals the TFN scheme URI, so it can be null
        /// while RPId is set.
        /// </summary>
        public string RPIdentifierTFN;
        
        public System.Nullable<int> CTR2;
        
        public System.Nullable<bool> CTR298;
        
        public string CTR53;
        
        public System.Nullable<bool> CTR370;
        
        public System.Nullable<int> CTR55;
        
        public string CTR56;
        
        public System.Nullable<decimal> CTR57;
        
        public System.Nullable<decimal> CTR58;
        
        public System.Nullable<decimal> CTR91;
        
        public System.Nullable<decimal> CTR97;
        
        public System.Nullable<decimal> CTR98;
        
        public System.Nullable<decimal> CTR113;
        
        public System.Nullable<decimal> CTR117;
        
        public System.Nullable<decimal> CTR175;
        
        public System.Nullable<decimal> CTR328;
        
        public System.Nullable<decimal> CTR210;
        
        public System.Nullable<bool> CTR319;
        
        public System.Nullable<bool> CTR194;
        
        public System.Nullable<bool> CTR195;
        
        public System.Nullable<bool> CTR196;
        
        public System.Nullable<decimal> CTR321;
        
        /// <summary>
        /// One more than the OccurrenceIndex of the first DFRW withholding tuple in an RP context;
        /// stays 0 when none matches.
        /// </summary>
        public int ItpaygWithholdingDetailsCollection_DFRW_RPOccurrenceIndex;
        
        public System.Nullable<decimal> CTR207;
        
        /// <summary>
        /// Same rule as the DFRW index, for the first DNOABN tuple.
        /// </summary>
        public int ItpaygWithholdingDetailsCollection_DNOABN_RPOccurrenceIndex;
        
        public System.Nullable<decimal> CTR208;
        
        public System.Nullable<decimal> CTR176;
        
        /// <summary>
        /// Id of the first duration context holding exactly the ReportingParty and Foreign members.
        /// </summary>
        public string RPJFOREIGNId;
        
        public System.Nullable<decimal> CTR81;
        
        public System.Nullable<decimal> CTR366;
    }
}
