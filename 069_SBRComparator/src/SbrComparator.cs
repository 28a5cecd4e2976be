/*
 * Compares two XML documents holding XBRL facts and records how they differ. After loading,
 * CompareDocuments turns each document into a list of facts: every element that has a contextRef
 * attribute inside an xbrl root, keyed by form name, element name and the context's segment
 * members. It records keys found on only one side as missing elements, then records facts that
 * share a key but have different values. All results go into ErrorList, which CompareDocuments
 * clears first, so loading must come before comparing. The CSV text properties and
 * WriteComparisonResultsToFiles rebuild their output from ErrorList each time they are read.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;

namespace SBRComparator
{
    public class SbrComparator
    {
        /// <summary>
        /// Joins key parts. For form "vat", element "Revenue" and segment members "m1" and "m2" the
        /// key is "vat&amp;Revenue&amp;m1&amp;m2"; with no segment members it is
        /// "vat&amp;Revenue&amp;", ending in the separator.
        /// </summary>
        private const string KeySeparator = "&";
        /// <summary>
        ///     XmlDocument A
        /// </summary>
        private XmlDocument DocA { get; }

        /// <summary>
        ///     XmlDocument B
        /// </summary>
        private XmlDocument DocB { get; }

        /// <summary>
        ///     Files comparison result in StringBuilder
        /// </summary>
        private StringBuilder MissingElements => GetMissingElementErrors();

        /// <summary>
        /// Like MissingElements, this is rebuilt from ErrorList on every read, so it shows only the
        /// header line until CompareDocuments has run.
        /// </summary>
        private StringBuilder DifferentValueElements => GetDifferentValueErrors();

        public SbrComparisonErrorList ErrorList { get; set; }

        /// <summary>
        /// Initialize XmlDocument
        /// </summary>
        public SbrComparator()
        {
            // With no resolver, LoadXml does not fetch external resources such as DTDs referenced
            // by the input.
            this.DocA = new XmlDocument { XmlResolver = null };
            this.DocB = new XmlDocument { XmlResolver = null };
            this.ErrorList = new SbrComparisonErrorList();
        }

        /// <summary>
        /// Load xml-file to XmlDocument
        /// </summary>
        /// <param name="filePathA"></param>
        /// <param name="filePathB"></param>
        public void LoadFiles(string filePathA, string filePathB)
        {
            var stringA = File.ReadAllText(filePathA);
            var stringB = File.ReadAllText(filePathB);
            this.LoadStringData(stringA, stringB);
        }


        /// <summary>
        /// Load string to XmlDocument
        /// </summary>
        /// <param name="fileA"></param>
        /// <param name="fileB"></param>
        public void LoadStringData(string fileA, string fileB)
        {
            // Whitespace-only input is rejected before parsing; a null argument throws at Trim,
            // and malformed XML throws from LoadXml.
            if (fileA.Trim().Length == 0 || fileB.Trim().Length == 0)
            {
                throw new System.Exception("One of input file is empty");
            }

            this.DocA.LoadXml(fileA);
            this.DocB.LoadXml(fileB);
        }

        public void WriteComparisonResultsToFiles(string filePath)
        {
            // Appends the file names with a backslash, so filePath should be a folder without a
            // trailing separator; existing files are overwritten.
            File.WriteAllText(filePath + "\\MissingElements.csv", this.MissingElements.ToString());
            File.WriteAllText(filePath + "\\DifferentValueElements.csv", this.DifferentValueElements.ToString());
        }

        /// <summary>
        /// Main Comparison method.
        /// Can use this.MissingElements and this.DifferentValueElements after this method.
        /// </summary>
        public void CompareDocuments()
        {
            // Without this, repeated comparisons would add duplicate errors to the same list.
            this.ErrorList.Clear();
            var listA = this.GetSbrList(this.DocA);
            var listB = this.GetSbrList(this.DocB);

            // Arguments go B first to match the MissingNodes signature. It must run before
            // DifferentValues, because DifferentValues removes matched facts from both lists.
            this.MissingNodes(listB, listA);
            this.DifferentValues(listA, listB);
        }

        /// <summary>
        /// Builds the fact list for one document. "//xbrl" matches only xbrl elements in no
        /// namespace. If there are none, it falls back to direct children of Payload elements whose
        /// local name is xbrl, which also catches a namespaced xbrl.
        /// </summary>
        private List<SbrData> GetSbrList(XmlDocument doc)
        {
            var response = new List<SbrData>();

            var xbrlNodes = doc.SelectNodes("//xbrl");
            var xbrlNodesList = new List<XmlNode>();
            if (xbrlNodes != null && xbrlNodes.Count <= 0)
            {
                var payLoadNodes = doc.SelectNodes("//Payload");
                foreach (XmlNode root in payLoadNodes)
                {
                    foreach (XmlNode element in root.ChildNodes)
                    {
                        if (element.LocalName == "xbrl")
                        {
                            xbrlNodesList.Add(element);
                        }
                    }
                }
            }
            else if (xbrlNodes != null)
            {
                foreach (XmlNode node in xbrlNodes)
                {
                    xbrlNodesList.Add(node);
                }

            }

            // Any descendant carrying a contextRef attribute counts as a fact, at any depth.
            var xPath = @".//*[@contextRef]";
            foreach (XmlNode xbrlNode in xbrlNodesList)
            {
                var childNodes = xbrlNode.SelectNodes(xPath);

                var formName = string.Empty;
                // Only the first schemaRef child is used. Its xlink:href file name, cut at the
                // first dot, becomes the form name, so "forms/vat-2.xsd" gives "vat-2". If the
                // attribute is missing or empty, the form name stays empty.
                foreach (XmlNode element in xbrlNode.ChildNodes)
                {
                    if (element.LocalName == "schemaRef")
                    {
                        var att = element.Attributes?["xlink:href"];
                        if (att == null || string.IsNullOrEmpty(att.Value))
                            break;
                        formName = Path.GetFileName(att.Value).Split(new[] { "." }, System.StringSplitOptions.None)[0];
                        break;
                    }

                }
                var xmlItemList = XmlToList(childNodes, xbrlNode);
                foreach (var item in xmlItemList)
                {
                    item.FormType = formName;
                    // The form-name prefix keeps the same fact from different forms from matching.
                    item.Key = formName + KeySeparator + item.Key;
                    response.Add(item);
                }
            }
            return response;
        }

        /// <summary>
        /// Both lists are changed in place. First, each A fact with the same key and ordinally
        /// equal value as some B fact is removed together with one such B fact, so duplicates pair
        /// off one to one. The remaining facts are joined by key; a key with two A facts and two B
        /// facts yields four pairs. Only pairs whose values differ are kept.
        /// </summary>
        private void DifferentValues(List<SbrData> membersA, List<SbrData> membersB)
        {
            #region remove duplicate Values
            for (int i = 0; i < membersA.Count; i++)
            {
                SbrData current = null;
                if (membersA.Count >= i)
                {
                    current = membersA[i];
                }
                if (current != null && membersB.Where(b => String.Equals(b.Value, current.Value, StringComparison.Ordinal) && b.Key == current.Key).Any())
                {
                    var currentB = membersB.First(b => String.Equals(b.Value, current.Value, StringComparison.Ordinal) && b.Key == current.Key);

                    membersB.Remove(currentB);
                    // Stepping i back keeps the element that moved into slot i from being skipped.
                    membersA.RemoveAt(i--);
                }
            }
            #endregion
            var result = (from x in membersA
                          join y in membersB on x.Key equals y.Key
                          select new SbrValues
                          {
                              Key = x.Key,
                              LocalName = x.LocalName,
                              ValueA = x.Value,
                              ValueB = y.Value,
                              ContextReferenceA = x.ContextRef,
                              ContextReferenceB = y.ContextRef,
                              FormTypeA = x.FormType,
                              FormTypeB = y.FormType
                          }).Where(z => !z.ValueA.Equals(z.ValueB)).ToList();

            for (int i = 0; i < result.Count; i++)
            {
                SbrValues current = null;
                if (result.Count >= i)
                {
                    current = result[i];
                }

                // Both values were uppercased, so "1.0E3" and "1000" still parse as equal numbers.
                // Parsing uses the invariant culture, so the dot is always the decimal separator.
                if (double.TryParse(current.ValueA, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double valueA) && double.TryParse(current.ValueB, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double valueB))
                {
                    // Pairs are dropped as equal when both values parse as numbers within 0.00001.
                    // For example, "1,000" and "1000" both parse to 1000 because thousands
                    // separators are allowed.
                    if (System.Math.Abs(valueA - valueB) < 0.00001)
                    {
                        // Stepping i back again keeps the loop from skipping the next pair.
                        result.RemoveAt(i--);
                    }
                }
            }

            foreach (var item in result)
            {
                // MissingInA is always false for value differences.
                this.ErrorList.AddError(ComparisonErrorType.DifferentValue, false, item);
            }
        }

        /// <summary>
        /// from A list to B minus B List is missing Nodes
        /// </summary>
        /// <param name="membersB"></param>
        /// <param name="membersA"></param>
        private void MissingNodes(List<SbrData> membersB, List<SbrData> membersA)
        {
            // Matching is by ordinal key only. A B fact whose key appears anywhere in A is not
            // reported, even if B holds more copies of that key than A.
            var missingInA = membersB.Where(x => !membersA.Any(x2 => x2.Key.Equals(x.Key))).ToList();
            var missingInB = membersA.Where(x => !membersB.Any(x2 => x2.Key.Equals(x.Key))).ToList();
            this.MissingElementsCsv(missingInA, true);
            this.MissingElementsCsv(missingInB, false);
        }

        /// <summary>
        /// For each fact, adds one MissingElement error. When targetIsA is true the fact came from
        /// B, so only the B side is filled; otherwise only the A side is filled. The empty side
        /// stays null.
        /// </summary>
        private void MissingElementsCsv(List<SbrData> lstMissingInA, bool targetIsA)
        {
            foreach (var item in lstMissingInA)
            {
                var values = new SbrValues();
                values.Key = item.Key;
                values.LocalName = item.LocalName;
                if (targetIsA)
                {
                    values.ContextReferenceB = item.ContextRef;
                    values.ValueB = item.Value;
                    values.FormTypeB = item.FormType;
                }
                else
                { 
                    values.ContextReferenceA = item.ContextRef;
                    values.ValueA = item.Value;
                    values.FormTypeA = item.FormType;
                }
                this.ErrorList.AddError(ComparisonErrorType.MissingElement, targetIsA, values);
            }
        }
        
        /// <summary>
        /// Parses xmlNodeList to List of SbrData
        /// </summary>
        /// <param name="factNodes"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        static List<SbrData> XmlToList(XmlNodeList factNodes, XmlNode doc)
        {
            // Finds the context whose id equals the fact's contextRef anywhere under the xbrl
            // node, then its entity/segment explicitMember or typedMember children. local-name()
            // ignores namespaces. Their inner texts are joined in document order into the key.
            const string XPathKey = @".//*[local-name()='context'][@id = '{0}']/*[local-name()='entity']/*[local-name()='segment']/*[local-name()='explicitMember' or local-name()='typedMember']";

            // Value uses InnerXml, so child markup is part of it. Uppercasing makes values that
            // differ only in letter case compare as equal.
            return factNodes.Cast<XmlNode>()
                  .Select(node => new SbrData
                   {
                       Key = node.LocalName.Trim() + KeySeparator + string.Join(KeySeparator, doc.SelectNodes(string.Format(XPathKey, node.Attributes?["contextRef"].Value)).Cast<XmlNode>().Select(x => x.InnerText)),
                       LocalName = node.LocalName.Trim(),
                       Value = node.InnerXml.Trim().ToUpper(),
                       ContextRef = node.Attributes?["contextRef"].Value
                   }).ToList();
        }

        private StringBuilder GetMissingElementErrors()
        {
            return GetMissingElementErrors(this.ErrorList);
        }

        /// <summary>
        /// Writes one row per MissingElement error. The context reference and value come from
        /// whichever side holds the fact, and the last column says "Missing in A" or "Missing in
        /// B".
        /// </summary>
        public static StringBuilder GetMissingElementErrors(List<SBRComparisonError> errorList)
        {
            var csv = new StringBuilder();
            csv.AppendLine("LocalName, ContextReference, Value, Missing in:");

            var toLookForErrors = errorList.Where(e => e.ComparisonErrorType == ComparisonErrorType.MissingElement);

            foreach (var item in toLookForErrors)
            {
                var csvLine = $"{item.SbrValues.LocalName}" +
                                  $",{(item.MissingInA ? item.SbrValues.ContextReferenceB : item.SbrValues.ContextReferenceA)}" +
                                  $",{(item.MissingInA ? item.SbrValues.ValueB : item.SbrValues.ValueA)}" +
                                  $",Missing in {(item.MissingInA ? "A" : "B")}";
                csv.AppendLine(csvLine);
            }

            return csv;
        }

        private StringBuilder GetDifferentValueErrors()
        {
            return GetDifferentValueErrors(this.ErrorList);
        }

        /// <summary>
        /// Writes one row per DifferentValue error with both sides' context references and values.
        /// The Key column contains the "&amp;"-joined key parts.
        /// </summary>
        public static StringBuilder GetDifferentValueErrors(List<SBRComparisonError> errorList)
        {
            var csv = new StringBuilder();
            csv.AppendLine("Key, LocalName, ContextReferenceA, ValueA, ContextReferenceB, ValueB");

            var toLookForErrors = errorList.Where(e => e.ComparisonErrorType == ComparisonErrorType.DifferentValue);

            foreach (var item in toLookForErrors)
            {
                var csvLine = $"{item.SbrValues.Key}" +
                                  $",{item.SbrValues.LocalName}" +
                                  $",{item.SbrValues.ContextReferenceA}" +
                                  $",{item.SbrValues.ValueA}" +
                                  $",{item.SbrValues.ContextReferenceB}" +
                                  $",{item.SbrValues.ValueB}";
                csv.AppendLine(csvLine);
            }

            return csv;
        }
    }
}
