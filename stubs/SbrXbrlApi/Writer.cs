// Stand-in for the SBR XBRL API's session and writer side (outside code that can't be had): the
// members that SBRLibrary's InstanceHelper calls to build an instance through the API. Building a
// report's document needs the SBR taxonomy, which the stand-in does not have: SBRSession.Init says
// so, and InstanceHelper's plain-XML path builds instances without it.
using System;
using System.Collections.Generic;
using System.Xml;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Error;
using Au.Gov.Sbr.Xbrl.Metadata;
using Au.Gov.Sbr.Xbrl.Session;

namespace Au.Gov.Sbr.Xbrl
{
    public static class SBRDocumentFactory
    {
        /// <summary>
        /// The document of a report that the session was initialised for.
        /// </summary>
        public static SBRDocument GetInstance(string reportName)
        {
            if (SBRSession.Report == null || SBRSession.Report.ReportName != reportName)
            {
                throw new InvalidOperationException("The SBR session is not initialised for report " + reportName + ".");
            }

            return new SBRDocument();
        }
    }
}

namespace Au.Gov.Sbr.Xbrl.Session
{
    public enum ConfigurationProperty
    {
        SchematronPath,
        SchemaPath
    }

    public class SBRReportProperties
    {
        public string PropertyFile { get; set; }
        public string ReportName { get; set; }
    }

    public static class SBRSession
    {
        public static IDictionary<ConfigurationProperty, string> ConfigurationProperties { get; set; }

        internal static SBRReportProperties Report { get; private set; }

        public static SBRReportProperties GetReportProperties(string propertyFile, string reportName)
        {
            return new SBRReportProperties { PropertyFile = propertyFile, ReportName = reportName };
        }

        public static void Init(SBRReportProperties report)
        {
            throw new NotSupportedException("Report " + report.ReportName + " needs the SBR taxonomy, which the SBR API stand-in does not have.");
        }
    }
}

namespace Au.Gov.Sbr.Xbrl.Error
{
    public class SBRValidationError
    {
        public string ApiErrorCode { get; set; }
        public string ErrorCode { get; set; }
        public string ApiErrorSubCode { get; set; }
        public string ErrorSubCode { get; set; }
        public string ParameterisedShortDescription { get; set; }
        public string ParameterisedDetailedDescription { get; set; }
        public IDictionary<string, string> ParametersMap { get; set; }
        public string SeverityCode { get; set; }
        public IList<string> LocationPaths { get; set; }
        public IList<string> XPaths { get; set; }
    }
}

namespace Au.Gov.Sbr.Xbrl.Document
{
    public class DOMResult
    {
        public DOMResult(XmlDocument document, string systemId)
        {
            Document = document;
        }

        public XmlDocument Document { get; }
    }
}
