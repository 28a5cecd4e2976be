/*
 * Builds an XBRL instance in memory through chained calls. Contexts always go on the root, while
 * facts and tuples go under the builder's current parent element. A Tuple call hands its callback
 * a second builder that shares the root and form namespace but adds to the new tuple element, so
 * nesting needs no other state. The finished root can be loaded as an SBRDocument, wrapped as a
 * lodgement, or saved to a file.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using SBRLibrary;

namespace Pribeza.Tests
{
    /// <summary>
    /// Builds a small XBRL instance for a test: contexts with explicit ("Dimension=Member") and typed
    /// ("Dimension:=value") members, facts (a null value is nil) and tuples.
    /// </summary>
    public class Instance
    {
        public static readonly XNamespace Xbrli = "http://www.xbrl.org/2003/instance";
        public static readonly XNamespace Xbrldi = "http://xbrl.org/2006/xbrldi";
        public static readonly XNamespace Dims = "http://www.sbr.gov.au/dims";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// The form namespace for every fact and tuple name; the root declares it under the "tns"
        /// prefix.
        /// </summary>
        readonly XNamespace ns;
        /// <summary>
        /// The element that Fact and Tuple add to: the root for the top builder, and the tuple
        /// element for a nested one.
        /// </summary>
        readonly XElement parent;
        public XElement Xml { get; }

        public Instance(string formNamespace)
        {
            ns = formNamespace;
            Xml = parent = new XElement(Xbrli + "xbrl",
                new XAttribute(XNamespace.Xmlns + "xbrli", Xbrli.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "xbrldi", Xbrldi.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "dims", Dims.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "tns", formNamespace));
        }

        Instance(Instance root, XElement tuple)
        {
            ns = root.ns;
            Xml = root.Xml;
            parent = tuple;
        }

        /// <summary>
        /// A duration context; start "yyyy-mm-dd" or an instant context when end is null.
        /// </summary>
        public Instance PeriodContext(string id, string start, string end, params string[] dimensions)
        {
            // A typed member such as "XDimension:=7" becomes dimension "dims:XDimension" holding a
            // dims:X element with text 7, since every "Dimension" is removed from the element
            // name. An explicit "A=B" becomes dimension "dims:A" with value "dims:B".
            var segment = new XElement(Xbrli + "segment", dimensions.Select(d => d.Contains(":=")
                ? new XElement(Xbrldi + "typedMember", new XAttribute("dimension", "dims:" + d.Substring(0, d.IndexOf(":="))),
                    new XElement(Dims + d.Substring(0, d.IndexOf(":=")).Replace("Dimension", ""), d.Substring(d.IndexOf(":=") + 2)))
                : new XElement(Xbrldi + "explicitMember", new XAttribute("dimension", "dims:" + d.Split('=')[0]), "dims:" + d.Split('=')[1])));
            // Contexts go on the root even when called from a tuple builder. The segment is left
            // out when there are no dimensions, because XElement skips null content.
            Xml.Add(new XElement(Xbrli + "context", new XAttribute("id", id),
                new XElement(Xbrli + "entity",
                    new XElement(Xbrli + "identifier", new XAttribute("scheme", "http://www.pribeza.gov.au/tfn"), "123456782"),
                    dimensions.Length > 0 ? segment : null),
                new XElement(Xbrli + "period", end == null
                    ? new object[] { new XElement(Xbrli + "instant", start) }
                    : new object[] { new XElement(Xbrli + "startDate", start), new XElement(Xbrli + "endDate", end) })));
            return this;
        }

        public Instance Context(string id, params string[] dimensions)
        {
            return PeriodContext(id, "2016-07-01", "2017-06-30", dimensions);
        }

        public Instance Fact(string context, string name, string value)
        {
            // A null value adds xsi:nil="true" and no text. The null attribute for a non-null
            // value and the null content for a null value are both skipped.
            parent.Add(new XElement(ns + name, new XAttribute("contextRef", context),
                value == null ? new XAttribute(Xsi + "nil", "true") : null, value));
            return this;
        }

        public Instance Tuple(string name, Action<Instance> children)
        {
            var tuple = new XElement(ns + name);
            parent.Add(tuple);
            // The callback's facts land inside the tuple. This builder is returned, so chaining
            // continues at the outer level.
            children(new Instance(this, tuple));
            return this;
        }

        public SBRDocument Document()
        {
            return SBRDocument.Load(Xml);
        }

        /// <summary>
        /// The instance as the program hands it to CSharpValidation.Validate.
        /// </summary>
        public ExtendedSBRDocument Lodged(string formType, string subFormType = null)
        {
            return new ExtendedSBRDocument { SbrDocument = Document(), InstanceMapping = new FormObject { FormType = formType, SubFormType = subFormType }, payload = Xml };
        }

        /// <summary>
        /// Saves the instance to a new temporary file, for the program's start, and gives its path.
        /// </summary>
        public string Save()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call gets a new name.
            // The file is not deleted here.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            Xml.Save(file);
            return file;
        }
    }
}
