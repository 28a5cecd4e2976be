/*
 * Lets COM clients list online reports. ODRPTHelper builds an ELS string from the caller's
 * parameters, loads it into a RequestFile and sends it synchronously through SBRLodgement. It then
 * copies the response into an ODRPTListResponse. Init, or the four-argument constructor, must run
 * before List, because Init creates SbrLodgement. The result carries the severity, the message,
 * the whole response model as XML, and a report identifier read from the response documents.
 */
using System;
using System.Linq;
using SBRMapping;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBRLodge_Service
{
    /// <summary>
    /// Response object for a call to the List Online BAS Response.
    /// </summary>
    [Guid("987145E3-8224-3B09-AFEB-B193352A659B")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ODRPTListResponse : IODRPTListResponse
    {
        /// <summary>
        /// Request File Object to be used when the request is executed.
        /// </summary>
        public RequestFile RequestFile { get; set; }

        /// <summary>
        /// List Online Report identifier to be used when the report is downloaded.
        /// </summary>
        public string ReportIdentifier { get; set; }
        /// <summary>
        /// Copied from the response; stays null when no response came back.
        /// </summary>
        public string MaximumSeverityCode { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Holds the full ResponseModel serialized to XML text rather than a list object, so COM
        /// callers receive a single string.
        /// </summary>
        public string MessageList { get; set; }
    }

    /// <summary>
    /// Service Adapter object for List Online BAS Reports Adapter to be used by COM clients.
    /// </summary>
    [Guid("4618C7DB-B90F-3CF0-9440-436108E65987")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ODRPTHelper : IODRPTHelper
    {


        private string AssistantHandle;

        private string AssemblyPath;


        public SBRLodgement SbrLodgement;

        /// <summary>
        /// Leaves SbrLodgement null; Init must be called before List.
        /// </summary>
        public ODRPTHelper()
        {

        }

        public ODRPTHelper(string assistantHandle, string assemblyPath, bool askForAuskeyPasswordIfNotCorrect, IWin32Window ownerWindow)
        {
            Init(assistantHandle, assemblyPath, askForAuskeyPasswordIfNotCorrect, ownerWindow);
        }

        public void Init(string assistantHandle, string assemblyPath, bool askForAuskeyPasswordIfNotCorrect, IWin32Window ownerWindow)
        {
            AssistantHandle = assistantHandle;
            AssemblyPath = assemblyPath;

            SbrLodgement = new SBRLodgement(assistantHandle, assemblyPath, askForAuskeyPasswordIfNotCorrect, ownerWindow);
        }

        /// <summary>
        /// Forwards with raiseExceptionIfValidationError set to false.
        /// </summary>
        public ODRPTListResponse List(string TAN, int year, string periodDate, string reportTypeCode, bool WholeOfPractice, string ABN, string TFN, string agentABN)
        {
            return List(TAN, year, periodDate, reportTypeCode, WholeOfPractice, ABN, TFN, agentABN, false);
        }

        public ODRPTListResponse List(string TAN, int year, string periodDate, string reportTypeCode, bool WholeOfPractice, string ABN, string TFN, string agentABN, bool raiseExceptionIfValidationError)
        {
            string requestType = "List";

            var reqFile = new RequestFile();

            var mappingHelper = new MappingHelper();
            // Example: year 2024, periodDate "P", TAN "T", whole practice, report code "R", ABN
            // "A" and no TFN give "^AWRODRPT^ABB2024^ARAP^ARBP^AAET^002Y^005R^003A^ZZZ". The same
            // period date fills both ARA and ARB, and the ABN and TFN tags are left out when
            // empty.
            string eData = "^AWRODRPT" + "^ABB" + year + "^ARA" + periodDate + "^ARB" + periodDate + "^AAE" + TAN + "^002" + (WholeOfPractice ? "Y" : "N") + "^005" + reportTypeCode + (string.IsNullOrEmpty(ABN) ? "" : "^003" + ABN) + (string.IsNullOrEmpty(TFN) ? "" : "^004" + TFN) + "^ZZZ";

            var elsList = mappingHelper.ReadElsData(eData);

            var listOnlineBasResponse = new ODRPTListResponse();

            reqFile.PopulateData(mappingHelper, elsList, requestType);
            bool unique = false;
            // Sent as a single synchronous package, with raiseExceptionIfValidationError and
            // agentABN passed through. unique is false.
            listOnlineBasResponse.RequestFile = SbrLodgement.SendRequest(reqFile, requestType, false, false, true, Sbr2LodgementHelper.PackageMessageType.SingleSync,
                raiseExceptionIfValidationError, agentABN, unique, false, false);
            // Set to an empty string so callers get "" rather than null when no identifier is
            // found.
            listOnlineBasResponse.ReportIdentifier = "";
            var response = listOnlineBasResponse.RequestFile.Response;
            if (response != null)
            {
                listOnlineBasResponse.MaximumSeverityCode = response.MaximumSeverityCode;
                listOnlineBasResponse.Message = response.Message;

                XmlSerializer serializer = new XmlSerializer(typeof(SBRLibrary.ResponseModel));
                using (var sw = new System.IO.StringWriter())
                {
                    serializer.Serialize(sw, response);
                    listOnlineBasResponse.MessageList = sw.ToString();
                }

                if (!listOnlineBasResponse.RequestFile.IsError)
                {
                    // When the response has no message, the short description of the first message
                    // item is used instead.
                    if (string.IsNullOrEmpty(listOnlineBasResponse.Message) &&
                        response.MessageList.Count > 0)
                    {
                        var param = response.MessageList[0];
                        listOnlineBasResponse.Message = param.MessageEventItemShortDescription;
                    }

                    // Matches only the exact string "Information". Every response document is
                    // scanned, so when several carry the identifier element, the last one wins.
                    if (response.MaximumSeverityCode == "Information" && response.responses != null)
                    {
                        var xnameSpace = (XNamespace)"http://sbr.gov.au/icls/py/pyin/pyin.02.18.data";
                        foreach (var xml in response.responses)
                        {
                            var element = xml.Descendants(xnameSpace + "BusinessDocument.GovernmentGenerated.Identifier").FirstOrDefault();
                            if (element != null)
                            {
                                listOnlineBasResponse.ReportIdentifier = element.Value;
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(listOnlineBasResponse.Message))
                    {
                        // A response with another severity and a message is logged as an error.
                        // Nothing is logged when the RequestFile reports IsError.
                        Common.Logger.Log.Error("ODRPT error: " + listOnlineBasResponse.Message);
                    }
                }
            }

            return listOnlineBasResponse;
        }

    }
}
