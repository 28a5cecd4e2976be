// Stand-in for the SBR XBRL API's session and writer side (outside code that can't be had): the
// members that SBRLibrary's InstanceHelper calls to build an instance through the API. There is no
// taxonomy: the session takes the report by name, and the document (SBRDocument.cs) takes what it
// needs from the instance alone.
using System;
using System.Collections.Concurrent;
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
        /// A new document of a report that the session was initialised for.
        /// </summary>
        public static SBRDocument GetInstance(string reportName)
        {
            if (!SBRSession.Reports.ContainsKey(reportName))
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

        internal static ConcurrentDictionary<string, SBRReportProperties> Reports { get; } = new ConcurrentDictionary<string, SBRReportProperties>();

        public static SBRReportProperties GetReportProperties(string propertyFile, string reportName)
        {
            return new SBRReportProperties { PropertyFile = propertyFile, ReportName = reportName };
        }

        /// <summary>
        /// Opens the session for a report. The taxonomy (ConfigurationProperties) would give the
        /// report's elements; the stand-in reads none, so any report name is taken.
        /// </summary>
        public static void Init(SBRReportProperties report)
        {
            Reports[report.ReportName] = report;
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
