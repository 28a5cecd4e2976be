/*
 * Lodges and lists returns against a local lodgement service that is started fresh for each test.
 * Each job runs in a new app domain, with the registry pointed into the test's temporary folder.
 * Settings are handed in, and results handed back, through app domain data. The constructor writes
 * a keystore with one expired and one current credential. Jobs go through the program's entry
 * points, or through the lodgement and list helpers, and each answer is flattened into plain
 * values so it can cross back to the test domain.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Common;
using Microsoft.Win32;
using SBRClient;
using SBRLibrary;
using SBRLodge_Service;
using SBRMapping;
using SbrLodgementService;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// The lodgement against the SBR lodgement stand-in on loopback. The settings it reads (service
    /// address, agent's ABN, AUSkey keystore) come from a registry of the test's own, so each job runs
    /// in a domain of its own (Mono keeps HKLM in the folder MONO_REGISTRY_PATH names, once per app
    /// domain). The test keystore holds the agent's ABN, and another ABN whose credential has expired.
    /// </summary>
    public class LodgementTests : IDisposable
    {
        const string Agent = "51824753556";
        const string ExpiredAgent = "12345678901";
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a folder of its own, and
        /// Dispose removes it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "PribezaLodgementTests", Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Its BaseUri is handed to every domain as the service address. Receipts start at 00000001
        /// because the service is new for each test.
        /// </summary>
        readonly LodgementService service = new LodgementService();

        public LodgementTests()
        {
            Directory.CreateDirectory(dir);
            // One credential expired a day ago and the other runs for a year. The dates are
            // written with the current culture's DateTime.ToString format.
            new XElement("store", new XElement("credentials",
                new XElement("credential", new XElement("abn", ExpiredAgent), new XElement("notAfter", DateTime.Now.AddDays(-1).ToString())),
                new XElement("credential", new XElement("abn", Agent), new XElement("notAfter", DateTime.Now.AddYears(1).ToString())))).Save(Path.Combine(dir, "keystore.xml"));
        }

        public void Dispose()
        {
            service.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Runs the job in a domain of its own with the settings in the registry; a host's config
        /// names hostService (by default the stand-in).
        /// </summary>
        object[] InOwnDomain(CrossAppDomainDelegate job, string hostService = null)
        {
            // The variable must be set before CreateDomain so the new domain keeps its registry
            // under dir; the old value is restored in finally.
            string before = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            // Copying the current setup lets the new domain resolve the same assemblies as the
            // test domain.
            AppDomain domain = AppDomain.CreateDomain("LodgementTests", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // Data set here is read inside the new domain through GetData. Settings runs
                // before the job so the registry values exist when the job reads them.
                domain.SetData("dir", dir);
                domain.SetData("service", service.BaseUri.ToString());
                domain.SetData("host", hostService ?? service.BaseUri.ToString());
                domain.DoCallBack(Settings);
                domain.DoCallBack(job);
                // The job must call Result, or the cast returns null. Its values must be able to
                // cross domains.
                return (object[])domain.GetData("result");
            }
            finally
            {
                // Unloading in finally drops the domain and its registry view even when the job
                // throws.
                AppDomain.Unload(domain);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", before);
            }
        }

        /// <summary>
        /// Dir reads the current domain's data, so it works only in code run through InOwnDomain.
        /// </summary>
        static string Dir => (string)AppDomain.CurrentDomain.GetData("dir");

        static void Result(params object[] values) => AppDomain.CurrentDomain.SetData("result", values);

        static void Settings()
        {
            // The ACN value is the current agent's ABN, and AUSKey points at the keystore written
            // by the constructor.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Software Assistant\Assistant"))
            {
                key.SetValue("BaseServiceUri", AppDomain.CurrentDomain.GetData("service"));
                key.SetValue("ACN", Agent);
                key.SetValue("AUSKey", Path.Combine(Dir, "keystore.xml"));
            }
        }

        static string ElsFile(string els)
        {
            // A new name for each call keeps several lodgements in one job from overwriting each
            // other's file.
            string file = Path.Combine(Dir, "Smith." + Guid.NewGuid().ToString("N") + ".els");
            File.WriteAllText(file, els);
            return file;
        }

        /// <summary>
        /// The assembly of a COM host whose config names the service.
        /// </summary>
        static string Host()
        {
            // This is hostService when one is given, otherwise the live service. host.exe is an
            // empty file; only the host.exe.config beside it matters.
            string service = (string)AppDomain.CurrentDomain.GetData("host");
            string host = Path.Combine(Dir, "host.exe");
            File.WriteAllText(host, string.Empty);
            new XElement("configuration", new XElement("appSettings",
                new XElement("add", new XAttribute("key", "BaseServiceUri"), new XAttribute("value", service)))).Save(host + ".config");
            return host;
        }

        static object[] Answer(RequestFile reqFile)
        {
            // The answer flattens to IsError, the highest severity, whether a receipt date came
            // back and the exception message, followed by every message's short description. An
            // accepted lodge gives false, "Information", true, null and the receipt text.
            return new object[] { reqFile.IsError, reqFile.Response.MaximumSeverityCode, reqFile.Response.ReceiptDate != null, reqFile.Response.ExceptionMessage }
                .Concat(reqFile.Response.MessageList.Select(m => m.MessageEventItemShortDescription)).ToArray();
        }

        [Fact]
        public void AnElsFileGoesThroughTheStartToTheResponse()
        {
            object[] result = InOwnDomain(() =>
            {
                // The first two lodgements are identical, so the second is refused and cites the
                // first receipt. The third has a 53-week schedule and gets no receipt.
                RequestFile accepted = Program.LodgeElsData(2019, ElsFile(MappingTests.Ptr("111111111", "1200", "52")));
                RequestFile again = Program.LodgeElsData(2019, ElsFile(MappingTests.Ptr("111111111", "1200", "52")));
                RequestFile rejected = Program.LodgeElsData(2019, ElsFile(MappingTests.Ptr("222222222", "1200", "53")));
                Result(accepted.FormType, Answer(accepted), Answer(again), Answer(rejected));
            });

            Assert.Equal("PTR", result[0]);
            Assert.Equal(new object[] { false, "Information", true, null, "Lodge of PTR 2019 for 111111111 received with 1 schedule(s), receipt 00000001." }, result[1]);
            // The service refuses the same return a second time.
            Assert.Equal(new object[] { false, "Error", true, null, "PTR 2019 of 111111111 was lodged before, receipt 00000001." }, result[2]);
            // A rule broken is found before anything is sent.
            Assert.Equal(new object[] { false, "Error", false, null, "CMN.PRIBEZA.RS.000137 Number of weeks property rented must not exceed 52" }, result[3]);
        }

        [Fact]
        public void OnlyAnAgentWhoseCredentialHoldsItsAbnCanSend()
        {
            object[] result = InOwnDomain(() =>
            {
                var mappingHelper = new MappingHelper();
                var reqFile = new RequestFile();
                reqFile.PopulateData(mappingHelper, mappingHelper.ReadElsData(MappingTests.Ptr("333333333", "1200")), "Lodge");
                // The registry names Agent, but the ABN passed here is ExpiredAgent. The expected
                // answer is an error with no severity, no receipt and ABN_MISMATCH, and no other
                // message.
                new SBRLodgement("", "", false, null).SendRequest(reqFile, "Lodge", false, false, false, Sbr2LodgementHelper.PackageMessageType.SingleSync, false, ExpiredAgent, false, false, false);
                Result(Answer(reqFile));
            });

            Assert.Equal(new object[] { true, null, false, ErrorMessages.ABN_MISMATCH }, result);
        }

        [Fact]
        public void AServiceThatDoesNotAnswerIsAConnectionError()
        {
            string closed;
            // The service is disposed at once, so its address has no listener. It is passed only
            // as hostService, which means only the host's config points there, while the registry
            // keeps the live service.
            using (var gone = new LodgementService())
            {
                closed = gone.BaseUri.ToString();
            }

            object[] result = InOwnDomain(() =>
            {
                ODRPTListResponse list = new ODRPTHelper("", Host(), false, null).List("", 2019, "", "PTR", true, "", "", Agent);
                Result(list.RequestFile.IsError, list.RequestFile.Response.ExceptionMessage);
            }, closed);

            Assert.Equal(true, result[0]);
            // Only the start is compared, so any detail that follows the connection error message
            // is allowed.
            Assert.StartsWith(ErrorMessages.INTERNET_CONNECTION_ERROR, (string)result[1]);
        }

        [Fact]
        public void AListElsFileThroughTheStartGivesTheLodgedReports()
        {
            object[] result = InOwnDomain(() =>
            {
                // The PTR return is lodged first so that the list request, which names PTR and the
                // same client 555555555, finds one report. The report's identifier is appended
                // after the answer.
                Program.LodgeElsData(2019, ElsFile(MappingTests.Ptr("555555555", "900")));
                RequestFile list = Program.LodgeElsData(2019, ElsFile("^AWRODRPT^ABB2019^ARA2019-06-30^ARB2019-06-30^AAE12345678^002N^005PTR^004555555555^ZZZ"));
                Result(Answer(list).Concat(list.Response.Documents.Select(d => d.GovernmentGeneratedIdentifier)).ToArray());
            });

            Assert.Equal(new object[] { false, "Information", true, null, "1 report(s) found.", "00000001" }, result);
        }

        /// <summary>
        /// The host's part of "List online reports" (a COM client): it makes the helper with its own
        /// assembly (whose config names the service), lists the reports lodged for a client and saves
        /// the first as ELS, as the response window's Save as ELS does.
        /// </summary>
        [Fact]
        public void AComHostListsTheReportsLodgedForAClientAndSavesOneAsEls()
        {
            object[] result = InOwnDomain(() =>
            {
                Program.LodgeElsData(2019, ElsFile(MappingTests.Ptr("444444444", "900")));
                // The parameterless constructor followed by Init is how a COM client builds the
                // helper.
                IODRPTHelper helper = new ODRPTHelper();
                helper.Init("", Host(), false, null);
                // The 2019 list finds the report lodged above. The 2018 list finds none, and its
                // ReportIdentifier is an empty string.
                ODRPTListResponse list = helper.List("12345678", 2019, "2019-06-30", "PTR", false, "", "444444444", Agent);
                ODRPTListResponse none = helper.List("12345678", 2018, "2018-06-30", "PTR", false, "", "444444444", Agent);
                var mapping = new MappingHelper();
                // Single throws unless the 2019 list returned exactly one document.
                XElement document = list.RequestFile.Response.Documents.Single().Document;
                // MessageList is compared as text containing the message's XML element. The
                // document is turned into ELS twice, once with the OB template and once with the
                // XX template.
                Result(list.RequestFile.IsError, list.MaximumSeverityCode, list.Message, list.ReportIdentifier, list.MessageList, none.Message, none.ReportIdentifier,
                    mapping.GenerateElsFile(document, mapping.MappingHelperService.GetMappingTemplateFromResourceFile("OB", ""), "OB"),
                    mapping.GenerateElsFile(document, mapping.MappingHelperService.GetMappingTemplateFromResourceFile("XX", ""), "XX"));
            });

            Assert.Equal(new object[] { false, "Information", "1 report(s) found.", "00000001" }, result.Take(4));
            Assert.Contains("<MessageEventItemShortDescription>1 report(s) found.</MessageEventItemShortDescription>", (string)result[4]);
            Assert.Equal(new object[] { "0 report(s) found.", "" }, result.Skip(5).Take(2));
            // The OB output carries the period and the receipt 00000001, while the XX template
            // gives an empty string.
            Assert.Equal("^AWROB^ARA2018-07-01^ARB2019-06-30^00100000001^ZZZ", result[7]);
            Assert.Equal("", result[8]);
        }
    }
}
