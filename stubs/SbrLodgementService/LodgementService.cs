// Stand-in for the SBR lodgement service (a server that can't be had): answers on loopback the
// requests that SBRLodgement posts, from their content.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;

namespace SbrLodgementService
{
    /// <summary>
    /// The request is &lt;Request RequestType FormType Year AgentABN MessageType&gt; with the ELS
    /// data (&lt;ELS&gt;) and a &lt;Document FormType&gt; per instance, main form first. The answer is
    /// &lt;Response ReceiptID ReceiptDateTime&gt; with a &lt;Message SeverityCode ShortDescription
    /// DetailedDescription&gt; per finding and a &lt;Document SequenceNumber DisplayName
    /// GovernmentGeneratedIdentifier CreationDateTime&gt; per returned document. The real service
    /// runs each form's rules; the stand-in checks only what it can see: a Lodge needs an agent
    /// ABN and a main form whose context names the reporting party, and is refused when the same
    /// form, year and party was lodged before; it is kept, with a new receipt number, for List.
    /// A List (ODRPT) returns the agent's lodged reports that match the ELS criteria: the ABN
    /// ("003") or TFN ("004") of the party (all of the agent's with whole of practice "002" = Y),
    /// the report type ("005", the form), the year ("ABB") and a date in the period ("ARA"); each
    /// as an instance holding its receipt number as BusinessDocument.GovernmentGenerated.Identifier.
    /// </summary>
    public class LodgementService : IDisposable
    {
        static readonly XNamespace Xbrli = "http://www.xbrl.org/2003/instance";
        static readonly XNamespace Pyin = "http://sbr.gov.au/icls/py/pyin/pyin.02.18.data";

        private readonly HttpListener listener = new HttpListener();
        private readonly List<XElement> lodged = new List<XElement>();
        private int receipts;

