/*
 * SbrData holds one fact from one document. SbrValues pairs a fact's A and B sides under a shared
 * key; for missing elements one side stays null.
 */
namespace SBRComparator
{
    public class SbrData
    {
        /// <summary>
        /// Form name, local name and segment member texts joined with "&amp;".
        /// </summary>
        public string Key { get; set; }
        public string LocalName { get; set; }
        public string Value { get; set; }
        public string ContextRef { get; set; }
        public string FormType { get; set; }
    }

    public class SbrValues
    {
        public string Key { get; set; }
        public string LocalName { get; set; }
        public string ValueA { get; set; }
        public string ValueB { get; set; }
        public string ContextReferenceA { get; set; }
        public string ContextReferenceB { get; set; }
        public string FormTypeA { get; set; }
        public string FormTypeB { get; set; }
    }
}
