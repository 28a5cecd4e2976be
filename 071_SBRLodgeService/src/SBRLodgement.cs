using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using Common;
using SBRClient;
using SBRLibrary;

namespace SBRLodge_Service
{
    /// <summary>
    /// The client that sends a request to the SBR lodgement service: it maps the request's ELS data
    /// to its instances, validates them, checks that the agent's credential holds the agent's ABN,
    /// posts the request to the service (the BaseServiceUri setting) and reads the answer into the
    /// request's Response.
    /// </summary>
    public class SBRLodgement
    {
        private readonly string AssistantHandle;
        private readonly string AssemblyPath;

        public SBRLodgement(string assistantHandle, string assemblyPath, bool askForAuskeyPasswordIfNotCorrect, IWin32Window ownerWindow)
        {
            AssistantHandle = assistantHandle;
            AssemblyPath = assemblyPath;
        }

        /// <summary>
        /// Sends the request and returns it with its response. Findings of severity Error stop the
        /// request before it is sent: the response then holds them (or, when the caller asks, they
        /// are thrown). A request that fails (credential, network, service) is IsError with the
        /// reason in ExceptionMessage. The meaning of the five flags is the lodgement's; the one
        /// caller (ODRPTHelper.List) passes false, false, true and false, false.
        /// </summary>
        public RequestFile SendRequest(RequestFile reqFile, string requestType, bool flag1, bool flag2, bool flag3, Sbr2LodgementHelper.PackageMessageType packageMessageType,
            bool raiseExceptionIfValidationError, string agentABN, bool unique, bool flag4, bool flag5)
        {
            var serviceUtils = new LodgeServiceUtils(AssistantHandle, AssemblyPath);
            if (string.IsNullOrEmpty(agentABN))
            {
                agentABN = serviceUtils.GetABN();
            }

            string eData = "^" + string.Join("^", reqFile.ELSDataList);
            List<RequestFileHelper> instances;
            var errors = new List<ValidationError>();
            try
            {
                var sbrDocs = new List<ExtendedSBRDocument>();
                // The instances are built through the SBR API, whose taxonomy is under MainDir.
                string taxonomyDir = Path.Combine(serviceUtils.GetValueFromAppSettingsOrReg("MainDir", false, ""), "SBR2", "Taxonomy");
                var mapping = new Mapping(taxonomyDir);
                instances = mapping.CreateMappingFile(eData, reqFile, ref requestType, false, false, taxonomyDir, false, sbrDocs, agentABN);
                errors.AddRange(mapping.sbrValidationErrors);
                CSharpValidation.Validate(sbrDocs, reqFile.Year, errors, requestType);
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Mapping the SBR request failed", ex);
                return Failed(reqFile, ErrorMessages.IT_IS_ERROR + "\r\n" + ex.Message);
            }

            if (errors.Any(e => e.SeverityCode == "Error"))
            {
                if (raiseExceptionIfValidationError)
                {
                    throw new InvalidOperationException(string.Join("\r\n", errors.Select(e => e.ErrorCode + " " + e.ShortDescription)));
                }

                reqFile.Response = ResponseFromValidation(errors);
                return reqFile;
            }

            try
            {
                if (!ABNValidator.CheckAusKeyABN(agentABN))
                {
                    return Failed(reqFile, ErrorMessages.ABN_MISMATCH);
                }

                var request = new XElement("Request", new XAttribute("RequestType", requestType), new XAttribute("FormType", reqFile.FormType ?? string.Empty),
                    new XAttribute("Year", reqFile.Year?.ToString() ?? string.Empty), new XAttribute("AgentABN", agentABN), new XAttribute("MessageType", packageMessageType),
                    new XElement("ELS", eData), instances.Select(i => new XElement("Document", new XAttribute("FormType", i.formType), i.xml.Root)));
                XElement answer = Post(new Uri(new Uri(serviceUtils.GetValueFromAppSettingsOrReg("BaseServiceUri", false, "")), "services/Single-sync"), request);
                reqFile.Response = ResponseFromValidation(errors);
                ReadAnswer(answer, reqFile.Response);
            }
            catch (WebException ex)
            {
                Logger.Log.Error("SBR request failed", ex);
                return Failed(reqFile, ErrorMessages.INTERNET_CONNECTION_ERROR + "\r\n" + ex.Message);
            }
            catch (Exception ex)
            {
                Logger.Log.Error("SBR request failed", ex);
                return Failed(reqFile, ErrorMessages.GENERAL_LODGEMENT_ERROR + "\r\n" + ex.Message);
            }

            return reqFile;
        }

