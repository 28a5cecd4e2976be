using Au.Gov.Sbr.Xbrl.Document;
using SBRLibrary;
using SBRLodge_Service;
using SBRMapping;
using Sbr2LodgementHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SBRClient
{
    public static class Program
    {
        const string Usage = "Usage: SBRClient.exe <year> <FORM>[:<SUBFORM>]=<instance.xml> [<FORM>=<instance.xml> ...]\r\n" +
                             "The first instance is the main form, the others are its schedules.\r\n" +
                             "   or: SBRClient.exe <year> <data.els>   (maps the ELS data, validates it and lodges it; ODRPT data is sent as a List)";

        /// <summary>
        /// Validates the lodgement that the arguments name, or lodges the ELS data file, and shows
        /// the response. An argument mistake is told on the error output, and the exit code is then 1.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // The log files of App.config lie under <DataDir>/_SBR/Logs.
            log4net.GlobalContext.Properties["Sbr2BaseDirectory"] = Common.CommonUtils.Sbr2BaseDirectory();
            log4net.Config.XmlConfigurator.Configure();

            RequestFile reqFile;
            int year;
            try
            {
                reqFile = args.Length == 2 && int.TryParse(args[0], out year) && !args[1].Contains("=") && File.Exists(args[1])
                    ? LodgeElsData(year, args[1])
                    : ValidateLodgement(args);
            }
            catch (ArgumentException ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine(Usage);
                return 1;
            }

            Application.EnableVisualStyles();
            Application.Run(new ResponseForm { reqFile = reqFile });
            return 0;
        }

        /// <summary>
        /// Reads each instance that the arguments name, runs the forms' validation over them as one
        /// lodgement and gives the request with its response: the findings as messages, and the
        /// highest severity among them. Throws ArgumentException for an argument mistake.
        /// </summary>
        public static RequestFile ValidateLodgement(string[] args)
        {
            int year;
            if (args.Length < 2 || !int.TryParse(args[0], out year))
            {
                throw new ArgumentException("Give the year and at least one form instance.");
            }

            var sbrDocs = new List<ExtendedSBRDocument>();
            foreach (string arg in args.Skip(1))
            {
                int equals = arg.IndexOf('=');
                string[] form = equals > 0 ? arg.Substring(0, equals).Split(':') : null;
                if (form == null || form.Length > 2 || form.Any(string.IsNullOrEmpty))
                {
                    throw new ArgumentException("\"" + arg + "\" is not <FORM>[:<SUBFORM>]=<instance.xml> nor an ELS data file.");
                }

                Type consumer = CSharpValidation.GetConsumerType(form[0], form.Length > 1 ? form[1] : string.Empty, year, Constants.REQUEST_TYPE_LODGE, sbrDocs.Count > 0 ? sbrDocs[0].InstanceMapping.FormType : form[0]);
                if (consumer == null || consumer.GetMember("Consume").Length == 0)
                {
                    throw new ArgumentException("The program has no library that reads form " + form[0] + " of " + year + ".");
                }

                string file = arg.Substring(equals + 1);
                if (!File.Exists(file))
                {
                    throw new ArgumentException("There is no file " + file + ".");
                }

                XElement instance;
                SBRDocument sbrDocument;
                try
                {
                    instance = XElement.Load(file);
                    // A plain XML form (not an XBRL instance) is read by its consumer from the payload.
                    sbrDocument = instance.Name == XName.Get("xbrl", "http://www.xbrl.org/2003/instance") ? SBRDocument.Load(instance) : null;
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Cannot read " + file + ": " + ex.Message);
                }

                sbrDocs.Add(new ExtendedSBRDocument
                {
                    SbrDocument = sbrDocument,
                    InstanceMapping = new FormObject { FormType = form[0], SubFormType = form.Length > 1 ? form[1] : string.Empty },
                    payload = instance
                });
            }

            var reqFile = new RequestFile
            {
                FileName = Path.GetFileName(args[1].Substring(args[1].IndexOf('=') + 1)),
                FormType = sbrDocs[0].InstanceMapping.FormType,
                Year = year
            };

            var errors = new List<ValidationError>();
            try
            {
                CSharpValidation.Validate(sbrDocs, year, errors, Constants.REQUEST_TYPE_LODGE);
            }
            catch (Exception ex)
            {
                // The response window shows what stopped the validation.
                reqFile.IsError = true;
                reqFile.Response = new ResponseModel { ExceptionMessage = ex.ToString() };
                return reqFile;
            }

            reqFile.Response = SBRLodgement.ResponseFromValidation(errors);
            return reqFile;
        }

        /// <summary>
        /// Lodges the ELS data of a file as the year's return: the lodgement maps it to the form's
        /// instances, validates them and sends them to the lodgement service (settings BaseServiceUri,
        /// ACN and AUSKey), and the request comes back with the response.
        /// </summary>
        public static RequestFile LodgeElsData(int year, string file)
        {
            var mappingHelper = new MappingHelper();
            var reqFile = new RequestFile { FileName = Path.GetFileName(file) };
            List<string> elsList = mappingHelper.ReadElsData(File.ReadAllText(file));
            // The ELS data of a List request (form ODRPT, as ODRPTHelper.List builds it) is sent as a List.
            string requestType = mappingHelper.MappingHelperService.GetValueFromElsList(elsList, "AWR") == "ODRPT" ? Constants.REQUEST_TYPE_LIST : Constants.REQUEST_TYPE_LODGE;
            reqFile.PopulateData(mappingHelper, elsList, requestType);
            if (reqFile.Year != null && reqFile.Year != year)
            {
                throw new ArgumentException("The ELS data " + file + " is of " + reqFile.Year + ", not " + year + ".");
            }

            reqFile.Year = year;
            return new SBRLodgement(string.Empty, string.Empty, false, null).SendRequest(reqFile, requestType, false, false, false, PackageMessageType.SingleSync,
                false, string.Empty, false, false, false);
        }
    }
}