        /// <summary>
        /// Listens on 127.0.0.1 at the port (a free one when 0).
        /// </summary>
        public LodgementService(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            BaseUri = new Uri("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add(BaseUri.ToString());
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public Uri BaseUri { get; }

        public static void Main(string[] args)
        {
            using (var service = new LodgementService(args.Length > 0 ? int.Parse(args[0]) : 0))
            {
                Console.WriteLine("SBR lodgement stand-in at " + service.BaseUri);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                XElement answer;
                try
                {
                    answer = Answer(XElement.Load(context.Request.InputStream));
                }
                catch (Exception ex)
                {
                    answer = Response(new[] { Message("Error", "The request is not a readable request message.", ex.Message) }, new XElement[0]);
                }

                context.Response.ContentType = "application/xml; charset=utf-8";
                using (Stream body = context.Response.OutputStream)
                {
                    answer.Save(body);
                }
            }
        }

        public XElement Answer(XElement request)
        {
            var messages = new List<XElement>();
            var documents = new List<XElement>();
            string agent = (string)request.Attribute("AgentABN");
            Dictionary<string, string> els = ((string)request.Element("ELS") ?? string.Empty).Split('^').Where(f => f.Length >= 3)
                .GroupBy(f => f.Substring(0, 3)).ToDictionary(g => g.Key, g => g.First().Substring(3).Trim());
            string requestType = (string)request.Attribute("RequestType");
            lock (lodged)
            {
                string receipt = (++receipts).ToString("D8", CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(agent))
                {
                    messages.Add(Message("Error", "The request names no agent ABN.", null));
                }
                else if (requestType == "List")
                {
                    documents.AddRange(List(agent, els));
                    messages.Add(Message("Information", documents.Count + " report(s) found.", null));
                }
                else
                {
                    messages.Add(Lodge(request, requestType, agent, receipt));
                }

                return Response(messages, documents, receipt);
            }
        }

        private XElement Lodge(XElement request, string requestType, string agent, string receipt)
        {
            XElement main = request.Elements("Document").FirstOrDefault();
            XElement context = main?.Elements().FirstOrDefault()?.Element(Xbrli + "context");
            string party = context?.Descendants(Xbrli + "identifier").FirstOrDefault()?.Value.Trim();
            string form = (string)main?.Attribute("FormType") + " " + (string)request.Attribute("Year");
            if (main == null)
            {
                return Message("Error", "The request holds no business document for form " + (string)request.Attribute("FormType") + ".", null);
            }

            if (string.IsNullOrEmpty(party))
            {
                return Message("Error", "The " + form + " document names no reporting party in its first context.", null);
            }

            XElement before = lodged.FirstOrDefault(l => (string)l.Attribute("Form") == form && (string)l.Attribute("Party") == party);
            if (before != null)
            {
                return Message("Error", form + " of " + party + " was lodged before, receipt " + (string)before.Attribute("Receipt") + ".", null);
            }

            if (requestType == "Lodge")
            {
                lodged.Add(new XElement("Lodged", new XAttribute("Form", form), new XAttribute("Party", party), new XAttribute("Agent", agent), new XAttribute("Receipt", receipt),
                    new XAttribute("Lodged", DateTime.UtcNow.ToString("s", CultureInfo.InvariantCulture)), context));
            }

            return Message("Information", requestType + " of " + form + " for " + party + " received with " + (request.Elements("Document").Count() - 1) + " schedule(s), receipt " + receipt + ".", null);
        }

        private IEnumerable<XElement> List(string agent, Dictionary<string, string> els)
        {
            Func<string, string> field = tag => els.ContainsKey(tag) ? els[tag] : string.Empty;
            int sequence = 0;
            foreach (XElement report in lodged.Where(l => (string)l.Attribute("Agent") == agent))
            {
                XElement context = report.Element(Xbrli + "context");
                string[] form = ((string)report.Attribute("Form")).Split(' ');
                string start = (string)context.Descendants(Xbrli + "startDate").FirstOrDefault();
                string end = (string)context.Descendants(Xbrli + "endDate").FirstOrDefault();
                string party = (string)report.Attribute("Party");
                if ((field("002") == "Y" || party == field("003") || party == field("004"))
                    && (field("005") == string.Empty || field("005") == form[0])
                    && (field("ABB") == string.Empty || field("ABB") == form[1])
                    && (field("ARA") == string.Empty || (string.CompareOrdinal(start, field("ARA")) <= 0 && string.CompareOrdinal(field("ARA"), end) <= 0)))
                {
                    yield return new XElement("Document", new XAttribute("SequenceNumber", ++sequence), new XAttribute("DisplayName", (string)report.Attribute("Form") + " " + party),
                        new XAttribute("GovernmentGeneratedIdentifier", (string)report.Attribute("Receipt")), new XAttribute("CreationDateTime", (string)report.Attribute("Lodged")),
                        new XElement(Xbrli + "xbrl", new XAttribute(XNamespace.Xmlns + "xbrli", Xbrli), new XAttribute(XNamespace.Xmlns + "pyin", Pyin),
                            new XElement(Xbrli + "context", new XAttribute("id", "RP"),
                                new XElement(Xbrli + "entity", context.Element(Xbrli + "entity").Element(Xbrli + "identifier")), context.Element(Xbrli + "period")),
                            new XElement(Pyin + "BusinessDocument.GovernmentGenerated.Identifier", new XAttribute("contextRef", "RP"), (string)report.Attribute("Receipt"))));
                }
            }
        }

        private static XElement Message(string severity, string shortDescription, string detailedDescription)
        {
            return new XElement("Message", new XAttribute("SeverityCode", severity), new XAttribute("ShortDescription", shortDescription),
                detailedDescription == null ? null : new XAttribute("DetailedDescription", detailedDescription));
        }

        private static XElement Response(IEnumerable<XElement> messages, IEnumerable<XElement> documents, string receipt = "")
        {
            return new XElement("Response", new XAttribute("ReceiptID", receipt), new XAttribute("ReceiptDateTime", DateTime.UtcNow.ToString("s", CultureInfo.InvariantCulture) + "Z"), messages, documents);
        }
    }
}
