using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SBRLibrary;

namespace SBRMapping
{
    /// <summary>
    /// The ELS mapping: reading a form's ELS data, and mapping it to and from SBR instances with the
    /// mapping templates.
    /// ELS data is a run of fields, each "^" + a three-character tag + the value (up to the next
    /// "^"; line breaks between fields are dropped). "AWR" opens a return and names its form, "YYY"
    /// gives the financial year, "ARA" and "ARB" the start and end of the period, "XXX" + a schedule
    /// code opens a schedule, and "ZZZ" ends the data; the numbered tags ("001", "002", ...) are the
    /// form's own fields. A section (the form, or one schedule) runs from its opening field to the
    /// next "XXX" or "ZZZ" field.
    /// </summary>
    public class MappingHelper
    {
        public MappingHelperService MappingHelperService { get; } = new MappingHelperService();

        /// <summary>
        /// The fields of ELS data in order, each as its tag followed by its value.
        /// </summary>
        public List<string> ReadElsData(string eData)
        {
            return eData.Split('^').Select(f => f.Trim('\r', '\n')).Where(f => f.Length > 0).ToList();
        }

        /// <summary>
        /// The schedules in the ELS data: the position and field of each "XXX" field, and of the
        /// closing "ZZZ" field.
        /// </summary>
        public List<Tuple<int, string>> GetScheduleList(string eData, int? year, string formType)
        {
            return ReadElsData(eData).Select((field, index) => Tuple.Create(index, field))
                .Where(f => f.Item2.StartsWith("XXX") || f.Item2.StartsWith("ZZZ")).ToList();
        }

        /// <summary>
        /// The ELS data of a returned document: "AWR" + code, each template field found in the
        /// document (a context's identifier and dates, each fact of an item, in template order) and
        /// "ZZZ". Empty when there is no template or no field is found.
        /// </summary>
        public string GenerateElsFile(XElement document, string mappingTemplate, string code)
        {
            if (string.IsNullOrEmpty(mappingTemplate))
            {
                return string.Empty;
            }

            XElement template = XElement.Parse(mappingTemplate);
            XNamespace xbrli = "http://www.xbrl.org/2003/instance";
            var fields = new List<string>();
            foreach (XElement context in template.Elements("Context"))
            {
                XElement found = document.Elements(xbrli + "context").FirstOrDefault(c => (string)c.Attribute("id") == (string)context.Attribute("ID"));
                AddField(fields, (string)context.Attribute("Identifier"), found?.Descendants(xbrli + "identifier").FirstOrDefault());
                AddField(fields, (string)context.Attribute("StartDate"), found?.Descendants(xbrli + "startDate").FirstOrDefault() ?? found?.Descendants(xbrli + "instant").FirstOrDefault());
                AddField(fields, (string)context.Attribute("EndDate"), found?.Descendants(xbrli + "endDate").FirstOrDefault() ?? found?.Descendants(xbrli + "instant").FirstOrDefault());
            }

            foreach (XElement item in template.Descendants("Item"))
            {
                XName name = MappingHelperService.ElementName(template, (string)item.Attribute("Element"));
                foreach (XElement fact in document.Descendants(name).Where(f => (string)f.Attribute("contextRef") == (string)item.Attribute("Context")))
                {
                    AddField(fields, (string)item.Attribute("ELS"), fact);
                }
            }

            return fields.Count == 0 ? string.Empty : "^AWR" + code + string.Concat(fields) + "^ZZZ";
        }

        private static void AddField(List<string> fields, string tag, XElement value)
        {
            if (!string.IsNullOrEmpty(tag) && value != null)
            {
                fields.Add("^" + tag + value.Value.Trim());
            }
        }
    }

