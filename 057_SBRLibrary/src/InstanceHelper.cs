/*
 * Turns a form's flat data object (items, contexts, units and tuple rows, each carrying a target
 * name and an ELS tag) into an instance document by one of three routes: through the SBR document
 * library with taxonomy validation, as raw XBRL built directly with LINQ to XML, or as plain XML
 * laid out from each item's path. CreateInstanceReturningData picks the route, and CreateInstance
 * writes the result to disk. The library route relies on instance state: the parameterless
 * CreateInstanceBase must load InstanceDocument before the context and fact helpers run, and the
 * report name and property file fields decide which report it loads. Failures during a build are
 * logged and, when the caller passes an error list, become ValidationError entries instead of
 * being thrown. Registry values supply the default data and taxonomy folders unless an SDK folder
 * was given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

using Common;
using static Common.Logger;

using Microsoft.Win32;

using Au.Gov.Sbr.Xbrl;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Error;
using Au.Gov.Sbr.Xbrl.Metadata;
using Au.Gov.Sbr.Xbrl.Session;


namespace SBRLibrary
{
    /// <summary>
    /// An instance keeps the report selection and the loaded SBR document in fields that each build
    /// overwrites, so calls on one object share that state.
    /// </summary>
    public class InstanceHelper
	{
        /// <summary>
        /// Property file name passed to SBRSession.GetReportProperties; when it is empty at build
        /// time, InstanceReportProperties fills it, together with REPORT_NAME and INSTANCE_FILE,
        /// from the form and request type.
        /// </summary>
        public string REPORT_PROPERTY_FILE = "";
        private string REPORT_NAME = "";
        /// <summary>
        /// File name CreateInstance uses for the written instance; CreateInstanceReturningData sets
        /// it, and the library route may replace it through InstanceReportProperties before the
        /// file is written.
        /// </summary>
        private string INSTANCE_FILE = "";
        /// <summary>
        /// When set, GetTaxonomyPath returns this folder and the registry lookup for the taxonomy
        /// is skipped.
        /// </summary>
        private readonly string SdkDir = "";
        /// <summary>
        /// Applied to the document CreateInstanceReturningData returns, whichever route built it.
        /// </summary>
        private readonly XbrlModifier xbrlModifier = new XbrlModifier();

        /// <summary>
        /// Collects each SBRContext created by the library-route CreateContext overloads;
        /// CreateInstanceBase replaces it with a new list on every build.
        /// </summary>
        IList<SBRContext> IContextList;
        /// <summary>
        /// Library document that contexts, units and fact values are written into; loaded by the
        /// parameterless CreateInstanceBase and dereferenced by CreateContext and
        /// SetSBRElementValue, so it has to be loaded before they run.
        /// </summary>
        SBRDocument InstanceDocument;

        /// <summary>
        /// Scheme URIs put on a context's entity identifier; getScheme chooses among them from the
        /// identifier type or, when no type is given, from the identifier's length.
        /// </summary>
        private const string ABN_SCHEME = "http://www.pribeza.gov.au/abn";
        private const string TFN_SCHEME = "http://www.pribeza.gov.au/tfn";
        private const string SAN_SCHEME = "http://www.asic.gov.au/san";
        private const string ABR_SCHEME = "http://www.abr.gov.au/abn";
        private const string ID_SCHEME = "http://www.sbr.gov.au/id";
        private const string RAN_SCHEME = "http://www.pribeza.gov.au/ran";

        /// <summary>
        /// Prefix of the location path GetValidationErrorFromException records when an ELS tag is
        /// known, giving entries of the form ELSTag=&lt;tag&gt;.
        /// </summary>
        public const string ELSTagKey = "ELSTag";

        /// <summary>
        /// Fixes report, property file and instance file up front; with a non-empty property file
        /// the library route skips InstanceReportProperties.
        /// </summary>
        public InstanceHelper(string PropertyFile, string ReportName, string InstanceFile)
		{
            REPORT_PROPERTY_FILE = PropertyFile;
            REPORT_NAME = ReportName;
            INSTANCE_FILE = InstanceFile;
            CommonInit();
		}

        /// <summary>
        /// Supplies the SDK folder so the taxonomy lookup uses it instead of the registry; report
        /// name and instance file arrive later through CreateInstanceReturningData.
        /// </summary>
        public InstanceHelper(string PropertyFile, string sSdkDir)
        {
            REPORT_PROPERTY_FILE = PropertyFile;
            SdkDir = sSdkDir;
            CommonInit();
        }

        /// <summary>
        /// Leaves every name empty, so the library route derives them with InstanceReportProperties
        /// from the data object's form and request type.
        /// </summary>
        public InstanceHelper()
        {
            CommonInit();
        }

        /// <summary>
        /// Resolves the same way the library route does: the SDK folder if set, otherwise MainDir
        /// from the registry plus SBR2\Taxonomy, empty when that folder is missing, and an
        /// exception when no MainDir value exists.
        /// </summary>
        public string TaxonomyPath
        {
            get
            {
                return GetTaxonomyPath(string.Empty);
            }
        }
        #region Public methods
        private void CommonInit()
        {      
        }

        /// <summary>
        /// Builds the document through CreateInstanceReturningData and, when one comes back, writes
        /// it to InstancePath\INSTANCE_FILE, creating the folder if needed. Returns the written
        /// path, or an empty string when no document was produced, for example when library
        /// validation reported errors.
        /// </summary>
        public string CreateInstance(string ReportName, string InstanceFile,
                                    DataObject InstanceDataObject, FormObject instanceMapping, IList<ValidationError> sbrValidationErrors, bool forcePeriodStartAndEnd, string InstancePath = "", bool dontUseXWand = false)
        {
            var file = string.Empty;
            var xDocument = CreateInstanceReturningData(ReportName, InstanceFile, InstanceDataObject, instanceMapping, sbrValidationErrors, null, forcePeriodStartAndEnd, dontUseXWand);

            if (xDocument != null)
            {
                if (string.IsNullOrEmpty(InstancePath))
                {
                    // The default folder is the registry DataDir value with _SBR\instances
                    // appended directly, with no separator added: a DataDir of C:\Data gives
                    // C:\Data_SBR\instances, and an absent value gives the relative folder
                    // _SBR\instances.
                    InstancePath = GetRegistryKeyValue("DataDir") + "_SBR\\instances";
                }
                if (!Directory.Exists(InstancePath))
                {
                    Directory.CreateDirectory(InstancePath);
                }
                // INSTANCE_FILE is read after the build, so a name set by InstanceReportProperties
                // during the library route wins over the InstanceFile argument.
                file = InstancePath + "\\" + INSTANCE_FILE;
                // XDocument.ToString writes the indented XML without an XML declaration.
                System.IO.File.WriteAllText(file, xDocument.ToString());
            }

            return file;
        }

        /// <summary>
        /// Chooses the route: with dontUseXWand set, a data object with an XMLRootName becomes
        /// plain XML and one without becomes raw XBRL; otherwise the SBR library builds and
        /// validates it. Each route appends its result to sbrDocs when that list is given. Returns
        /// null when the library route yields no payload.
        /// </summary>
        public XDocument CreateInstanceReturningData(string ReportName, string InstanceFile,
                                    DataObject InstanceDataObject, FormObject instanceMapping, IList<ValidationError> sbrValidationErrors, IList<ExtendedSBRDocument> sbrDocs, bool forcePeriodStartAndEnd, bool dontUseXWand)
        {
            // These fields are read later by the parameterless CreateInstanceBase to load the
            // report and by CreateInstance to name the output file.
            REPORT_NAME = ReportName;
            INSTANCE_FILE = InstanceFile;
            XDocument instDoc = null;

            if (dontUseXWand)
            {
                var xmlRootName = InstanceDataObject.XMLRootName;
                if (!string.IsNullOrEmpty(xmlRootName))   // CreateXMLInstance
                {
                    instDoc = CreateXMLInstance(InstanceDataObject, instanceMapping, sbrValidationErrors, sbrDocs, forcePeriodStartAndEnd, xmlRootName);
                }
                else
                {
                    instDoc = CreateInstanceNewWay(InstanceDataObject, instanceMapping, sbrValidationErrors, sbrDocs, forcePeriodStartAndEnd);
                }                
            }
            else
            {
                XElement root;
                // Only the out payload is used here; root stays null when validation reported
                // errors or when an exception was turned into an error entry.
                CreateInstanceBase(InstanceDataObject, instanceMapping, sbrValidationErrors, sbrDocs, forcePeriodStartAndEnd, out root);
                if (root != null)
                {
                    instDoc = new XDocument(root);
                }
            }

            xbrlModifier.patchXbrl(instDoc);

            return instDoc;
        }

        /// <summary>
        /// Writes the string into a MemoryStream and rewinds it to position 0 so a reader starts at
        /// the beginning; the writer is flushed but not disposed, because disposing a StreamWriter
        /// also closes the stream it wraps.
        /// </summary>
        public Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Lays out plain XML from each item's TargetXPath. Four form families, matched by FormType
        /// containing INCDTLS, FBT, FTER or IEE, take a text-based path that rebuilds the tree line
        /// by line to group repeated sections; every other form places each item's value directly
        /// at its path.
        /// </summary>
        XDocument CreateXMLInstance(DataObject instanceDataObject, FormObject instanceMapping, IList<ValidationError> sbrValidationErrors, IList<ExtendedSBRDocument> sbrDocs, bool forcePeriodStartAndEnd, string xmlRootName)
        {
            XNamespace xNamespace;
            XElement root;
            bool isInterposedEntity = false;

            string formType = "";
            // The checks run in this order, so a form type containing more than one marker takes
            // the first match, INCDTLS before FBT, FTER and IEE.
            if (instanceMapping.FormType.Contains("INCDTLS") || instanceMapping.FormType.Contains("FBT") || instanceMapping.FormType.Contains("FTER") || instanceMapping.FormType.Contains("IEE"))
            {
                isInterposedEntity = true;
                if (instanceMapping.FormType.Contains("INCDTLS"))
                {
                    formType = "INCDTLS";
                }
                else if (instanceMapping.FormType.Contains("FBT"))
                {
                    formType = "FBT";
                }
                else if (instanceMapping.FormType.Contains("FTER"))
                {
                    formType = "FTER";
                }
                else if (instanceMapping.FormType.Contains("IEE"))
                {
                    formType = "IEE";
                }
            }

            // Root name and default namespace come from the data object and mapping; the namespace
            // is also used for path segments whose prefix is not registered.
            if (!string.IsNullOrEmpty(instanceMapping.XMLRootNamespace))
            {
                xNamespace = instanceMapping.XMLRootNamespace;
                root = new XElement(xNamespace + xmlRootName);
            }
            else
            {
                xNamespace = null;
                root = new XElement(xmlRootName);
            }

            // Prefix map for createSection: a path segment written prefix:Name is placed in the
            // namespace registered here under that prefix. Adding the same prefix twice throws
            // from Dictionary.Add.
            Dictionary<string, XNamespace> nameSpaces = new Dictionary<string, XNamespace>();
            foreach (var a in instanceDataObject.XmlnsExtraNamespaces)
            {
                XNamespace extraNamespace = a.Value;
                root.Add(new XAttribute(XNamespace.Xmlns + a.Name, extraNamespace));
                nameSpaces.Add(a.Name, a.Value);
            }

            // From here the namespaced root is replaced by a bare Rp element, so the interposed
            // forms are assembled unqualified and their namespaces are written later as literal
            // header text.
            if (isInterposedEntity)
            {
                List<string> elementLines = new List<string>();
                xmlRootName = "Rp";
                xNamespace = null;
                root = new XElement(xmlRootName);

                // Items are placed under the current Rp element; at each section break the
                // children built so far are flushed to elementLines as text and a fresh Rp starts,
                // so separate sections never merge in the tree.
                foreach (DataObject.Item item in instanceDataObject.ItemList)
                {
                    string value = item.DataValue;
                    // An item with ELS 999 and an empty value acts only as a section break and is
                    // not written itself.
                    if (item.ELS == "999" && value == "")
                    {
                        // Keep what has been built so far and start a new section
                        AddElementLines(root, elementLines);
                        xNamespace = null;
                        root = new XElement(xmlRootName);
                    }
                    else if (item.TargetXPath != null)
                    {
                        // Path segments from index 2 on are kept: for /Form/A/B the split gives an
                        // empty string, Form, A and B, so createSection receives A and B and the
                        // root name is skipped.
                        var nameParts = item.TargetXPath.Split(new[] { "/" }, StringSplitOptions.None);
                        List<string> remainingParts = new List<string>();
                        for (int i = 2; i < nameParts.Length; i++)
                        {
                            string namePart = nameParts[i];
                            remainingParts.Add(namePart);
                        }

                        // Passing true as the last argument makes createSection always append a
                        // new leaf instead of reusing an existing one, so repeated items become
                        // sibling elements.
                        XElement last = createSection(xNamespace, nameSpaces, root, remainingParts.ToArray(), String.Empty, String.Empty, isInterposedEntity);
                        if (last != null)
                        {
                            // Empty, 0 and 0.0 values are written as the @@@@@ marker; lines
                            // holding the marker are dropped later, so those items vanish from the
                            // output while still having shaped the tree around them.
                            if (value != "" && value != "0.0" && value != "0")
                            {
                                last.Value = value;
                            }
                            else
                            {
                                last.Value = "@@@@@";
                            }

                            // These two exact inputs are written as 0.0 and 0, so a zero spelled
                            // exactly 0 or 0.0 can reach the output only through them, since a
                            // plain zero was turned into the marker just above.
                            if (value == "0.0000011")
                            {
                                last.Value = "0.0";
                            }
                            else if (value == "0.0000012")
                            {
                                last.Value = "0";
                            }
                        }
                    }
                }
                // Flushes the last section, which has no break item after it.
                AddElementLines(root, elementLines);

                // State for the line pass: after the TaxFileNumberId line, the first leaf line
                // that follows an opening-only line marks the start of a group, remembered as
                // groupOpenLine and its derived closing tag. Meeting that same leaf closing tag
                // again means a new occurrence began, so the group is closed and reopened before
                // it.
                List<string> outputLines = new List<string>();
                string firstClosingTag = "";
                string closingTag = "";
                string groupOpenLine = "";
                string groupClosingTag = "";
                string lastTagName = "";
                bool afterTaxFileNumber = false;

                // Opening lines are literal text; INCDTLS gets a default namespace and an explicit
                // Rp wrapper, while the other three declare a tns prefix that the rename pass
                // below applies to every tag.
                if (formType == "INCDTLS")
                {
                    outputLines.Add("<INCDTLS xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns =\"http://www.sbr.gov.au/pribeza/incdtls\">");
                }
                else if (formType == "FBT")
                {
                    outputLines.Add("<FBT xmlns:tns=\"http://www.sbr.gov.au/pribeza/fbt\">");
                }
                else if (formType == "FTER")
                {
                    outputLines.Add("<FTER xmlns:tns=\"http://www.sbr.gov.au/pribeza/fter\">");
                }
                else if (formType == "IEE")
                {
                    outputLines.Add("<IEE xmlns:tns=\"http://www.sbr.gov.au/pribeza/iee\">");
                }
                if (formType == "INCDTLS")
                {
                    outputLines.Add("<Rp>");
                }

                for (int i = 0; i < elementLines.Count; i++)
                {
                    string line = elementLines[i];
                    // Runs on every line, skipped ones included, so a DividendsCollection closed
                    // and reopened on the last two output lines is merged before the next line is
                    // considered.
                    RemoveReopenedSection(outputLines, "DividendsCollection");

                    // The XML declaration and Rp lines from the flushed sections are dropped; the
                    // Rp wrapper, when needed, comes from the literal lines written above and
                    // below the loop.
                    if (!line.Contains("<?xml") && !line.Contains("<Rp />") && !line.Contains("<Rp>") && !line.Contains("</Rp>"))
                    {
                        // Group detection stays off until the TaxFileNumberId closing line has
                        // been seen; earlier lines still go through the merge steps below.
                        if (line.Contains("</TaxFileNumberId>"))
                        {
                            afterTaxFileNumber = true;
                            outputLines.Add(line);
                        }
                        else
                        {
                            // A line whose closing tag is not at its start is a one-line leaf such
                            // as <A>1</A>, and its closing part </A> becomes closingTag. Lines
                            // that only open or only close an element leave closingTag as it was.
                            if (afterTaxFileNumber && line.Contains("</") && line.IndexOf("</") != line.IndexOf("<"))
                            {
                                closingTag = line.Substring(line.IndexOf("</"));
                            }
                            // The first leaf after an opening-only line starts tracking: with
                            // groupOpenLine "  <Item>", the text after '<' is "Item>" and
                            // groupClosingTag becomes "</Item>". The leaf itself is added unless
                            // it carries the marker, without passing through the merge steps.
                            if (afterTaxFileNumber && line.Contains("</") && line.IndexOf("</") != line.IndexOf("<") && firstClosingTag == "" && firstClosingTag != closingTag && !elementLines[i - 1].Contains("</"))
                            {
                                firstClosingTag = closingTag;
                                groupOpenLine = elementLines[i - 1];
                                groupClosingTag = "</" + groupOpenLine.Substring(groupOpenLine.IndexOf("<") + 1);
                                if (!line.Contains("@@@@@"))
                                {
                                    outputLines.Add(line);
                                }
                            }
                            else
                            {
                                // The same leaf has come round again while tracking, so the
                                // group's closing and opening lines are emitted and this value
                                // lands in a new occurrence of the group.
                                if (afterTaxFileNumber && firstClosingTag != "" && closingTag != "" && firstClosingTag == closingTag)
                                {
                                    // Repeated group: close the current one and open a new one
                                    outputLines.Add(groupClosingTag);
                                    outputLines.Add(groupOpenLine);
                                }
                                // Reaching the group's own closing tag, or either lump-sum arrears
                                // opening tag, ends tracking so the next group is detected afresh.
                                if ((afterTaxFileNumber && groupOpenLine != "" && line.Contains(groupClosingTag)) || line.Contains("<LumpSumArrearsPayment>") || line.Contains("<FEIPSLumpSumArrearsPayment>"))
                                {
                                    firstClosingTag = "";
                                    groupOpenLine = "";
                                    groupClosingTag = "";
                                }
                                // Marker lines are dropped here. Before a kept line is added,
                                // sections that the flush left closed and immediately reopened are
                                // merged back, one named section per call.
                                if (!line.Contains("@@@@@"))
                                {
                                    RemoveReopenedSection(outputLines, "Partnerships");
                                    RemoveReopenedSection(outputLines, "PartnershipsCollection");
                                    RemoveReopenedSection(outputLines, "TrustIncome");
                                    RemoveReopenedSection(outputLines, "OrganisationNameDetails");
                                    RemoveReopenedSection(outputLines, "IncomeCollection");
                                    RemoveReopenedSection(outputLines, "BusinessIncomePaymentSummariesCollection");
                                    RemoveReopenedSection(outputLines, "InterestCollection");
                                    RemoveReopenedSection(outputLines, "ManagedFundsCollection");
                                    RemoveReopenedSection(outputLines, "ForeignIncomeCollection");
                                    RemoveReopenedSection(outputLines, "ForeignPensionsOrAnnuitiesCollection");
                                    // ForeignIncome is merged only when the line before the pair
                                    // closes OrganisationNameDetailsOrganisationalNameT; elsewhere
                                    // a closed and reopened ForeignIncome stays as two elements.
                                    if (outputLines.Count > 3 && outputLines[outputLines.Count - 1].Contains("<ForeignIncome>") && outputLines[outputLines.Count - 2].Contains("</ForeignIncome>") && outputLines[outputLines.Count - 3].Contains("</OrganisationNameDetailsOrganisationalNameT>"))
                                    {
                                        outputLines.RemoveAt(outputLines.Count - 1);
                                        outputLines.RemoveAt(outputLines.Count - 1);
                                    }
                                    RemoveReopenedSection(outputLines, "OtherForeignIncomeCollection");
                                    // OtherForeignIncome is likewise merged only after an
                                    // ExpenseForeignIncomeDeductionsA closing line.
                                    if (outputLines.Count > 3 && outputLines[outputLines.Count - 1].Contains("<OtherForeignIncome>") && outputLines[outputLines.Count - 2].Contains("</OtherForeignIncome>") && outputLines[outputLines.Count - 3].Contains("</ExpenseForeignIncomeDeductionsA>"))
                                    {
                                        outputLines.RemoveAt(outputLines.Count - 1);
                                        outputLines.RemoveAt(outputLines.Count - 1);
                                    }
                                    // FTER and IEE each merge their own list of sections; each
                                    // call looks only at the last two output lines, so the order
                                    // matters when several closed-and-reopened pairs stack at the
                                    // end.
                                    if (formType == "FTER")
                                    {
                                        RemoveReopenedSection(outputLines, "CurrentTrustDetails");
                                        RemoveReopenedSection(outputLines, "PreviousTrustDetails");
                                        RemoveReopenedSection(outputLines, "ElectionOrVariationIncomeYear");
                                        RemoveReopenedSection(outputLines, "RP");
                                        RemoveReopenedSection(outputLines, "TrusteeCollection");
                                        RemoveReopenedSection(outputLines, "DeclarationOfTrusteeCollection");
                                        RemoveReopenedSection(outputLines, "CentralManagementOutsideAustralia");
                                        RemoveReopenedSection(outputLines, "PeriodDetailsCollection");
                                        RemoveReopenedSection(outputLines, "Trustee");
                                    }
                                    if (formType == "IEE")
                                    {
                                        RemoveReopenedSection(outputLines, "RP");
                                        RemoveReopenedSection(outputLines, "InterposedEntityElectionRevocationDetails");
                                        RemoveReopenedSection(outputLines, "TrusteeOrPartnerCollection");
                                        RemoveReopenedSection(outputLines, "DeclarationOfTrusteeOrPartnerCollection");
                                        RemoveReopenedSection(outputLines, "CentralManagementAndControlInformation");
                                        RemoveReopenedSection(outputLines, "ControlOutsideAustraliaPartPeriodDetailsCollection");
                                        RemoveReopenedSection(outputLines, "NonResidentInformation");
                                        RemoveReopenedSection(outputLines, "CompanyNonResidentPartPeriodDetailsCollection");
                                    }

                                    // For IEE, a closing SubstitutedAccountingPeriodDetails that
                                    // would directly follow its own opening tag removes that
                                    // opening line and is not added itself, so no empty element is
                                    // left.
                                    if (formType == "IEE" && outputLines.Count > 2 && line.Contains("</SubstitutedAccountingPeriodDetails>") && outputLines[outputLines.Count - 1].Contains("<SubstitutedAccountingPeriodDetails>"))
                                    {
                                        outputLines.RemoveAt(outputLines.Count - 1);
                                    }
                                    else
                                    {
                                        // Substring(2) strips "</" from a closing line: "</Foo>"
                                        // gives "Foo>", so the test below removes a trailing
                                        // "<Foo>" and "</Foo>" pair, an element left empty after
                                        // its marker lines were dropped. For an opening line such
                                        // as "<Foo>" the result "oo>" does not match the line
                                        // itself.
                                        lastTagName = outputLines[outputLines.Count - 1].Trim();
                                        lastTagName = lastTagName.Substring(2);
                                        if (outputLines.Count > 2 && outputLines[outputLines.Count - 1].Contains("</" + lastTagName) && outputLines[outputLines.Count - 2].Contains("<" + lastTagName))
                                        {
                                            outputLines.RemoveAt(outputLines.Count - 1);
                                            outputLines.RemoveAt(outputLines.Count - 1);
                                        }
                                        outputLines.Add(line);
                                    }
                                }
                            }
                        }
                    }
                }

                if (formType == "INCDTLS")
                {
                    outputLines.Add("</Rp>");
                }
                // Closes with the form name; for INCDTLS the Rp wrapper is closed first.
                outputLines.Add("</" + formType + ">");

                if (formType == "FBT" || formType == "FTER" || formType == "IEE")
                {
                    // Adds the tns prefix to every tag in three replacements so closing tags are
                    // not prefixed twice: <A>1</A> becomes <A>1@tns:A>, then <tns:A>1@tns:A>, then
                    // <tns:A>1</tns:A>. The header line is renamed too, becoming <tns:FBT ...> and
                    // so on.
                    for (int i = 0; i < outputLines.Count; i++)
                    {
                        outputLines[i] = outputLines[i].Replace("</", "@tns:");
                        outputLines[i] = outputLines[i].Replace("<", "<tns:");
                        outputLines[i] = outputLines[i].Replace("@tns:", "</tns:");
                    }
                }

                // The lines are parsed back into a tree through a temporary file with a unique
                // GUID name, which is deleted after loading; the loaded element becomes the
                // returned root.
                string tempFile = Path.GetTempPath() + Guid.NewGuid().ToString() + ".txt";
                File.WriteAllLines(tempFile, outputLines);
                XElement loaded = XElement.Load(tempFile);
                File.Delete(tempFile);
                root = loaded;
            }
            else
            {
                // Other forms: each qualifying item's value is set on the element at its path,
                // reusing existing elements along the way, so two items with the same path end up
                // as one element holding the later value.
                foreach (DataObject.Item item in instanceDataObject.ItemList)
                {
                    string value = item.DataValue;
                    // An item is written when it has a value, or when CheckEmpty is present and
                    // parses as false, which produces an empty element. bool.Parse throws on text
                    // other than true or false in any case.
                    if ((!string.IsNullOrEmpty(item.CheckEmpty) && !bool.Parse(item.CheckEmpty)) || !string.IsNullOrEmpty(value))
                    {
                        if (item.TargetXPath != null)
                        {
                            var nameParts = item.TargetXPath.Split(new[] { "/" }, StringSplitOptions.None);
                            List<string> remainingParts = new List<string>();
                            for (int i = 2; i < nameParts.Length; i++)
                            {
                                string namePart = nameParts[i];
                                remainingParts.Add(namePart);
                            }

                            XElement last = createSection(xNamespace, nameSpaces, root, remainingParts.ToArray(), String.Empty, String.Empty, isInterposedEntity);
                            if (last != null)
                            {
                                last.Value = value;
                            }
                        }
                    }
                }
            }

            // Plain XML is not validated, so the entry carries no SBR document, only the mapping
            // and the built root.
            if (sbrDocs != null)
            {
                ExtendedSBRDocument extendedSBRDocument = new ExtendedSBRDocument();
                extendedSBRDocument.SbrDocument = null;
                extendedSBRDocument.InstanceMapping = instanceMapping;
                extendedSBRDocument.payload = root;
                sbrDocs.Add(extendedSBRDocument);
            }
            return new XDocument(root);
        }

        /// <summary>
        /// Only the children of root are serialised, each with XElement.ToString's indented layout,
        /// and then split into one string per text line; the Rp element itself contributes no line.
        /// </summary>
        private void AddElementLines(XElement root, List<string> lines)
        {
            string elementsText = string.Join(Environment.NewLine, root.Elements());
            using (StreamReader reader = new StreamReader(GenerateStreamFromString(elementsText)))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }
        }

        /// <summary>
        /// Uses Contains on the last two lines, so indentation does not matter, and acts only when
        /// the list holds more than two lines.
        /// </summary>
        private static void RemoveReopenedSection(List<string> lines, string sectionName)
        {
            // A section closed and immediately reopened is merged back into one
            if (lines.Count > 2 && lines[lines.Count - 1].Contains("<" + sectionName + ">") && lines[lines.Count - 2].Contains("</" + sectionName + ">"))
            {
                lines.RemoveAt(lines.Count - 1);
                lines.RemoveAt(lines.Count - 1);
            }
        }

        /// <summary>
        /// Builds an XBRL instance by hand with LINQ to XML, without loading a taxonomy or
        /// validating: namespace declarations and an optional schemaRef, then one context per
        /// data-object context, the data object's units, plain facts and finally tuples. On an
        /// exception the root built so far is still returned when an error list was passed.
        /// </summary>
        XDocument CreateInstanceNewWay(DataObject instanceDataObject, FormObject instanceMapping, IList<ValidationError> sbrValidationErrors, IList<ExtendedSBRDocument> sbrDocs, bool forcePeriodStartAndEnd)
        {
            string curELSTag = string.Empty;

            XNamespace xsiNS = "http://www.w3.org/2001/XMLSchema-instance";
            XNamespace link = "http://www.xbrl.org/2003/linkbase";
            XNamespace iso4217 = "http://www.xbrl.org/2003/iso4217";
            XNamespace xbrldi = "http://xbrl.org/2006/xbrldi";
            XNamespace xbrli = "http://www.xbrl.org/2003/instance";
            XNamespace xbrldt = "http://xbrl.org/2005/xbrldt";
            XNamespace xlink = "http://www.w3.org/1999/xlink";

            XElement root;
            root = new XElement(xbrli + "xbrl");
            root.Add(new XAttribute(XNamespace.Xmlns + "xsi", xsiNS));
            root.Add(new XAttribute(xsiNS + "schemaLocation", "http://xbrl.org/2006/xbrldi http://www.xbrl.org/2006/xbrldi-2006.xsd"));

            // Extra namespaces are declared on the root, and substituteNamespace later searches
            // these declarations to turn {uri}name values into prefix:name.
            if (instanceDataObject.XmlnsExtraNamespaces.Count > 0)
            {
                foreach (var a in instanceDataObject.XmlnsExtraNamespaces)
                {
                    XNamespace extraNamespace = a.Value;
                    root.Add(new XAttribute(XNamespace.Xmlns + a.Name, extraNamespace));                   
                }
            }
            root.Add(new XAttribute(XNamespace.Xmlns + "link", link));
            root.Add(new XAttribute(XNamespace.Xmlns + "iso4217", iso4217));
            root.Add(new XAttribute(XNamespace.Xmlns + "xbrldi", xbrldi));
            root.Add(new XAttribute(XNamespace.Xmlns + "xbrli", xbrli));
            root.Add(new XAttribute(XNamespace.Xmlns + "xbrldt", xbrldt));
            root.Add(new XAttribute(XNamespace.Xmlns + "xlink", xlink));

            // The schemaRef is written only when attributes are supplied; each attribute is placed
            // in the xlink namespace, so names such as href come out as xlink:href.
            if(instanceDataObject.SchemaRefAttributes != null && instanceDataObject.SchemaRefAttributes.Any())
            {
                XElement schemaRef = new XElement(link + "schemaRef");
                foreach (var a in instanceDataObject.SchemaRefAttributes)
                {
                    schemaRef.Add(new XAttribute(xlink + a.Name, a.Value));
                }
                root.Add(schemaRef);
            }

            try
            {
                #region CreateInstance - Context
                foreach (var ctxItms in instanceDataObject.ContextList)
                {
                    // A context is instant when its ID contains INSTANT in any case or IsInstant
                    // is set; an instant closing context, with CLOSING in its ID or IsClosing set,
                    // uses EndDate for both dates, and any other instant uses StartDate. Durations
                    // pass both dates unchanged.
                    if (ctxItms.ContextID.ToUpper().Contains("INSTANT") || ctxItms.IsInstant == true)
                    {
                        string dateToUse;
                        if (ctxItms.ContextID.ToUpper().Contains("CLOSING") || ctxItms.IsClosing == true)
                        {
                            dateToUse = ctxItms.EndDate;
                        }
                        else
                        {
                            dateToUse = ctxItms.StartDate;
                        }
                        // With equal dates the raw-XBRL CreateContext writes only a startDate
                        // unless forcePeriodStartAndEnd is set.
                        CreateContext(ctxItms.ContextID, ctxItms.Identifier, ctxItms.IdentifierType, dateToUse, dateToUse, ctxItms.DimensionList, forcePeriodStartAndEnd, root, xbrli, xbrldi);
                    }
                    else
                        CreateContext(ctxItms.ContextID, ctxItms.Identifier, ctxItms.IdentifierType, ctxItms.StartDate, ctxItms.EndDate, ctxItms.DimensionList, forcePeriodStartAndEnd, root, xbrli, xbrldi);
                }
                #endregion CreateInstance - Context

                #region CreateInstance - Unit
                // Each unit becomes one unit element with its id and a single measure.
                foreach (var _unit in instanceDataObject.Units)
                {
                    XElement unit = new XElement(xbrli + "unit",
                                         new XAttribute("id", _unit.Id),
                                         new XElement(xbrli + "measure", _unit.Measure));
                    root.Add(unit);
                }
                #endregion CreateInstance - Unit

                #region CreateInstance - Element Data (Unique)
                // Items outside tuples are grouped by UniqueID and each group is written once, in
                // the order its first item appears; every item of that concept is then written
                // together, so facts for one concept stay adjacent.
                foreach (var dItems in (from DataObject.Item x in instanceDataObject.ItemList where x.TupleItemID == null select x).GroupBy(s => s.UniqueID).Select(s => s.First()))
                {
                    // Process normal items first
                    AddItemsFromItemList((from e in instanceDataObject.ItemList where e.UniqueID == dItems.UniqueID && e.TupleItemID == null select e), ref curELSTag, root, true);
                }
                #endregion CreateInstance - Element Data (Unique)

                #region CreateInstance - Tuple Items
                // Top-level tuple rows, those with no parent, are grouped by ItemID; every row
                // sharing that ItemID is handed to AddItemsFromTupleItemList, which writes a tuple
                // element for each row that ends up with content.
                foreach (var distinctTupleItem in (from DataObject.TupleItem x in instanceDataObject.TupleItemList where x.ParentTupleItemID == null select x).GroupBy(s => s.ItemID).Select(s => s.First()))
                {
                    var firstLevelTuples = from e in instanceDataObject.TupleItemList where e.ItemID == distinctTupleItem.ItemID && e.ParentTupleItemID == distinctTupleItem.ParentTupleItemID select e;
                    AddItemsFromTupleItemList(instanceDataObject, firstLevelTuples, ref curELSTag, root);
                }
                #endregion CreateInstance - Tuple Items
            }
            catch (Exception ex)
            {
                // With an error list the failure becomes one EXTRA-ERR-CODE entry naming the last
                // ELS tag reached, and the partial document is still returned; without one the
                // exception propagates.
                Log.Error("Unable create SBR instance", ex);

                if (sbrValidationErrors != null)
                {
                    ValidationError valError = GetValidationErrorFromException(instanceDataObject.FormType, instanceMapping, ex, curELSTag, "EXTRA-ERR-CODE", true, true, null);
                    sbrValidationErrors.Add(valError);
                }
                else
                    throw;
            }
            // No SBR document exists on this route, so only the mapping and the raw root are
            // recorded.
            if (sbrDocs != null)
            {
                ExtendedSBRDocument extendedSBRDocument = new ExtendedSBRDocument();
                extendedSBRDocument.SbrDocument = null;
                extendedSBRDocument.InstanceMapping = instanceMapping;
                extendedSBRDocument.payload = root;
                sbrDocs.Add(extendedSBRDocument);
            }
            return new XDocument(root);
        }

        /// <summary>
        /// Turns an exception into a single ValidationError: the short text is the message, or
        /// "Error &lt;TypeName&gt;" when that is empty, and the detailed text adds the inner
        /// message, the ELS tag and, when debug is true, stack traces. With createParameterMap the
        /// location path is ELSTag=&lt;tag&gt;, or, when there is no tag, a tns XPath built from
        /// the message through CommonUtils.GetStringPart.
        /// </summary>
        public static ValidationError GetValidationErrorFromException(string formType, FormObject instanceMapping, Exception ex, string curELSTag, string errorCode, bool debug, bool createParameterMap = true, XElement payload = null)
        {
            string exceptionMessage = ex.Message;
           
            if (string.IsNullOrEmpty(exceptionMessage))
            {
                exceptionMessage = "Error " + ex.GetType().Name;
            }

            string description = exceptionMessage;
            if (ex.InnerException != null)
            {
                // Only one level of inner exception is included.
                description = description + "\r\n" + ex.InnerException.Message;
            }

            if (!string.IsNullOrEmpty(curELSTag))
            {
                description = description + "\r\nELS: " + curELSTag;
            }
            // The first test in this condition can never be true, because an empty message was
            // already replaced above; only debug decides whether stack traces are added.
            if (string.IsNullOrEmpty(exceptionMessage) || debug)
            {
                if (ex.InnerException != null)
                {
                    description = description + "\r\nInternal stack trace:\r\n" + ex.InnerException.StackTrace;
                }
                description = description + "\r\nStack trace:\r\n" + ex.StackTrace;
            }

            List<string> locationPaths = new List<string>();
            if (createParameterMap)
            {
                if (string.IsNullOrEmpty(curELSTag))
                {
                    locationPaths.Add("//tns:" + CommonUtils.GetStringPart(exceptionMessage, "}", -1));
                }
                else
                {
                    locationPaths.Add(ELSTagKey + "=" + curELSTag);
                }
            }

            // errorCode fills both the API code and the error code, with empty sub-codes and an
            // empty parameter map.
            var valError = new ValidationError(errorCode, errorCode, string.Empty, string.Empty, exceptionMessage, description, new Dictionary<string, string>(), "Error", locationPaths, new List<string>(), formType, instanceMapping, payload);
            valError.SeverityCode = "Error"; // always return ERROR, otherwise not displayed in approval view
            
            return valError;
        }

        /// <summary>
        /// Recursively writes tuple rows under parentElement. For each row, its own ItemList is
        /// written straight into the parent, and a row with child rows gets an element at once and
        /// recurses into it; then items and child tuples pointing at this row through ItemID,
        /// TupleIndex, ParentOccurrence and parent ID go into the row's element, which is created
        /// only when needed.
        /// </summary>
        private void AddItemsFromTupleItemList(DataObject instanceDataObject, IEnumerable<DataObject.TupleItem> tupleItemList, ref string curELSTag, XElement parentElement)
        {
            // Each TupleItem may have ItemLists and child TupleItemLists
            foreach (var tupleItem in tupleItemList)
            {
                XElement tupleItemElement = null;

                // Process items in itemlist belonging to this TupleItem (no context)
                if (tupleItem.ItemList != null)
                {
                    // These items land beside the tuple element, inside parentElement, not inside
                    // the tuple.
                    AddItemsFromItemList(tupleItem.ItemList, ref curELSTag, parentElement, false);
                }

                if (tupleItem.TupleItemList != null)
                {
                    // This is also tuple but contains just more tuple item elements (child tuples)
                    tupleItemElement = new XElement(tupleItem.ItemID);
                    parentElement.Add(tupleItemElement);
                    AddItemsFromTupleItemList(instanceDataObject, tupleItem.TupleItemList, ref curELSTag, tupleItemElement);
                }
                
                // Next go through any items with context for this TupleItem and group by item Id as we can get duplicates.  
                // Need to create a tuple item XML element for each set of items with the same item id.
                foreach (var distinctItem in (from e in instanceDataObject.ItemList where e.TupleItemID == tupleItem.ItemID && e.TupleIndex == tupleItem.TupleIndex && e.ParentOccurrence == tupleItem.ParentOccurrence && e.ParentTupleItemID == tupleItem.ParentTupleItemID group e by new { ItemId = e.UniqueID } into s select s.First()))
                {
                    // All items for one concept in this row are collected, so duplicates with the
                    // same UniqueID are written together into the same element.
                    var tupleItems = from e in instanceDataObject.ItemList where e.TupleItemID == distinctItem.TupleItemID && e.TupleIndex == distinctItem.TupleIndex && e.ParentOccurrence == distinctItem.ParentOccurrence && e.ParentTupleItemID == distinctItem.ParentTupleItemID && e.UniqueID == distinctItem.UniqueID select e;

                    if (tupleItems.Any())
                    {
                        if (tupleItemElement == null)
                        {
                            // Create element for this parent item but there may be multiple instances (occurrences) of same tuple item, so create elements as required
                            tupleItemElement = new XElement(tupleItem.ItemID);
                            parentElement.Add(tupleItemElement);
                        }

                        AddItemsFromItemList(tupleItems, ref curELSTag, tupleItemElement, false);

                        // An element that received nothing, because every item lacked a context or
                        // value, is removed and the reference cleared so the next group starts a
                        // fresh element; an element that did get content is reused by later
                        // groups.
                        if (!tupleItemElement.HasElements)
                        {
                            // Remove empty tuple items if created
                            tupleItemElement.Remove();
                            tupleItemElement = null;
                        }
                    }
                }

                // Now go through any tuple items with context for this TupleItem and group by context as we can get duplicates.  
                // Need to create a tuple item XML element for each set of items with the same item id and context.
                foreach (var distinctChildTuple in (from e in instanceDataObject.TupleItemList where e.ParentTupleItemID == tupleItem.ItemID && e.ParentOccurrence == tupleItem.ParentOccurrence && e.ParentTupleIndex == tupleItem.TupleIndex group e by new { ItemId = e.ItemID, e.Context } into s select s.First()))
                {
                    // Child rows sharing ItemID and Context are recursed together under this row's
                    // element, and each of them may create its own element inside it.
                    var childTupleItems = from x in instanceDataObject.TupleItemList where x.ParentTupleItemID == tupleItem.ItemID && x.ItemID == distinctChildTuple.ItemID && x.ParentTupleIndex == tupleItem.TupleIndex && x.ParentOccurrence == tupleItem.ParentOccurrence && x.Context == distinctChildTuple.Context select x;

                    if (childTupleItems.Any())
                    {
                        if (tupleItemElement == null)
                        {
                            // Create element for this parent item but there may be multiple instances (occurrences) of same tuple item, so create elements as required
                            tupleItemElement = new XElement(tupleItem.ItemID);
                            parentElement.Add(tupleItemElement);
                        }

                        AddItemsFromTupleItemList(instanceDataObject, childTupleItems, ref curELSTag, tupleItemElement);

                        // Same clean-up as above for a row element left empty by its child tuples.
                        if (!tupleItemElement.HasElements)
                        {
                            // Remove empty tuple items if created
                            tupleItemElement.Remove();
                            tupleItemElement = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one element per item that has a ContextID and a non-empty value, named by
        /// UniqueID (a {namespace}local string gives a namespaced name), with a contextRef
        /// attribute and any extra attributes. curELSTag is updated first so an exception while
        /// building the element points at this item.
        /// </summary>
        private static void AddItemsFromItemList(IEnumerable<DataObject.Item> itemList, ref string curELSTag, XElement root, bool isRoot)
        {
            foreach (var dItems in itemList)
            {
                if (dItems.ContextID != null && !string.IsNullOrEmpty(dItems.DataValue))
                {
                    curELSTag = dItems.ELS;
                    XElement val = new XElement(dItems.UniqueID, dItems.DataValue);
                    val.Add(new XAttribute("contextRef", dItems.ContextID));
                    foreach (var x in dItems.ExtraAttributes)
                    {
                        val.Add(new XAttribute(x.Name, x.Value));
                    }
                    root.Add(val);
                }
            }
        }

        /// <summary>
        /// Library route: loads the report document, creates all contexts, sets plain facts and
        /// tuple facts through the taxonomy's element maps, then validates. Only when validation
        /// returns no errors is the XML produced into payload and the document returned. Validation
        /// errors are copied into sbrValidationErrors; exceptions become an entry there or are
        /// rethrown when no list is given.
        /// </summary>
        public SBRDocument CreateInstanceBase(DataObject InstanceDataObject, FormObject instanceMapping, IList<ValidationError> sbrValidationErrors, IList<ExtendedSBRDocument> sbrDocs, bool forcePeriodStartAndEnd, out XElement payload)
        {
            SBRDocument sbrDoc = null;
            payload = null;
            string curELSTag = string.Empty;
            if (sbrValidationErrors != null)
            {
                // Ensure list is empty
                sbrValidationErrors.Clear();
            }

            try
            {
                // Names are derived from the data object only when no property file was set, which
                // also overwrites REPORT_NAME and INSTANCE_FILE for the form and request types it
                // knows.
                if (string.IsNullOrEmpty(REPORT_PROPERTY_FILE))
                {
                    InstanceReportProperties(InstanceDataObject);
                }

                // Runs before any context is created, since CreateContext and SetSBRElementValue
                // write into the document it loads.
                CreateInstanceBase();

                IContextList = new List<SBRContext>();

                #region CreateInstance - Context
                foreach (var ctxItms in InstanceDataObject.ContextList)
                {

                    // Instant detection matches the raw XBRL route; instant contexts always pass
                    // false, so equal dates give an instant period, while duration contexts may be
                    // forced to keep start and end.
                    if (ctxItms.ContextID.ToUpper().Contains("INSTANT") || ctxItms.IsInstant == true)
                    {
                        string dateToUse;
                        if (ctxItms.ContextID.ToUpper().Contains("CLOSING") || ctxItms.IsClosing == true)
                        {
                            dateToUse = ctxItms.EndDate;
                        }
                        else
                        {
                            dateToUse = ctxItms.StartDate;
                        }
                        CreateContext(ctxItms.ContextID, ctxItms.Identifier, ctxItms.IdentifierType, ctxItms.Identifier2, ctxItms.IdentifierType2, dateToUse, dateToUse, ctxItms.DimensionList, false);
                    }
                    else
                    {
                        // Once the mapping forces start and end, the flag stays true for every
                        // later duration context in this loop.
                        if (instanceMapping.ForcePeriodStartAndEnd)
                        {
                            forcePeriodStartAndEnd = true;
                        }
                        CreateContext(ctxItms.ContextID, ctxItms.Identifier, ctxItms.IdentifierType, ctxItms.Identifier2, ctxItms.IdentifierType2, ctxItms.StartDate, ctxItms.EndDate, ctxItms.DimensionList, forcePeriodStartAndEnd);
                    }
                }
                #endregion CreateInstance - Context

                // Map of top-level taxonomy elements by name; item UniqueIDs and tuple ItemIDs are
                // looked up here.
                var mainMap = InstanceDocument.ChildElementsMap;   // Get Element

                #region CreateInstance - Element Data (Unique)
                // Same grouping as the raw route: each UniqueID outside tuples is handled once,
                // with all of its items.
                foreach (var dItems in (from DataObject.Item x in InstanceDataObject.ItemList where x.TupleItemID == null select x).GroupBy(s => s.UniqueID).Select(s => s.First()))
                {
                    curELSTag = dItems.ELS;
                    var items = (from e in InstanceDataObject.ItemList where e.UniqueID == dItems.UniqueID && e.TupleItemID == null select e);
                    if (items != null && items.ToList().Count > 0)
                    {
                        // A concept with several items gets that many occurrences, filled in item
                        // order so item i goes to occurrence i. Occurrences whose item has no
                        // known context or an empty value are left unset.
                        if (items.ToList().Count > 1)
                        {
                            // A concept missing from the taxonomy map aborts the whole build with
                            // an exception naming it, which the catch below turns into an error
                            // entry.
                            if (!mainMap.ContainsKey(dItems.UniqueID))
                                throw new Exception(dItems.UniqueID + " not found in RootElementsMap.");

                            var eles = mainMap[dItems.UniqueID].CreateOccurrences(items.ToList().Count);
                            for (int i = 0; i < items.ToList().Count; i++)
                            {
                                curELSTag = items.ToList()[i].ELS;
                                var element = eles[i];
                                if (!String.IsNullOrEmpty(items.ToList()[i].ContextID) && (InstanceDocument.ContextsMap.ContainsKey(items.ToList()[i].ContextID)))
                                {
                                    SBRContext context = InstanceDocument.ContextsMap[items.ToList()[i].ContextID];

                                    if ((context != null) && (!string.IsNullOrEmpty(items.ToList()[i].DataValue)))
                                    {
                                        if (items.ToList()[i].CheckEmpty == "true")
                                        {
                                            if (!string.IsNullOrEmpty(items.ToList()[i].DataValue))
                                                SetSBRElementValue(element, context, items.ToList()[i].DataValue);
                                        }
                                        else
                                            SetSBRElementValue(element, context, items.ToList()[i].DataValue);
                                    }
                                }
                            }
                        }
                        else
                        {

                            if (!mainMap.ContainsKey(dItems.UniqueID))
                                throw new Exception(dItems.UniqueID + " not found in RootElementsMap.");

                            // With a single item the map's element is written directly, without
                            // creating occurrences.
                            var element = mainMap[dItems.UniqueID];
                            foreach (var dItem in items)
                            {
                                if (!String.IsNullOrEmpty(dItem.ContextID) && InstanceDocument.ContextsMap.ContainsKey(dItem.ContextID))
                                {
                                    curELSTag = dItem.ELS;
                                    SBRContext context = InstanceDocument.ContextsMap[dItem.ContextID];

                                    if ((context != null) && (!string.IsNullOrEmpty(dItem.DataValue)))
                                    {
                                        if (dItem.CheckEmpty == "true")
                                        {
                                            if (!string.IsNullOrEmpty(dItem.DataValue))
                                                SetSBRElementValue(element, context, dItem.DataValue);
                                        }
                                        else
                                            SetSBRElementValue(element, context, dItem.DataValue);

                                    }
                                }
                            }
                        }
                    }
                }
                #endregion CreateInstance - Element Data (Unique)

                #region CreateInstance - Tuple Items
                // Cleared so a failure in the tuple phase before any tuple item is reached is not
                // attributed to the last plain item.
                curELSTag = string.Empty;
                List<DataObject.TupleItem> TupleitemList = new List<DataObject.TupleItem>();
                foreach (var dParentTuple in (from DataObject.TupleItem x in InstanceDataObject.TupleItemList where x.ParentTupleItemID == null select x).GroupBy(s => s.ItemID).Select(s => s.First()))
                {
                    TupleitemList = (from e in InstanceDataObject.TupleItemList where e.ItemID == dParentTuple.ItemID && e.ParentTupleItemID == dParentTuple.ParentTupleItemID select e).ToList();
                    // One occurrence per top-level row of this tuple; an ItemID missing from the
                    // map throws from the indexer, and the catch turns that into an error entry.
                    var tupleOccurrences = mainMap[dParentTuple.ItemID].CreateOccurrences(TupleitemList.Count);
                    for (int k = 0; k < TupleitemList.Count; k++)
                    {
                        var prntElementsMap = tupleOccurrences[k].ChildElementsMap;
                        // Items for occurrence k match the k-th row on TupleIndex,
                        // ParentOccurrence and parent ID, and are grouped by UniqueID so each
                        // concept's occurrences are created once.
                        foreach (var pTupleItem in (from DataObject.Item x in InstanceDataObject.ItemList where x.TupleItemID == dParentTuple.ItemID && x.TupleIndex == TupleitemList[k].TupleIndex && x.ParentOccurrence == TupleitemList[k].ParentOccurrence && x.ParentTupleItemID == TupleitemList[k].ParentTupleItemID select x).GroupBy(s => s.UniqueID).Select(s => s.First()))
                        {
                            curELSTag = pTupleItem.ELS;
                            var element = prntElementsMap[pTupleItem.UniqueID];
                            var TupleElements = (from e in InstanceDataObject.ItemList where e.TupleItemID == pTupleItem.TupleItemID && e.TupleIndex == pTupleItem.TupleIndex && e.ParentOccurrence == pTupleItem.ParentOccurrence && e.UniqueID == pTupleItem.UniqueID && e.ParentTupleItemID == pTupleItem.ParentTupleItemID select e).ToList();
                            // Each concept gets as many occurrences inside the tuple as it has
                            // matching items, filled in list order.
                            var TupleElement = element.CreateOccurrences(TupleElements.Count);
                            for (int i = 0; i < TupleElements.Count; i++)
                            {
                                curELSTag = TupleElements[i].ELS;
                                var Telem = TupleElement[i];
                                // Items whose ContextID is not in the document's context map are
                                // skipped without an error.
                                if (InstanceDocument.ContextsMap.ContainsKey(TupleElements[i].ContextID))
                                {
                                    SBRContext context = InstanceDocument.ContextsMap[TupleElements[i].ContextID];
                                    if (context != null)
                                    {
                                        // CheckEmpty true writes only non-empty values; CheckEmpty
                                        // false in any case writes even an empty value, which
                                        // SetSBRElementValue turns into a nil fact when the
                                        // element is nillable; with no CheckEmpty only non-empty
                                        // values are written.
                                        if (TupleElements[i].CheckEmpty == "true")
                                        {
                                            if (!string.IsNullOrEmpty(TupleElements[i].DataValue))
                                            {

                                                SetSBRElementValue(Telem, context, TupleElements[i].DataValue);
                                            }
                                        }
                                        else if ((!string.IsNullOrEmpty(TupleElements[i].CheckEmpty) && string.Compare(TupleElements[i].CheckEmpty, "false", true) == 0) || !string.IsNullOrEmpty(TupleElements[i].DataValue))
                                        {
                                            SetSBRElementValue(Telem, context, TupleElements[i].DataValue);
                                        }
                                    }
                                }

                            }
                        }

                        #region ChildTuple
                        // Now go through any tuple items with context for this TupleItem and group by context as we can get duplicates.  
                        // Need to create a tuple item XML element for each set of items with the same item id and context.

                        foreach (var cTupleItem in (from DataObject.TupleItem x in InstanceDataObject.TupleItemList where x.ParentTupleItemID == TupleitemList[k].ItemID && x.ParentOccurrence == TupleitemList[k].ParentOccurrence && x.ParentTupleIndex == TupleitemList[k].TupleIndex group x by new { ItemId = x.ItemID, x.Context } into s select s.First()))
                        {
                            // Child rows of occurrence k are grouped by ItemID and Context; with a
                            // Context, only rows and items of that context are taken, without one
                            // every matching row and item is.
                            List<DataObject.TupleItem> ChildTupleList = new List<DataObject.TupleItem>();

                            List<DataObject.Item> ChildTupleItems = new List<DataObject.Item>();
                            if (!String.IsNullOrEmpty(cTupleItem.Context))
                            {
                                ChildTupleList = (from x in InstanceDataObject.TupleItemList where x.ParentTupleItemID == TupleitemList[k].ItemID && x.ItemID == cTupleItem.ItemID && x.ParentTupleIndex == TupleitemList[k].TupleIndex && x.ParentOccurrence == TupleitemList[k].ParentOccurrence && x.Context == cTupleItem.Context select x).ToList();
                            }
                            else
                                ChildTupleList = (from x in InstanceDataObject.TupleItemList where x.ParentTupleItemID == TupleitemList[k].ItemID && x.ItemID == cTupleItem.ItemID && x.ParentTupleIndex == TupleitemList[k].TupleIndex && x.ParentOccurrence == TupleitemList[k].ParentOccurrence select x).ToList();

                            // The child tuple has to be a child of the parent tuple occurrence in
                            // the taxonomy; otherwise the build aborts with this message.
                            if (!prntElementsMap.ContainsKey(cTupleItem.ItemID))
                                throw new Exception(cTupleItem.ItemID + " not found in ParentTupleElement.");

                            // One child occurrence per matching row; row i's items are matched on
                            // its own TupleIndex and on the parent row's TupleIndex through
                            // ParentTupleIndex.
                            var cItems = prntElementsMap[cTupleItem.ItemID].CreateOccurrences(ChildTupleList.Count);
                            for (int i = 0; i < ChildTupleList.Count; i++)
                            {
                                var cElementsMap = cItems[i].ChildElementsMap;
                                if (!String.IsNullOrEmpty(cTupleItem.Context))
                                {
                                    ChildTupleItems = (from e in InstanceDataObject.ItemList where e.TupleItemID == cTupleItem.ItemID && e.ContextID == cTupleItem.Context && e.TupleIndex == ChildTupleList[i].TupleIndex && e.ParentTupleIndex == TupleitemList[k].TupleIndex && e.ParentOccurrence == ChildTupleList[i].ParentOccurrence && e.ParentTupleItemID == ChildTupleList[i].ParentTupleItemID select e).ToList();
                                }
                                else
                                    ChildTupleItems = (from e in InstanceDataObject.ItemList where e.TupleItemID == cTupleItem.ItemID && e.TupleIndex == ChildTupleList[i].TupleIndex && e.ParentTupleIndex == TupleitemList[k].TupleIndex && e.ParentOccurrence == ChildTupleList[i].ParentOccurrence && e.ParentTupleItemID == ChildTupleList[i].ParentTupleItemID select e).ToList();

                                for (int j = 0; j < ChildTupleItems.Count; j++)
                                {
                                    curELSTag = ChildTupleItems[j].ELS;
                                    // Looked up by indexer, so an item whose UniqueID is not a
                                    // child of the child tuple throws and ends the build through
                                    // the catch.
                                    var Childtelem = cElementsMap[ChildTupleItems[j].UniqueID];
                                    if (InstanceDocument.ContextsMap.ContainsKey(ChildTupleItems[j].ContextID))
                                    {
                                        SBRContext context = InstanceDocument.ContextsMap[ChildTupleItems[j].ContextID];
                                        if (context != null)
                                        {
                                            if (ChildTupleItems[j].CheckEmpty == "true")
                                            {
                                                if (!string.IsNullOrEmpty(ChildTupleItems[j].DataValue))
                                                {
                                                    SetSBRElementValue(Childtelem, context, ChildTupleItems[j].DataValue);
                                                }
                                            }
                                            else if ((!string.IsNullOrEmpty(ChildTupleItems[j].CheckEmpty) && string.Compare(ChildTupleItems[j].CheckEmpty, "false", true) == 0) || !string.IsNullOrEmpty(ChildTupleItems[j].DataValue))
                                            {
                                                SetSBRElementValue(Childtelem, context, ChildTupleItems[j].DataValue);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion ChildTuple

                    }
                }
                #endregion CreateInstance - Tuple Items

                // Any returned validation error, whatever its severity, leaves sbrDoc null, so no
                // payload is produced.
                var valErrors = InstanceDocument.Validate();
                if (sbrValidationErrors != null)
                {
                    foreach (var valError in valErrors)
                    {
                        // Each library error is copied with its codes, parameters and paths; the
                        // short text is extended by GetSBRErrorParameterisedShortDescription.
                        ValidationError validationError = new ValidationError(valError.ApiErrorCode, valError.ErrorCode, valError.ApiErrorSubCode, valError.ErrorSubCode, GetSBRErrorParameterisedShortDescription(valError), valError.ParameterisedDetailedDescription, 
                                valError.ParametersMap, valError.SeverityCode, valError.LocationPaths, valError.XPaths, InstanceDataObject.FormType, instanceMapping, null);
                        sbrValidationErrors.Add(validationError);
                    }
                }

                if (valErrors.Count == 0)
                {
                    sbrDoc = InstanceDocument;
                }

                if (sbrDoc != null)
                {
                    // The document is produced into a fresh XmlDocument and reparsed from its
                    // OuterXml into the XElement payload.
                    DOMResult instanceDom = new DOMResult(new System.Xml.XmlDocument(), string.Empty);
                    sbrDoc.Produce(instanceDom, false);
                    payload = XElement.Parse(instanceDom.Document.OuterXml);

                    if (sbrDocs != null)
                    {
                        ExtendedSBRDocument extendedSBRDocument = new ExtendedSBRDocument();
                        extendedSBRDocument.SbrDocument = sbrDoc;
                        extendedSBRDocument.InstanceMapping = instanceMapping;
                        extendedSBRDocument.payload = payload;
                        sbrDocs.Add(extendedSBRDocument);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Unable create SBR instance", ex);

                if (sbrValidationErrors != null)
                {
                    sbrValidationErrors.Add(GetValidationErrorFromException(InstanceDataObject.FormType, instanceMapping, ex, curELSTag, "EXTRA-ERR-CODE", true, true, null));
                }
                else
                    throw;
            }

            return sbrDoc;
        }

        /// <summary>
        /// For invalid tuple content errors, each parameter is appended on its own line as
        /// (key=value), so the message names the offending tuple items; other errors keep the
        /// library's text.
        /// </summary>
        private string GetSBRErrorParameterisedShortDescription(SBRValidationError sbrError)
        {
            var shortDescription = sbrError.ParameterisedShortDescription;
            if (sbrError.ApiErrorCode == "ERROR_XBRLPROC_INVALID_TUPLE_CONTENT" && sbrError.ParametersMap != null && sbrError.ParametersMap.Any())
            {
                // Add bad tuple item detail
                foreach (var entry in sbrError.ParametersMap)
                {
                    shortDescription = shortDescription + "\r\n(" + entry.Key + "=" + entry.Value + ")";
                }
            }

            return shortDescription;
        }

        /// <summary>
        /// Tries the factory first, so a report already known to the session is reused. When that
        /// throws or returns null, the taxonomy path is resolved, the session configuration is set,
        /// the session is initialised from the property file and report name, and the factory is
        /// asked again. The same three document options are applied either way.
        /// </summary>
        public SBRDocument CreateInstanceBase()
        {
            try
            {
                InstanceDocument = SBRDocumentFactory.GetInstance(REPORT_NAME);
            }
            catch (Exception)
            {
                InstanceDocument = null;
            }

            if (InstanceDocument == null)
            {
                string sTaxonomyPath = string.Empty;
                // Get path to taxonomy
                sTaxonomyPath = GetTaxonomyPath(sTaxonomyPath);
                // With no SDK folder, an empty path means MainDir exists but its SBR2\Taxonomy
                // folder does not; a missing MainDir has already thrown inside GetTaxonomyPath.
                if (string.IsNullOrEmpty(sTaxonomyPath))
                {
                    throw new Exception("Cannot find PLS Data directory path in system registry");
                }


                if (!string.IsNullOrEmpty(sTaxonomyPath))
                {
                    SetConfigurationProperties(sTaxonomyPath);
                }
                SBRSession.Init(SBRSession.GetReportProperties(REPORT_PROPERTY_FILE, REPORT_NAME));
                InstanceDocument = SBRDocumentFactory.GetInstance(REPORT_NAME);
            }

            InstanceDocument.EnableAutoContextSettingForTupleItems();
            InstanceDocument.DisableSingleContextUseForTupleItems();
            InstanceDocument.EnableDuplicateContextsAllowed();


            return InstanceDocument;
        }

        /// <summary>
        /// The SDK folder from the constructor wins; otherwise the registry-based lookup is used.
        /// </summary>
        private string GetTaxonomyPath(string sTaxonomyPath)
        {
            if (!string.IsNullOrEmpty(SdkDir))
            {
                sTaxonomyPath = SdkDir;
            }
            else
            {
                sTaxonomyPath = GetTaxonomyPath();
            }
            return sTaxonomyPath;
        }

        /// <summary>
        /// Maps FormType and, for some forms, RequestType to the property file, report name and
        /// instance file. A listed form with an unlisted request type, or a form not listed at all,
        /// leaves all three fields unchanged.
        /// </summary>
        private void InstanceReportProperties(DataObject InstanceDataObject)
        {
            switch (InstanceDataObject.FormType)
            {
                // AS alone also handles List and Prefill requests besides Prelodge and Lodge.
                case "AS":
                    switch (InstanceDataObject.RequestType)
                    {
                        case "List":
                            REPORT_PROPERTY_FILE = "PRIBEZA Activity Statement List Request";
                            REPORT_NAME = "PRIBEZA Activity Statement List Request";
                            INSTANCE_FILE = "PRIBEZA Activity Statement List Request Instance.xml";
                            break;
                        case "Prefill":
                            REPORT_PROPERTY_FILE = "PRIBEZA Activity Statement Prefill Request";
                            REPORT_NAME = "PRIBEZA Activity Statement Prefill Request";
                            INSTANCE_FILE = "PRIBEZA Activity Statement Prefill Request Instance.xml";
                            break;
                        case "Prelodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA Activity Statement Prelodge Request";
                            REPORT_NAME = "PRIBEZA Activity Statement Prelodge Request";
                            INSTANCE_FILE = "PRIBEZA Activity Statement Prelodge Request Instance.xml";
                            break;
                        case "Lodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA Activity Statement Lodge Request";
                            REPORT_NAME = "PRIBEZA Activity Statement Lodge Request";
                            INSTANCE_FILE = "PRIBEZA Activity Statement Lodge Request Instance.xml";
                            break;
                    }
                    break;
                case "PAYG":
                    switch (InstanceDataObject.RequestType)
                    {
                        case "Prelodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA PAYG Prelodge Request";
                            REPORT_NAME = "PRIBEZA PAYG Prelodge Request";
                            INSTANCE_FILE = "PRIBEZA PAYG Prelodge Request Instance.xml";
                            break;
                        case "Lodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA PAYG Lodge Request";
                            REPORT_NAME = "PRIBEZA PAYG Lodge Request";
                            INSTANCE_FILE = "PRIBEZA PAYG Lodge Request Instance.xml";
                            break;
                    }
                    break;
                case "TFND":
                    switch (InstanceDataObject.RequestType)
                    {
                        case "Prelodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA TFND Prelodge Request";
                            REPORT_NAME = "PRIBEZA TFND Prelodge Request";
                            INSTANCE_FILE = "PRIBEZA TFND Prelodge Request Instance.xml";
                            break;
                        case "Lodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA TFND Lodge Request";
                            REPORT_NAME = "PRIBEZA TFND Lodge Request";
                            INSTANCE_FILE = "PRIBEZA TFND Lodge Request Instance.xml";
                            break;
                    }
                    break;
                case "TPAR":
                    switch (InstanceDataObject.RequestType)
                    {
                        case "Prelodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA TPAR Prelodge Request";
                            REPORT_NAME = "PRIBEZA TPAR Prelodge Request";
                            INSTANCE_FILE = "PRIBEZA TPAR Prelodge Request Instance.xml";
                            break;
                        case "Lodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA TPAR Lodge Request";
                            REPORT_NAME = "PRIBEZA TPAR Lodge Request";
                            INSTANCE_FILE = "PRIBEZA TPAR Lodge Request Instance.xml";
                            break;
                    }
                    break;
                case "PTR":
                    switch (InstanceDataObject.RequestType)
                    {
                        case "Prelodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA PTR Prelodge Request";
                            REPORT_NAME = "PRIBEZA PTR Prelodge Request";
                            INSTANCE_FILE = "PRIBEZA PTR Prelodge Request Instance.xml";
                            break;
                        case "Lodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA PTR Lodge Request";
                            REPORT_NAME = "PRIBEZA PTR Lodge Request";
                            INSTANCE_FILE = "PRIBEZA PTR Lodge Request Instance.xml";
                            break;
                    }
                    break;
                case "FITR":
                    switch (InstanceDataObject.RequestType)
                    {
                        case "Prelodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA FITR Prelodge Request";
                            REPORT_NAME = "PRIBEZA FITR Prelodge Request";
                            INSTANCE_FILE = "PRIBEZA FITR Prelodge Request Instance.xml";
                            break;
                        case "Lodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA FITR Lodge Request";
                            REPORT_NAME = "PRIBEZA FITR Lodge Request";
                            INSTANCE_FILE = "PRIBEZA FITR Lodge Request Instance.xml";
                            break;
                    }
                    break;
                case "TRT":
                    switch (InstanceDataObject.RequestType)
                    {
                        case "Prelodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA TRT Prelodge Request";
                            REPORT_NAME = "PRIBEZA TRT Prelodge Request";
                            INSTANCE_FILE = "PRIBEZA TRT Prelodge Request Instance.xml";
                            break;
                        case "Lodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA TRT Lodge Request";
                            REPORT_NAME = "PRIBEZA TRT Lodge Request";
                            INSTANCE_FILE = "PRIBEZA TRT Lodge Request Instance.xml";
                            break;
                    }
                    break;
                case "CHTWTHHLD":
                    switch (InstanceDataObject.RequestType)
                    {
                        case "Prelodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA CHTWTHHLD Prelodge Request";
                            REPORT_NAME = "PRIBEZA CHTWTHHLD Prelodge Request";
                            INSTANCE_FILE = "PRIBEZA CHTWTHHLD Prelodge Request Instance.xml";
                            break;
                        case "Lodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA CHTWTHHLD Lodge Request";
                            REPORT_NAME = "PRIBEZA CHTWTHHLD Lodge Request";
                            INSTANCE_FILE = "PRIBEZA CHTWTHHLD Lodge Request Instance.xml";
                            break;
                    }
                    break;
                case "IITR":
                    switch (InstanceDataObject.RequestType)
                    {
                        case "Prelodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA Property";
                            REPORT_NAME = "PRIBEZA ITR Prelodge Request";
                            INSTANCE_FILE = "PRIBEZA ITR Prelodge Request Instance.xml";
                            break;
                        case "Lodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA ITR Lodge Request";
                            REPORT_NAME = "PRIBEZA ITR Lodge Request";
                            INSTANCE_FILE = "PRIBEZA ITR Lodge Request Instance.xml";
                            break;
                    }
                    break;
                case "SMSFAR":
                    switch (InstanceDataObject.RequestType)
                    {
                        case "Prelodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA SMSFAR Prelodge Request";
                            REPORT_NAME = "PRIBEZA SMSFAR Prelodge Request";
                            INSTANCE_FILE = "PRIBEZA SMSFAR Prelodge Request Instance.xml";
                            break;
                        case "Lodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA SMSFAR Lodge Request";
                            REPORT_NAME = "PRIBEZA SMSFAR Lodge Request";
                            INSTANCE_FILE = "PRIBEZA SMSFAR Lodge Request Instance.xml";
                            break;
                    }
                    break;
                case "CTR":
                    switch (InstanceDataObject.RequestType)
                    {
                        case "Prelodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA CTR Prelodge Request";
                            REPORT_NAME = "PRIBEZA CTR Prelodge Request";
                            INSTANCE_FILE = "PRIBEZA CTR Prelodge Request Instance.xml";
                            break;
                        case "Lodge":
                            REPORT_PROPERTY_FILE = "PRIBEZA CTR Lodge Request";
                            REPORT_NAME = "PRIBEZA CTR Lodge Request";
                            INSTANCE_FILE = "PRIBEZA CTR Lodge Request Instance.xml";
                            break;
                    }
                    break;
                // From here on each form has a single lodge report and RequestType is not
                // consulted.
                case "CGTS":
                    REPORT_PROPERTY_FILE = "PRIBEZA CTR CGT Lodge Request";
                    REPORT_NAME = "PRIBEZA CTR CGT Lodge Request";
                    INSTANCE_FILE = "PRIBEZA CTR CGT Lodge Request Instance.xml";
                    break;
                case "LS":
                    REPORT_PROPERTY_FILE = "PRIBEZA CTR LS Lodge Request";
                    REPORT_NAME = "PRIBEZA CTR LS Lodge Request";
                    INSTANCE_FILE = "PRIBEZA CTR LS Lodge Request Instance.xml";
                    break;
                case "RDTIS":
                    REPORT_PROPERTY_FILE = "PRIBEZA CTR RDTIS Lodge Request";
                    REPORT_NAME = "PRIBEZA CTR RDTIS Lodge Request";
                    INSTANCE_FILE = "PRIBEZA CTR RDTIS Lodge Request Instance.xml";
                    break;
                case "DIS":
                    REPORT_PROPERTY_FILE = "PRIBEZA CTR DIS Lodge Request";
                    REPORT_NAME = "PRIBEZA CTR DIS Lodge Request";
                    INSTANCE_FILE = "PRIBEZA CTR DIS Lodge Request Instance.xml";
                    break;
                case "PSS":
                    REPORT_PROPERTY_FILE = "PRIBEZA CTR PSS Lodge Request";
                    REPORT_NAME = "PRIBEZA CTR PSS Lodge Request";
                    INSTANCE_FILE = "PRIBEZA CTR PSS Lodge Request Instance.xml";
                    break;
                case "CHTWTHHLDBEN":
                    REPORT_PROPERTY_FILE = "PRIBEZA TRUST CHTWTHHLDBEN Lodge Request";
                    REPORT_NAME = "PRIBEZA TRUST CHTWTHHLDBEN Lodge Request";
                    INSTANCE_FILE = "PRIBEZA TRUST CHTWTHHLDBEN Lodge Request Instance.xml";
                    break;
                case "DIDS":
                    REPORT_PROPERTY_FILE = "PRIBEZA CTR DIDS Lodge Request";
                    REPORT_NAME = "PRIBEZA CTR DIDS Lodge Request";
                    INSTANCE_FILE = "PRIBEZA CTR DIDS Lodge Request Instance.xml";
                    break;
                case "CGNFT":
                    REPORT_PROPERTY_FILE = "PRIBEZA CTR CGNFT Lodge Request";
                    REPORT_NAME = "PRIBEZA CTR CGNFT Lodge Request";
                    INSTANCE_FILE = "PRIBEZA CTR CGNFT Lodge Request Instance.xml";
                    break;
                case "CGLS":
                    REPORT_PROPERTY_FILE = "PRIBEZA CTR CGLS Lodge Request";
                    REPORT_NAME = "PRIBEZA CTR CGLS Lodge Request";
                    INSTANCE_FILE = "PRIBEZA CTR CGLS Lodge Request Instance.xml";
                    break;
                case "IEE":
                    REPORT_PROPERTY_FILE = "PRIBEZA CTR IEE Lodge Request";
                    REPORT_NAME = "PRIBEZA CTR IEE Lodge Request";
                    INSTANCE_FILE = "PRIBEZA CTR IEE Lodge Request Instance.xml";
                    break;
                case "IDS":
                    REPORT_PROPERTY_FILE = "PRIBEZA CTR IDS Lodge Request";
                    REPORT_NAME = "PRIBEZA CTR IDS Lodge Request";
                    INSTANCE_FILE = "PRIBEZA CTR IDS Lodge Request Instance.xml";
                    break;
                case "RSPT":
                    REPORT_PROPERTY_FILE = "PRIBEZA PTR RSPT Lodge Request";
                    REPORT_NAME = "PRIBEZA PTR RSPT Lodge Request";
                    // The file name embeds the current local time to the second, so builds of this
                    // form in different seconds write separate files, while two builds within the
                    // same second share a name.
                    INSTANCE_FILE = "PRIBEZA PTR RSPT Lodge Request Instance" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".xml";
                    break;
                case "FTER":
                    REPORT_PROPERTY_FILE = "PRIBEZA TRT FTER Lodge Request";
                    REPORT_NAME = "PRIBEZA TRT FTER Lodge Request";
                    INSTANCE_FILE = "PRIBEZA TRT FTER Lodge Request Instance.xml";
                    break;
                case "RE":
                    REPORT_PROPERTY_FILE = "PRIBEZA RE Lodge Request";
                    REPORT_NAME = "PRIBEZA RE Lodge Request";
                    INSTANCE_FILE = "PRIBEZA RE Lodge Request Instance.xml";
                    break;
                case "RN":
                    REPORT_PROPERTY_FILE = "PRIBEZA RN Lodge Request";
                    REPORT_NAME = "PRIBEZA RN Lodge Request";
                    INSTANCE_FILE = "PRIBEZA RN Lodge Request Instance.xml";
                    break;
                case "AD":
                    REPORT_PROPERTY_FILE = "PRIBEZA AD Lodge Request";
                    REPORT_NAME = "PRIBEZA AD Lodge Request";
                    INSTANCE_FILE = "PRIBEZA AD Lodge Request Instance.xml";
                    break;
                case "DT":
                    REPORT_PROPERTY_FILE = "PRIBEZA DT Lodge Request";
                    REPORT_NAME = "PRIBEZA DT Lodge Request";
                    INSTANCE_FILE = "PRIBEZA DT Lodge Request Instance.xml";
                    break;
            }
        }

        /// <summary>
        /// Library-route context: Identifier2, when non-empty, replaces the main identifier for
        /// both the scheme choice and the identifier value. Equal dates give an instant period
        /// unless forced; typed dimensions are built from a reflected domain class and explicit
        /// ones from key and value. The context is added to the document and to IContextList.
        /// </summary>
        private SBRContext CreateContext(string sContextID, string sIdentifier, string sIdentifierType, string sIdentifier2, string sIdentifierType2, string sStartDate, string sEndDate, List<DimensionItem> DimensionDomainList, bool forcePeriodStartAndEnd)
        {
            string sScheme = string.Empty;
            IList<SBRExplicitOrTypedDimensionDomain> oDimensionDomainList = new List<SBRExplicitOrTypedDimensionDomain>();
            SBRContext context = null;
            if (!string.IsNullOrEmpty(sIdentifier2))
            {
                sScheme = getScheme(sIdentifier2, sIdentifierType2, sScheme);
            }
            else
            {
                sScheme = getScheme(sIdentifier, sIdentifierType, sScheme);
            }
            // A duration period is created first and replaced when the dates are equal and not
            // forced: StartDate equal to EndDate with force false yields an instant, with force
            // true a duration from the date to itself.
            SBRPeriod period = InstanceDocument.CreateDurationPeriod(sStartDate, sEndDate);

            if (sStartDate == sEndDate)
            {
                if (!forcePeriodStartAndEnd)
                {
                    period = InstanceDocument.CreateInstantPeriod(sStartDate);
                }
            }

            foreach (var dm in DimensionDomainList)
            {
                if (!string.IsNullOrEmpty(dm.TypedMember))
                {
                    // Derives the domain class name from the typed member: for {x/a.b.dims}c.d the
                    // text between the last '/' and the last '}' is a.b.dims, which becomes
                    // a.b.data, then a_b_data., gains the namespace prefix, and the part after '}'
                    // with dots removed is appended, giving
                    // Au.Gov.Sbr.Xbrl.Dimension.Domain.a_b_data.cd.
                    int dimStart = dm.TypedMember.LastIndexOf("/", StringComparison.CurrentCulture) + 1;
                    int dimEnd = dm.TypedMember.LastIndexOf("}", StringComparison.CurrentCulture);
                    StringBuilder typeString = new StringBuilder(dm.TypedMember.Substring(dimStart, dimEnd - dimStart));
                    typeString.Replace(".dims", ".data");
                    typeString.Replace(".", "_").Append(".");
                    typeString.Insert(0, "Au.Gov.Sbr.Xbrl.Dimension.Domain.");
                    typeString.Append(dm.TypedMember.Substring(dimEnd + 1).Replace(".", string.Empty)); // C.O.Exncg_ACNCClassification.ACNCClassification


                    // Type.GetType with a name lacking an assembly searches only the calling
                    // assembly and the core library, so the class has to be reachable that way;
                    // otherwise the build fails with the computed name.
                    Type classType = Type.GetType(typeString.ToString());
                    if (classType != null)
                    {
                        var dimensionInstance = Activator.CreateInstance(classType);
                        // The reflected class needs a public Value property that accepts the
                        // string value; without one GetProperty returns null and this call throws.
                        classType.GetProperty("Value").SetValue(dimensionInstance, dm.Value, null);

                        SBRTypedDimensionDomain td = null;
                        try
                        {
                            td = InstanceDocument.CreateTypedDimensionDomain(dm.TypedMember, dimensionInstance);

                        }
                        catch (Exception)
                        {
                            // If the library rejects the typed member name, Key is tried instead
                            // when it is set and differs; otherwise the original exception is
                            // rethrown.
                            if (dm.Key != null && dm.Key != dm.TypedMember)
                            {
                                td = InstanceDocument.CreateTypedDimensionDomain(dm.Key, dimensionInstance);
                            }
                            else throw;
                        }

                        oDimensionDomainList.Add(td);
                    }
                    else
                    {
                        throw new Exception("Unable to create type for " + typeString);
                    }
                }
                else
                {
                    oDimensionDomainList.Add(InstanceDocument.CreateExplicitDimensionDomain(dm.Key, dm.Value));
                }
            }
            // Identifier2 takes precedence here as well, so the identifier value matches the
            // scheme chosen above.
            context = InstanceDocument.CreateContext(sContextID, oDimensionDomainList, (!string.IsNullOrEmpty(sIdentifier2) ? sIdentifier2 : sIdentifier), sScheme, period);
            IContextList.Add(context);
            return context;
        }

        /// <summary>
        /// Raw XBRL context: writes the id, an entity with identifier and scheme plus a segment
        /// holding explicit members, and finally the period. This overload takes no second
        /// identifier, so the main identifier alone decides the scheme.
        /// </summary>
        private void CreateContext(string sContextID, string sIdentifier, string sIdentifierType, string sStartDate, string sEndDate, List<DimensionItem> DimensionDomainList, bool forcePeriodStartAndEnd, XElement root, XNamespace xbrliNS, XNamespace xbrldiNS)
        {
            XElement context = new XElement(xbrliNS + "context");
            context.Add(new XAttribute("id", sContextID));
            root.Add(context);


            string sScheme = string.Empty;
            sScheme = getScheme(sIdentifier, sIdentifierType, sScheme);
            XElement period = new XElement(xbrliNS + "period");
            period.Add(new XElement(xbrliNS + "startDate", sStartDate));
            // endDate is written when the dates differ or when forced; equal dates without force
            // leave a period holding only startDate.
            if (!(sStartDate == sEndDate) || forcePeriodStartAndEnd)
            {
                period.Add(new XElement(xbrliNS + "endDate", sEndDate));
            }

            XElement entity = new XElement(xbrliNS + "entity");
            context.Add(entity);
            XElement identifier = new XElement(xbrliNS + "identifier", sIdentifier);
            identifier.Add(new XAttribute("scheme", sScheme));
            entity.Add(identifier);
            // The segment element is always added, even when the context has no dimensions.
            XElement segment = new XElement(xbrliNS + "segment");
            entity.Add(segment);

            foreach (var dm in DimensionDomainList)
            {
                if (!string.IsNullOrEmpty(dm.TypedMember))
                {
                    // Same class-name derivation as in the library-route CreateContext; a name
                    // that does not resolve aborts the build.
                    int dimStart = dm.TypedMember.LastIndexOf("/", StringComparison.CurrentCulture) + 1;
                    int dimEnd = dm.TypedMember.LastIndexOf("}", StringComparison.CurrentCulture);
                    StringBuilder typeString = new StringBuilder(dm.TypedMember.Substring(dimStart, dimEnd - dimStart));
                    typeString.Replace(".dims", ".data");
                    typeString.Replace(".", "_").Append(".");
                    typeString.Insert(0, "Au.Gov.Sbr.Xbrl.Dimension.Domain.");
                    typeString.Append(dm.TypedMember.Substring(dimEnd + 1).Replace(".", string.Empty)); // C.O.Exncg_ACNCClassification.ACNCClassification


                    Type classType = Type.GetType(typeString.ToString());
                    if (classType != null)
                    {
                        var dimensionInstance = Activator.CreateInstance(classType);
                        classType.GetProperty("Value").SetValue(dimensionInstance, dm.Value, null);
                    }
                    else
                    {
                        throw new Exception("Unable to create type for " + typeString);
                    }
                }
                else
                {
                    // Key and Value are rewritten in place on the DimensionItem, so later use of
                    // the same item sees prefix:name; a second pass leaves them unchanged because
                    // no '}' remains.
                    dm.Key = substituteNamespace(root, dm.Key);
                    dm.Value = substituteNamespace(root, dm.Value);
                    XElement dimension = new XElement(xbrldiNS + "explicitMember", dm.Value);
                    dimension.Add(new XAttribute("dimension", dm.Key));
                    segment.Add(dimension);
                }
            }
            // The period is appended after the entity.
            context.Add(period);
        }
        /// <summary>
        /// Replaces a leading {uri} with the prefix that root declares for that URI: with xmlns:p
        /// bound to uri, {uri}Dim becomes p:Dim. Text without '}' or with an undeclared URI is
        /// returned unchanged. The URI is read from index 1, so the '{' is expected first.
        /// </summary>
        private static string substituteNamespace(XElement root, string value)
        {
            string modifiedValue = value;
            var dimEnd = value.LastIndexOf("}", StringComparison.CurrentCulture);
            if (dimEnd >= 0)
            {
                var namespaceUri = modifiedValue.Substring(1, dimEnd - 1);
                var nsRef = root.Attributes().FirstOrDefault(a => a.Value == namespaceUri);
                if (nsRef != null)
                {
                    modifiedValue = modifiedValue.Replace("{" + namespaceUri + "}", nsRef.Name.LocalName + ":");
                }
            }

            return modifiedValue;
        }

        /// <summary>
        /// A known identifier type picks its scheme; an unknown non-empty type leaves the passed-in
        /// scheme, which callers set to empty. Without a type, identifiers shorter than 11
        /// characters use TFN_SCHEME and the rest ABN_SCHEME: a nine-character identifier gives the
        /// TFN scheme, an eleven-character one the ABN scheme. A null identifier with no type
        /// throws on Length.
        /// </summary>
        private static string getScheme(string sIdentifier, string sIdentifierType, string sScheme)
        {
            if (!string.IsNullOrEmpty(sIdentifierType))
            {
                if (sIdentifierType == "san")
                {
                    sScheme = SAN_SCHEME;
                }
                else if (sIdentifierType == "abr")
                {
                    sScheme = ABR_SCHEME;
                }
                else if (sIdentifierType == "id")
                {
                    sScheme = ID_SCHEME;
                }
                else if (sIdentifierType == "ran")
                {
                    sScheme = RAN_SCHEME;
                }
                else if (sIdentifierType == "tfn")
                {
                    sScheme = TFN_SCHEME;
                }
                else if (sIdentifierType == "abn")
                {
                    sScheme = ABN_SCHEME;
                }
            }
            else
            {
                if (sIdentifier.Length < 11)
                {
                    sScheme = TFN_SCHEME;
                }
                else
                    sScheme = ABN_SCHEME;
            }
            return sScheme;
        }

        private void CreateContext(XElement root, string sContextID, string sIdentifier, string sIdentifierType, string sStartDate, string sEndDate, List<DimensionItem> DimensionDomainList, bool forcePeriodStartAndEnd)
        {
            string sScheme = string.Empty;
            IList<SBRExplicitOrTypedDimensionDomain> oDimensionDomainList = new List<SBRExplicitOrTypedDimensionDomain>();
            SBRContext context = null;

            sScheme = getScheme(sIdentifier, sIdentifierType, sScheme);

            SBRPeriod period = InstanceDocument.CreateDurationPeriod(sStartDate, sEndDate);

            if (sStartDate == sEndDate)
            {
                if (!forcePeriodStartAndEnd)
                {
                    period = InstanceDocument.CreateInstantPeriod(sStartDate);
                }
            }

            foreach (var dm in DimensionDomainList)
            {
                if (!string.IsNullOrEmpty(dm.TypedMember))
                {
                    int dimStart = dm.TypedMember.LastIndexOf("/", StringComparison.CurrentCulture) + 1;
                    int dimEnd = dm.TypedMember.LastIndexOf("}", StringComparison.CurrentCulture);
                    StringBuilder typeString = new StringBuilder(dm.TypedMember.Substring(dimStart, dimEnd - dimStart));
                    typeString.Replace(".dims", ".data");
                    typeString.Replace(".", "_").Append(".");
                    typeString.Insert(0, "Au.Gov.Sbr.Xbrl.Dimension.Domain.");
                    typeString.Append(dm.TypedMember.Substring(dimEnd + 1).Replace(".", string.Empty)); // C.O.Exncg_ACNCClassification.ACNCClassification


                    Type classType = Type.GetType(typeString.ToString());
                    if (classType != null)
                    {
                        var dimensionInstance = Activator.CreateInstance(classType);
                        classType.GetProperty("Value").SetValue(dimensionInstance, dm.Value, null);

                        SBRTypedDimensionDomain td = null;
                        try
                        {
                            td = InstanceDocument.CreateTypedDimensionDomain(dm.TypedMember, dimensionInstance);

                        }
                        catch (Exception)
                        {
                            if (dm.Key != null && dm.Key != dm.TypedMember)
                            {
                                td = InstanceDocument.CreateTypedDimensionDomain(dm.Key, dimensionInstance);
                            }
                            else throw;
                        }

                        oDimensionDomainList.Add(td);
                    }
                    else
                    {
                        throw new Exception("Unable to create type for " + typeString);
                    }
                }
                else
                {
                    oDimensionDomainList.Add(InstanceDocument.CreateExplicitDimensionDomain(dm.Key, dm.Value));
                }
            }
            context = InstanceDocument.CreateContext(sContextID, oDimensionDomainList, sIdentifier, sScheme, period);
            IContextList.Add(context);
        }

        /// <summary>
        /// Writes one fact value onto a library element. Comma-grouped numbers are stripped of
        /// commas first, units U1 and U2 are ensured, and then an empty value makes a nillable
        /// element nil while any other value is set according to the element's type. Exceptions are
        /// logged and rethrown.
        /// </summary>
        private void SetSBRElementValue(SBRElement ele, SBRContext context, string value)
        {
            try
            {
                #region Unit

                if (!string.IsNullOrEmpty(value))
                {
                    // Only values with a comma after the first character are cleaned. Commas and
                    // every minus sign are removed; if what remains is digits and dots, the value
                    // is replaced, with a leading minus restored: -1,234.50 becomes -1234.50 and
                    // 1,000 becomes 1000, while 1,2a stays as it was.
                    if (value.IndexOf(",") > 0)
                    {
                        var strippedNumber = value.Replace(",", "").Replace("-", "");
                        bool is_num = true;
                        foreach (char c in strippedNumber)
                        {
                            if (c != '.' && !char.IsNumber(c))
                            {
                                is_num = false;
                            }
                        }
                        if (is_num)
                        {
                            if (value.StartsWith("-"))
                            {
                                value = "-" + strippedNumber;
                            }
                            else
                                value = strippedNumber;
                        }
                    }
                }
                SBRUnit unit_M = null;
                SBRUnit unit = null;


                // When the document has no units yet, U1 is created as AUD and U2 as pure; when it
                // already has units, existing U1 and U2 are reused and either one that is missing
                // is created.
                IDictionary<string, SBRUnit> unitMap = InstanceDocument.UnitsMap;
                if (unitMap.Count > 0)
                {
                    if (unitMap.ContainsKey("U1"))
                    {
                        unit_M = unitMap["U1"];
                    }
                    else
                    {
                        unit_M = InstanceDocument.CreateSimpleUnit("U1", SBRUnit_StandardMeasure.AUD);
                    }
                    if (unitMap.ContainsKey("U2"))
                    {
                        unit = unitMap["U2"];
                    }
                    else
                    {
                        unit = InstanceDocument.CreateSimpleUnit("U2", SBRUnit_StandardMeasure.AUD);
                    }
                }
                else
                {
                    unit_M = InstanceDocument.CreateSimpleUnit("U1", SBRUnit_StandardMeasure.AUD);
                    unit = InstanceDocument.CreateSimpleUnit("U2", SBRUnit_StandardMeasure.Pure);
                }
                #endregion Unit

                // An empty value affects only nillable elements, which become nil with the context
                // and, for numeric types, a unit; a non-nillable element is left untouched.
                if (string.IsNullOrEmpty(value))
                {
                    if (ele.IsNillable)
                    {
                        ele.IsNil = true;
                        ele.Context = context;
                        if (ele.IsNumericType)
                        {
                            if (ele.IsMonetaryType)
                            {
                                ele.Unit = unit_M;
                            }
                            else
                            {
                                ele.Unit = unit;
                            }
                        }
                    }
                }
                else
                {
                    ele.Context = context;
                    if (ele.IsNumericType)
                    {
                        // Monetary numerics use U1 and other numerics U2.
                        if (ele.IsMonetaryType)
                        {
                            ele.Unit = unit_M;
                        }
                        else
                        {
                            ele.Unit = unit;
                        }
                        // Fractions take the value as numerator over 1; decimalItemType keeps the
                        // text with two decimals declared; other numerics are reparsed and written
                        // with G29 and zero decimals, so 1234.500 becomes 1234.5 and 007 becomes
                        // 7. decimal.Parse uses the current culture and throws on non-numeric
                        // text.
                        if (ele.IsFractionNumericType)
                        {
                            ele.Numerator = decimal.Parse(value);
                            ele.Denominator = decimal.One;
                        }
                        else if (ele.Type == "decimalItemType")
                        {
                            ele.Decimals = "2";
                            ele.Value = value;
                        }
                        else
                        {
                            ele.Decimals = "0";
                            ele.Value = string.Format("{0:G29}", decimal.Parse(value));
                        }
                    }
                    else if (ele.Type == "sbrArmsLengthPricingMethodCodeItemType")
                    {
                        // Pricing method codes are zero-padded to two digits, so 3 becomes 03;
                        // text that is not an integer makes Convert.ToInt32 throw.
                        int num = Convert.ToInt32(value);
                        value = num.ToString("00");
                        ele.Value = value;
                    }
                    else if (ele.Name == "Report.Name.Text" || ele.Name == "Report.Statement.SearchCriteriaGroupStatus.Code")
                    {
                        // These two elements get each word capitalised by CapitalString.
                        ele.Value = CapitalString(value);
                    }
                    else
                    {
                        ele.Value = value;
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Error("Unable set SetSBRElementValue", ex);
                throw;
            }
        }
        #endregion Private methods

        private string GetFullElementName(XElement xe, XAttribute xa)
        {
            string elementName = "";
            if (xa == null)
            {
                if (xe.GetNamespaceOfPrefix(xe.Value.Split(':')[0]) == null)
                {
                    var childElement = xe.Elements().FirstOrDefault();
                    if (childElement != null)
                    {
                        string childName = childElement.Name.ToString();
                        elementName = "<" + childName + ">" + childElement.Value + "</" + childName + ">";
                    }
                }
                else
                    elementName = "{" + xe.GetNamespaceOfPrefix(xe.Value.Split(':')[0]) + "}" + xe.Value.Split(':')[1];
            }
            else
                elementName = "{" + xe.GetNamespaceOfPrefix(xa.Value.Split(':')[0]) + "}" + xa.Value.Split(':')[1];
            return elementName;
        }

        /// <summary>
        /// Reads MainDir and returns MainDir\SBR2\Taxonomy when that folder exists, or an empty
        /// string when it does not. A missing MainDir, or any error while reading it, throws.
        /// </summary>
        private string GetTaxonomyPath()
        {
            // Read registry entry
            try
            {
                string key = GetRegistryKeyValue("MainDir");
                if (!string.IsNullOrEmpty(key))
                {
                    if (!System.IO.Directory.Exists(key + "\\SBR2\\Taxonomy"))
                        return "";
                    else
                        return key = key + "\\SBR2\\Taxonomy";
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to get PLS path: " + ex.Message);
            }
            throw new Exception("Unable to get PLS path.");
        }

        /// <summary>
        /// Looks in the 32-bit registry view under Wow6432Node first, then falls back to the plain
        /// SOFTWARE path when that key or the value is missing there. Returns an empty string when
        /// neither location has the value.
        /// </summary>
        public string GetRegistryKeyValue(string key)
        {
            var regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Software Assistant\\Assistant");
            if (regKey == null)
            {
                regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Software Assistant\\Assistant");
                if (regKey != null)
                {
                    if (regKey.GetValue(key) != null)
                    {
                        return regKey.GetValue(key).ToString();
                    }
                }
            }
            else if (regKey.GetValue(key) == null)
            {
                regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Software Assistant\\Assistant");
                if (regKey != null)
                {
                    if (regKey.GetValue(key) != null)
                    {
                        return regKey.GetValue(key).ToString();
                    }
                }
            }
            else
                return regKey.GetValue(key).ToString();

            return "";

        }

        /// <summary>
        /// Replaces the session's configuration: the Schematron path is the SDK folder itself and
        /// the schema path its schema subfolder. CreateInstanceBase calls it before
        /// SBRSession.Init.
        /// </summary>
        private void SetConfigurationProperties(string sdkPath)
        {
            IDictionary<ConfigurationProperty, string> properties = new Dictionary<ConfigurationProperty, string>();
            properties.Add(ConfigurationProperty.SchematronPath, sdkPath);
            properties.Add(ConfigurationProperty.SchemaPath, sdkPath + "\\schema");
            SBRSession.ConfigurationProperties = properties;
        }

        /// <summary>
        /// Trims, splits on single spaces, capitalises each word's first letter and lowers the
        /// rest, then joins the words with no separator: "  hello WORLD " gives "HelloWorld". Empty
        /// parts from repeated spaces are skipped.
        /// </summary>
        private string CapitalString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                value = value.Trim();
                string[] strValues = value.Split(' ');
                if (strValues.Count() > 0)
                {
                    string joinedWords = "";
                    foreach (string val in strValues)
                    {
                        if (val.Length == 0)
                            continue;
                        var restOfWord = val.Substring(1);
                        joinedWords += val[0].ToString().ToUpper() + restOfWord.ToLower();
                    }
                    return joinedWords;
                }
            }
            return value;
        }

        /// <summary>
        /// Returns the index-th child, counting from 1, whose local name matches, ignoring
        /// namespaces; null when there are fewer matches.
        /// </summary>
        private static XElement LocateChildElement(XElement parent, string name, int index)
        {
            int indexCount = 0;
            foreach (XElement child in parent.Elements())
            {
                if (child.Name.LocalName == name)
                {
                    indexCount++;
                    if (indexCount == index)
                    {
                        return child;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Walks or builds the element path one segment per recursion and returns the element for
        /// the last segment, or parent itself when names is empty. A segment may carry a prefix
        /// resolved through nameSpaces and a [n] occurrence index. Existing children are reused,
        /// except that the last segment always gets a new element when multipleLastLevelSection is
        /// true. A non-empty attributeName is added to the final element.
        /// </summary>
        public static XElement createSection(XNamespace defaultNameSpace, Dictionary<string, XNamespace> nameSpaces, XElement parent, string[] names, string attributeName, string attributeValue, bool multipleLastLevelSection)
        {
            if (names.Any())
            {
                string nameToSearch = names[0];
                string prefix = CommonUtils.GetStringPart(nameToSearch, ":", 0);
                if (!string.IsNullOrEmpty(prefix))
                {
                    nameToSearch = CommonUtils.GetStringPart(nameToSearch, ":", 1);
                    if (string.IsNullOrEmpty(nameToSearch))  // Deal with colon in data
                    {
                        nameToSearch = names[0];
                    }
                }
                XName name;
                int occurenceNumber = 0;
                // For a segment such as Item[2], the part after '[' is "2]", its part before ']'
                // is "2", and the name is cut by that part's length plus one for the bracket,
                // leaving Item with occurrence 2. A number that fails to parse leaves occurrence
                // 0, so a plain name search is used.
                var indexWithBrackets = CommonUtils.GetStringPart(nameToSearch, "[", 1);
                if (!string.IsNullOrEmpty(indexWithBrackets))
                {
                    string number = CommonUtils.GetStringPart(indexWithBrackets, "]", 0);
                    if (number != indexWithBrackets)
                    {
                        var ok = int.TryParse(number, out occurenceNumber);
                        nameToSearch = nameToSearch.Substring(0, nameToSearch.Length - indexWithBrackets.Length - 1);
                    }
                }

                // A prefix not in the map falls back to the default namespace, which is null on
                // the interposed route and then gives an unqualified name.
                if (!string.IsNullOrEmpty(prefix) && nameSpaces != null && nameSpaces.ContainsKey(prefix))
                {
                    name = nameSpaces[prefix] + nameToSearch;
                }
                else
                {
                    name = defaultNameSpace != null ? defaultNameSpace + nameToSearch : nameToSearch;
                }

                // For single last level section we will create the node later way below, otherwise search as normal
                XElement searchNode = null;
                // Searching is skipped only for the last segment when multipleLastLevelSection is
                // true. An indexed search matches by local name, while Element(name) matches the
                // full qualified name and returns the first such child.
                if (names.Length > 1 || !multipleLastLevelSection)
                {
                    if (occurenceNumber > 0)
                    {
                        searchNode = LocateChildElement(parent, nameToSearch, occurenceNumber);
                    }
                    else
                    {
                        searchNode = parent.Element(name); 
                    }
                }

                // A missing element is appended, so new siblings follow existing ones in creation
                // order; an index larger than the existing count creates just one new element, not
                // the ones before it.
                if (searchNode == null)
                {
                    searchNode = new XElement(name);
                    parent.Add(searchNode);
                }

                var remainingParts = new List<string>();
                for (int i = 1; i < names.Length; i++)
                {
                    remainingParts.Add(names[i]);
                }

                // Recurses into the found or created element with the remaining segments, so the
                // deepest element is what the caller receives.
                if (remainingParts.Any())
                {
                    return createSection(defaultNameSpace, nameSpaces, searchNode, remainingParts.ToArray(), attributeName, attributeValue, multipleLastLevelSection);
                }

                if (!string.IsNullOrEmpty(attributeName))
                {
                    // Add attribute if it is required
                    try
                    {
                        searchNode.Add(new XAttribute(attributeName, attributeValue));
                    }
                    catch (System.InvalidOperationException)
                    {
                        // Ignore duplicates
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Error in PrefillTransform attributeName:" + attributeName + " attributeValue:" + attributeValue, ex);
                    }
                }
                return searchNode;
            }
            return parent;
        }
	}
}
