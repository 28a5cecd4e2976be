using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SBRLibrary;
using SBRMapping;

namespace SBRLodge_Service
{
    /// <summary>
    /// One request of the client: its form and year, the client's file it came from, and the
    /// response it got (IsError when the request itself failed).
    /// </summary>
    public class RequestFile
    {
        public int ID { get; set; }
        public string FileName { get; set; }
        public string FormType { get; set; }
        public int? Year { get; set; }
        public bool IsError { get; set; }
        public ResponseModel Response { get; set; }

        /// <summary>
        /// Fills the request from the ELS data of a form. Reading ELS data is the ELS mapping's job,
        /// which this build does not have.
        /// </summary>
        public void PopulateData(MappingHelper mappingHelper, List<string> elsList, string requestType)
        {
            throw new NotSupportedException("Filling a request from ELS data needs the ELS mapping, which this build does not have.");
        }
    }

    /// <summary>
    /// One instance that the mapping built for a request: its form and subform, the instance and
    /// the file it was saved to (empty when it was not saved).
    /// </summary>
    public class RequestFileHelper
    {
        public string instanceFilePath { get; set; }
        public string formType { get; set; }
        public string subFormType { get; set; }
        public XDocument xml { get; set; }
    }
}