    /// <summary>
    /// A mapping template (SBRMapping/Templates/&lt;form&gt;&lt;year&gt;.xml, built into the service) says
    /// which ELS field fills which part of a form's instance: Namespace (a prefix the element names
    /// use), Context (its identifier and dates come from the fields named by Identifier, StartDate
    /// and EndDate, in the section or else the first in the data; Dimension children are its
    /// explicit members), Schedule (a schedule code that
    /// may follow the form, and whether it may come more than once), Item (the field named by ELS
    /// fills Element in Context; a plain XML form gives TargetXPath instead) and Tuple (its items;
    /// the n-th value of a field goes into the n-th occurrence). The root names the form, and
    /// XMLRootName and XMLRootNamespace for a plain XML form.
    /// </summary>
    public class MappingHelperService
    {
        /// <summary>
        /// Maps the ELS data of the form (index 0) or of the schedule whose opening field is at
        /// index, with the template of the form (or scheduleType) and the data's year. Null when
        /// there is no template for them.
        /// </summary>
        public DataObject PopulateRequest(int index, string tag, string eData, string abn, ref string requestType, string scheduleType, int occurrence, out FormObject formObject)
        {
            List<string> elsList = new MappingHelper().ReadElsData(eData);
            string formType = string.IsNullOrEmpty(tag) ? GetValueFromElsList(elsList, "AWR") : scheduleType;
            string year = GetValueFromElsList(elsList, "YYY") ?? string.Empty;
            string templateText = GetMappingTemplateFromResourceFile(formType, year);
            formObject = new FormObject { FormType = formType };
            if (templateText == null)
            {
                return null;
            }

            XElement template = XElement.Parse(templateText);
            int start = string.IsNullOrEmpty(tag) ? 0 : index + 1;
            List<string> section = elsList.Skip(start).TakeWhile(f => !f.StartsWith("XXX") && !f.StartsWith("ZZZ")).ToList();

            int parsedYear;
            var dataObject = new DataObject
            {
                FormType = formType,
                RequestType = requestType,
                Year = int.TryParse(year, out parsedYear) ? parsedYear : (int?)null,
                XMLRootName = (string)template.Attribute("XMLRootName")
            };
            formObject.XMLRootNamespace = (string)template.Attribute("XMLRootNamespace");
            dataObject.XmlnsExtraNamespaces.AddRange(template.Elements("Namespace").Select(n => new DataObject.NameValue { Name = (string)n.Attribute("Name"), Value = (string)n.Attribute("Value") }));

            foreach (XElement context in template.Elements("Context"))
            {
                var contextItem = new DataObject.ContextItem
                {
                    ContextID = (string)context.Attribute("ID"),
                    Identifier = GetValueFromElsList(section, (string)context.Attribute("Identifier")) ?? GetValueFromElsList(elsList, (string)context.Attribute("Identifier")),
                    IdentifierType = (string)context.Attribute("IdentifierType"),
                    StartDate = GetValueFromElsList(section, (string)context.Attribute("StartDate")) ?? GetValueFromElsList(elsList, (string)context.Attribute("StartDate")),
                    EndDate = GetValueFromElsList(section, (string)context.Attribute("EndDate")) ?? GetValueFromElsList(elsList, (string)context.Attribute("EndDate"))
                };
                contextItem.DimensionList.AddRange(context.Elements("Dimension").Select(d => new DimensionItem { Key = (string)d.Attribute("Key"), Value = (string)d.Attribute("Value") }));
                dataObject.ContextList.Add(contextItem);
            }

            AddItems(template, template, null, section, dataObject);
            return dataObject;
        }

        /// <summary>
        /// Adds the items of the template's root or of one tuple. A tuple gets an occurrence for
        /// each index at which one of its fields has a value.
        /// </summary>
        private static void AddItems(XElement template, XElement parent, string tupleID, List<string> section, DataObject dataObject)
        {
            var tupleIndexes = new SortedSet<int>();
            foreach (XElement item in parent.Elements("Item"))
            {
                string tag = (string)item.Attribute("ELS");
                List<string> values = section.Where(f => f.StartsWith(tag)).Select(f => f.Substring(tag.Length)).ToList();
                for (int i = 0; i < values.Count; i++)
                {
                    dataObject.ItemList.Add(new DataObject.Item
                    {
                        DataValue = values[i],
                        ELS = tag,
                        UniqueID = item.Attribute("Element") == null ? null : ElementName(template, (string)item.Attribute("Element")).ToString(),
                        TargetXPath = (string)item.Attribute("TargetXPath"),
                        ContextID = (string)item.Attribute("Context"),
                        TupleItemID = tupleID,
                        TupleIndex = tupleID == null ? 0 : i + 1
                    });
                    tupleIndexes.Add(i + 1);
                }
            }

            foreach (XElement tuple in parent.Elements("Tuple"))
            {
                AddItems(template, tuple, ElementName(template, (string)tuple.Attribute("Element")).ToString(), section, dataObject);
            }

            if (tupleID != null)
            {
                dataObject.TupleItemList.AddRange(tupleIndexes.Select(i => new DataObject.TupleItem { ItemID = tupleID, TupleIndex = i }));
            }
        }

        /// <summary>
        /// An element name of a template ("prefix:name") with its namespace.
        /// </summary>
        internal static XName ElementName(XElement template, string name)
        {
            int colon = name.IndexOf(':');
            XElement ns = template.Elements("Namespace").FirstOrDefault(n => (string)n.Attribute("Name") == name.Substring(0, Math.Max(colon, 0)));
            return XName.Get(name.Substring(colon + 1), (string)ns?.Attribute("Value") ?? string.Empty);
        }

        /// <summary>
        /// The value of the first field with the tag, or null.
        /// </summary>
        public string GetValueFromElsList(List<string> elsList, string tag)
        {
            return string.IsNullOrEmpty(tag) ? null : elsList.Where(f => f.StartsWith(tag)).Select(f => f.Substring(tag.Length)).FirstOrDefault();
        }

        /// <summary>
        /// The form of a schedule code as the template of the form and year lists it (empty when it
        /// does not), and whether the schedule may come more than once.
        /// </summary>
        public static string GetScheduleType(string tag, out bool isMultiple, string formType, string year)
        {
            string templateText = new MappingHelperService().GetMappingTemplateFromResourceFile(formType, year);
            XElement schedule = templateText == null ? null : XElement.Parse(templateText).Elements("Schedule").FirstOrDefault(s => (string)s.Attribute("Tag") == tag);
            isMultiple = (bool?)schedule?.Attribute("Multiple") ?? false;
            return (string)schedule?.Attribute("FormType") ?? string.Empty;
        }

        /// <summary>
        /// The text of the template of a form (or document code) and year, or null when the service
        /// holds none.
        /// </summary>
        public string GetMappingTemplateFromResourceFile(string code, string templateYear)
        {
            using (Stream stream = typeof(MappingHelperService).Assembly.GetManifestResourceStream("SBRMapping.Templates." + code + templateYear + ".xml"))
            {
                if (stream == null)
                {
                    return null;
                }

                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
