namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR {
    
    
    /// <summary>
    /// The CTR 2017 return as its consumer fills it: the intermediary and reporting party contexts
    /// and the tuple values that the consumer's tuple rules name, laid out as in CTR2018.
    /// </summary>
    public class CTR2017 {
        
        public string INTId;
        
        public bool INTExists;
        
        public int INTCount;
        
        public int INTOccurrenceIndex;
        
        public int INTLastOccurrenceIndex;
        
        public string INTIdentifier;
        
        public string INTIdentifierScheme;
        
        public string INTIdentifierABN;
        
        public System.Nullable<System.DateTime> INTStartDate;
        
        public System.Nullable<System.DateTime> INTEndDate;
        
        public string CTR261;
        
        public string CTR292;
        
        public string CTR276;
        
        public string CTR278;
        
        public string RPId;
        
        public bool RPExists;
        
        public int RPCount;
        
        public int RPOccurrenceIndex;
        
        public int RPLastOccurrenceIndex;
        
        public string RPIdentifier;
        
        public string RPIdentifierScheme;
        
        public string RPIdentifierTFN;
        
        public System.Nullable<System.DateTime> RPStartDate;
        
        public System.Nullable<System.DateTime> RPEndDate;
        
        public string CTR287;
        
        public string CTR288;
        
        public string CTR262;
        
        public string CTR280;
        
        public string CTR279;
        
        public string CTR275;
    }
}
