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
        /// The fields of the ELS data the request is made from (as MappingHelper.ReadElsData gives
        /// them).
        /// </summary>
        public List<string> ELSDataList { get; set; }

        /// <summary>
        /// Fills the request from the ELS data of a form: the data, its form ("AWR") and its year
        /// ("YYY", left as it is when the data has none).
        /// </summary>
        public void PopulateData(MappingHelper mappingHelper, List<string> elsList, string requestType)
        {
            int year;
            ELSDataList = elsList;
            FormType = mappingHelper.MappingHelperService.GetValueFromElsList(elsList, "AWR");
            if (int.TryParse(mappingHelper.MappingHelperService.GetValueFromElsList(elsList, "YYY"), out year))
            {
                Year = year;
            }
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
