using System.Collections.Generic;

namespace VaTS
{
    /// <summary>
    /// One consumed document of a lodgement: the form's name, the report its consumer made, and the
    /// schedules that belong to it.
    /// </summary>
    public class BusinessDocument
    {
        public string DocumentName { get; set; }
        public object ConsumedReport { get; set; }
        public BusinessDocumentCollection ChildDocuments { get; set; }
    }

    public class BusinessDocumentCollection : List<BusinessDocument>
    {
    }
}