        /// <summary>
        /// The response that findings give: each as a message, and the highest severity among them.
        /// </summary>
        public static ResponseModel ResponseFromValidation(List<ValidationError> errors)
        {
            return new ResponseModel
            {
                MaximumSeverityCode = HighestSeverity(errors.Select(e => e.SeverityCode)),
                MessageList = errors.Select(e => new ResponseModel.MessageItem
                {
                    MessageEventItemSeverityCode = e.SeverityCode,
                    MessageEventItemShortDescription = e.ErrorCode + " " + e.ShortDescription,
                    MessageEventItemDetailedDescription = string.Join("\r\n", new[] { e.DetailedDescription }
                        .Concat((e.LocationPaths ?? new List<string>()).Where(l => !string.IsNullOrEmpty(l)).Select(l => "Location: " + l))
                        .Where(l => !string.IsNullOrEmpty(l)))
                }).ToList()
            };
        }

        /// <summary>
        /// The highest of Error, Warning and Information among the severities, or null.
        /// </summary>
        private static string HighestSeverity(IEnumerable<string> severities)
        {
            return new[] { "Error", "Warning", "Information" }.FirstOrDefault(s => severities.Contains(s));
        }

        private static RequestFile Failed(RequestFile reqFile, string message)
        {
            reqFile.IsError = true;
            reqFile.Response = new ResponseModel { ExceptionMessage = message };
            return reqFile;
        }

        private static XElement Post(Uri uri, XElement request)
        {
            var web = (HttpWebRequest)WebRequest.Create(uri);
            web.Method = "POST";
            web.ContentType = "application/xml; charset=utf-8";
            using (Stream body = web.GetRequestStream())
            {
                request.Save(body);
            }

            using (var response = (HttpWebResponse)web.GetResponse())
            using (Stream body = response.GetResponseStream())
            {
                return XElement.Load(body);
            }
        }

        /// <summary>
        /// Adds the service's answer to the response: its receipt, its messages (the highest
        /// severity counts) and the documents it returned.
        /// </summary>
        private static void ReadAnswer(XElement answer, ResponseModel response)
        {
            response.ReceiptDate = (string)answer.Attribute("ReceiptDateTime");
            response.MessageList.AddRange(answer.Elements("Message").Select(m => new ResponseModel.MessageItem
            {
                MessageEventItemSeverityCode = (string)m.Attribute("SeverityCode"),
                MessageEventItemShortDescription = (string)m.Attribute("ShortDescription"),
                MessageEventItemDetailedDescription = (string)m.Attribute("DetailedDescription")
            }));
            response.MaximumSeverityCode = HighestSeverity(response.MessageList.Select(m => m.MessageEventItemSeverityCode));
            response.Documents = answer.Elements("Document").Select(d => new DocumentItem
            {
                SequenceNumber = (string)d.Attribute("SequenceNumber"),
                DisplayName = (string)d.Attribute("DisplayName"),
                GovernmentGeneratedIdentifier = (string)d.Attribute("GovernmentGeneratedIdentifier"),
                CreationDateTime = (string)d.Attribute("CreationDateTime"),
                Document = d.Elements().FirstOrDefault()
            }).ToList();
            response.responses = response.Documents.Select(d => d.Document).Where(d => d != null).ToList();
        }
    }
}

namespace Sbr2LodgementHelper
{
    /// <summary>
    /// How a request is packaged for SBR2. SingleSync is the one the callers use.
    /// </summary>
    public enum PackageMessageType
    {
        SingleSync
    }
}
