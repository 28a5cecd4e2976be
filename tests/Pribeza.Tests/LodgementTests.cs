using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Common;
using SBRClient;
using SBRLibrary;
using SBRLodge_Service;
using SBRMapping;
using SbrLodgementService;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// The lodgement against the SBR lodgement stand-in on loopback, with a test keystore that holds
    /// the agent's ABN (and another ABN whose credential has expired). Common.dll.config takes the
    /// service address, the agent's ABN and the keystore from the environment.
    /// </summary>
    public class LodgementTests
    {
        const string Agent = "51824753556";
        const string ExpiredAgent = "12345678901";
        static readonly LodgementService Service = new LodgementService();

        static LodgementTests()
        {
            string keystore = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".keystore.xml");
            new XElement("store", new XElement("credentials",
                new XElement("credential", new XElement("abn", ExpiredAgent), new XElement("notAfter", DateTime.Now.AddDays(-1).ToString())),
                new XElement("credential", new XElement("abn", Agent), new XElement("notAfter", DateTime.Now.AddYears(1).ToString())))).Save(keystore);
            Environment.SetEnvironmentVariable("SBR_AUSKEY", keystore);
            Environment.SetEnvironmentVariable("SBR_AGENT_ABN", Agent);
            Environment.SetEnvironmentVariable("SBR_SERVICE_URI", Service.BaseUri.ToString());
        }

        static string ElsFile(string els)
        {
            string file = Path.Combine(Path.GetTempPath(), "Smith." + Guid.NewGuid() + ".els");
            File.WriteAllText(file, els);
            return file;
        }

        /// <summary>
        /// The assembly of a COM host whose config holds the service address.
        /// </summary>
        static string Host(Uri service)
        {
            string host = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".exe");
            File.WriteAllText(host, string.Empty);
            new XElement("configuration", new XElement("appSettings",
                new XElement("add", new XAttribute("key", "BaseServiceUri"), new XAttribute("value", service.ToString())))).Save(host + ".config");
            return host;
        }

        [Fact]
        public void AnElsFileGoesThroughTheStartToTheResponse()
        {
            RequestFile accepted = Program.LodgeElsData(2019, ElsFile(MappingTests.Ptr("111111111", "1200", "52")));
            RequestFile again = Program.LodgeElsData(2019, ElsFile(MappingTests.Ptr("111111111", "1200", "52")));
            RequestFile rejected = Program.LodgeElsData(2019, ElsFile(MappingTests.Ptr("222222222", "1200", "53")));

            Assert.Equal("PTR", accepted.FormType);
            Assert.False(accepted.IsError);
            Assert.Equal("Information", accepted.Response.MaximumSeverityCode);
            Assert.StartsWith("Lodge of PTR 2019 for 111111111 received with 1 schedule(s), receipt ", Assert.Single(accepted.Response.MessageList).MessageEventItemShortDescription);
            Assert.NotEmpty(accepted.Response.ReceiptDate);
            // The service refuses the same return a second time.
            Assert.Equal("Error", again.Response.MaximumSeverityCode);
            Assert.Contains("was lodged before", Assert.Single(again.Response.MessageList).MessageEventItemShortDescription);
            // A rule broken is found before anything is sent.
            Assert.Equal("Error", rejected.Response.MaximumSeverityCode);
            Assert.StartsWith("CMN.PRIBEZA.RS.000137 ", Assert.Single(rejected.Response.MessageList).MessageEventItemShortDescription);
            Assert.Null(rejected.Response.ReceiptDate);
        }

        [Fact]
        public void OnlyAnAgentWhoseCredentialHoldsItsAbnCanSend()
        {
            var mappingHelper = new MappingHelper();
            var reqFile = new RequestFile();
            reqFile.PopulateData(mappingHelper, mappingHelper.ReadElsData(MappingTests.Ptr("333333333", "1200")), "Lodge");

            new SBRLodgement("", "", false, null).SendRequest(reqFile, "Lodge", false, false, false, Sbr2LodgementHelper.PackageMessageType.SingleSync, false, ExpiredAgent, false, false, false);

            Assert.True(reqFile.IsError);
            Assert.Equal(ErrorMessages.ABN_MISMATCH, reqFile.Response.ExceptionMessage);
        }

        [Fact]
        public void AServiceThatDoesNotAnswerIsAConnectionError()
        {
            Uri closed;
            using (var gone = new LodgementService())
            {
                closed = gone.BaseUri;
            }

            ODRPTListResponse list = new ODRPTHelper("", Host(closed), false, null).List("", 2019, "", "PTR", true, "", "", Agent);

            Assert.True(list.RequestFile.IsError);
            Assert.StartsWith(ErrorMessages.INTERNET_CONNECTION_ERROR, list.RequestFile.Response.ExceptionMessage);
        }

        /// <summary>
        /// The host's part of "List online reports" (a COM client): it makes the helper with its own
        /// assembly (whose config names the service), lists the reports of a client and saves the
        /// first as ELS, as the response window's Save as ELS does.
        /// </summary>
        [Fact]
        public void AComHostListsTheReportsLodgedForAClientAndSavesOneAsEls()
        {
            RequestFile lodged = Program.LodgeElsData(2019, ElsFile(MappingTests.Ptr("444444444", "900")));
            string receipt = lodged.Response.MessageList[0].MessageEventItemShortDescription.Split(' ').Last().TrimEnd('.');
            IODRPTHelper helper = new ODRPTHelper();
            helper.Init("", Host(Service.BaseUri), false, null);

            ODRPTListResponse list = helper.List("12345678", 2019, "2019-06-30", "PTR", false, "", "444444444", Agent);
            ODRPTListResponse none = helper.List("12345678", 2018, "2018-06-30", "PTR", false, "", "444444444", Agent);

            Assert.False(list.RequestFile.IsError);
            Assert.Equal("Information", list.MaximumSeverityCode);
            Assert.Equal("1 report(s) found.", list.Message);
            Assert.Equal(receipt, list.ReportIdentifier);
            Assert.Contains("<MessageEventItemShortDescription>1 report(s) found.</MessageEventItemShortDescription>", list.MessageList);
            Assert.Equal("", none.ReportIdentifier);
            Assert.Equal("0 report(s) found.", none.Message);

            DocumentItem document = Assert.Single(list.RequestFile.Response.Documents);
            var mapping = new MappingHelper();
            Assert.Equal("^AWROB^ARA2018-07-01^ARB2019-06-30^001" + receipt + "^ZZZ",
                mapping.GenerateElsFile(document.Document, mapping.MappingHelperService.GetMappingTemplateFromResourceFile("OB", ""), "OB"));
            Assert.Equal("", mapping.GenerateElsFile(document.Document, mapping.MappingHelperService.GetMappingTemplateFromResourceFile("XX", ""), "XX"));
        }
    }
}
