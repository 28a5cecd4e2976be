// Stand-in for the SBR XBRL API's document (outside code that can't be had): reads an XBRL
// instance (contexts, segments with explicit and typed members, facts, fractions, nil facts and
// nested tuples) with System.Xml into the maps the consumers read. No taxonomy.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Au.Gov.Sbr.Xbrl
{
    internal static class XbrlNames
    {
        public static readonly XNamespace Xbrli = "http://www.xbrl.org/2003/instance";
        public static readonly XNamespace Xbrldi = "http://xbrl.org/2006/xbrldi";
        public static readonly XNamespace Link = "http://www.xbrl.org/2003/linkbase";
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Turns a "prefix:name" text into "{namespace}name" with the prefixes in scope at the element.
        /// </summary>
        public static string Clark(XElement scope, string qname)
        {
            qname = (qname ?? string.Empty).Trim();
            int colon = qname.IndexOf(':');
            string prefix = colon < 0 ? string.Empty : qname.Substring(0, colon);
            XNamespace ns = colon < 0 ? scope.GetDefaultNamespace() : scope.GetNamespaceOfPrefix(prefix);
            return "{" + (ns == null ? string.Empty : ns.NamespaceName) + "}" + qname.Substring(colon + 1);
        }
    }
}

namespace Au.Gov.Sbr.Xbrl.Document
{
    /// <summary>
    /// Facts by context id; a context with no facts gives null.
    /// </summary>
    public class SBRElementsByContextId : Dictionary<string, IList<SBRElement>>
    {
        public new IList<SBRElement> this[string contextId]
        {
            get
            {
                IList<SBRElement> elements;
                return contextId != null && TryGetValue(contextId, out elements) ? elements : null;
            }
        }
    }

    public class SBRDocument
    {
        /// <summary>
        /// Contexts by id, in document order.
        /// </summary>
        public IDictionary<string, SBRContext> ContextsMap { get; } = new Dictionary<string, SBRContext>();

        /// <summary>
        /// The top-level facts and tuples by "{namespace}name": the first of each name, whose
        /// Occurrences hold all of them.
        /// </summary>
        public IDictionary<string, SBRElement> PopulatedChildElementsMap { get; } = new Dictionary<string, SBRElement>();

        /// <summary>
        /// Every fact (in tuples too) by its context id, in document order.
        /// </summary>
        public SBRElementsByContextId ElementsByContextId { get; } = new SBRElementsByContextId();

        // Writer side (SBRLibrary's InstanceHelper).
        public IDictionary<string, SBRElement> ChildElementsMap => PopulatedChildElementsMap;
        public IDictionary<string, SBRUnit> UnitsMap { get; } = new Dictionary<string, SBRUnit>();

        public SBRPeriod CreateDurationPeriod(string start, string end)
        {
            return new SBRDurationPeriod(ParseDate(start), ParseDate(end));
        }

        public SBRPeriod CreateInstantPeriod(string instant)
        {
            return new SBRInstantPeriod(ParseDate(instant));
        }

        public SBRExplicitDimensionDomain CreateExplicitDimensionDomain(string dimension, string domain)
        {
            return new SBRExplicitDimensionDomain(dimension, domain);
        }

        public SBRTypedDimensionDomain CreateTypedDimensionDomain(string dimension, object value)
        {
            return new SBRTypedDimensionDomain(dimension);
        }

        public SBRContext CreateContext(string id, IList<SBRExplicitOrTypedDimensionDomain> domains, string identifier, string scheme, SBRPeriod period)
        {
            var context = new SBRContext { Id = id, EntityIdentifier = identifier, EntityScheme = scheme, Period = period, Segment = domains.Count > 0 ? new SBRSegment(domains, null) : null };
            ContextsMap[id] = context;
            return context;
        }

        public SBRUnit CreateSimpleUnit(string id, SBRUnit_StandardMeasure measure)
        {
            var unit = new SBRUnit { Id = id, Measure = measure };
            UnitsMap[id] = unit;
            return unit;
        }

        public void EnableAutoContextSettingForTupleItems()
        {
        }

        public void DisableSingleContextUseForTupleItems()
        {
        }

        public void EnableDuplicateContextsAllowed()
        {
        }

        public IList<Au.Gov.Sbr.Xbrl.Error.SBRValidationError> Validate()
        {
            throw new NotSupportedException("Validating a report needs the SBR taxonomy, which the SBR API stand-in does not have.");
        }

        public void Produce(DOMResult result, bool indent)
        {
            throw new NotSupportedException("Producing a report needs the SBR taxonomy, which the SBR API stand-in does not have.");
        }

        private static DateTime? ParseDate(string date)
        {
            DateTime value;
            return DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : (DateTime?)null;
        }

        /// <summary>
        /// Reads an XBRL instance (its xbrli:xbrl element).
        /// </summary>
        public static SBRDocument Load(XElement instance)
        {
            var document = new SBRDocument();
            foreach (XElement context in instance.Elements(XbrlNames.Xbrli + "context"))
            {
                var sbrContext = ReadContext(context);
                document.ContextsMap[sbrContext.Id] = sbrContext;
            }

            document.ReadChildren(instance, null, document.PopulatedChildElementsMap, null);
            return document;
        }

        private static SBRContext ReadContext(XElement context)
        {
            XElement entity = context.Element(XbrlNames.Xbrli + "entity");
            XElement identifier = entity?.Element(XbrlNames.Xbrli + "identifier");
            XElement period = context.Element(XbrlNames.Xbrli + "period");
            XElement segment = entity?.Element(XbrlNames.Xbrli + "segment") ?? context.Element(XbrlNames.Xbrli + "scenario");

            var sbrContext = new SBRContext
            {
                Id = (string)context.Attribute("id"),
                EntityIdentifier = identifier?.Value.Trim(),
                EntityScheme = (string)identifier?.Attribute("scheme")
            };

            if (period?.Element(XbrlNames.Xbrli + "instant") != null)
            {
                sbrContext.Period = new SBRInstantPeriod(ReadDate(period.Element(XbrlNames.Xbrli + "instant")));
            }
            else if (period?.Element(XbrlNames.Xbrli + "startDate") != null || period?.Element(XbrlNames.Xbrli + "endDate") != null)
            {
                sbrContext.Period = new SBRDurationPeriod(ReadDate(period.Element(XbrlNames.Xbrli + "startDate")), ReadDate(period.Element(XbrlNames.Xbrli + "endDate")));
            }

            if (segment != null)
            {
                var domains = new List<SBRExplicitOrTypedDimensionDomain>();
                foreach (XElement member in segment.Elements())
                {
                    string dimension = XbrlNames.Clark(member, (string)member.Attribute("dimension"));
                    if (member.Name == XbrlNames.Xbrldi + "explicitMember")
                    {
                        domains.Add(new SBRExplicitDimensionDomain(dimension, XbrlNames.Clark(member, member.Value)));
                    }
                    else if (member.Name == XbrlNames.Xbrldi + "typedMember")
                    {
                        domains.Add(new SBRTypedDimensionDomain(dimension));
                    }
                }

                var xml = new XmlDocument();
                using (XmlReader reader = segment.CreateReader())
                {
                    xml.Load(reader);
                }

                XmlDocumentFragment fragment = xml.CreateDocumentFragment();
                foreach (XmlNode node in xml.DocumentElement.ChildNodes.Cast<XmlNode>().ToList())
                {
                    fragment.AppendChild(node);
                }

                sbrContext.Segment = new SBRSegment(domains, fragment);
            }

            return sbrContext;
        }

        private static DateTime? ReadDate(XElement date)
        {
            return date == null ? null : ParseDate(date.Value.Trim());
        }

        /// <summary>
        /// Reads the facts and tuples under one parent (the instance root or a tuple) into its map.
        /// A child with a contextRef is a fact; any other child element outside the XBRL instance
        /// and linkbase namespaces is a tuple.
        /// </summary>
        private void ReadChildren(XElement parent, SBRElement parentTuple, IDictionary<string, SBRElement> map, IList<SBRElement> children)
        {
            var occurrencesByName = new Dictionary<XName, List<SBRElement>>();
            foreach (XElement xml in parent.Elements().Where(e => e.Name.Namespace != XbrlNames.Xbrli && e.Name.Namespace != XbrlNames.Link))
            {
                List<SBRElement> occurrences;
                if (!occurrencesByName.TryGetValue(xml.Name, out occurrences))
                {
                    occurrences = new List<SBRElement>();
                    occurrencesByName.Add(xml.Name, occurrences);
                }

                var element = new SBRElement
                {
                    Name = xml.Name.LocalName,
                    Namespace = xml.Name.NamespaceName,
                    NamespacePrefix = xml.GetPrefixOfNamespace(xml.Name.Namespace) ?? string.Empty,
                    ParentTuple = parentTuple,
                    OccurrenceIndex = occurrences.Count,
                    Occurrences = occurrences
                };
                occurrences.Add(element);
                children?.Add(element);
                if (element.OccurrenceIndex == 0)
                {
                    map["{" + element.Namespace + "}" + element.Name] = element;
                }

                string contextRef = (string)xml.Attribute("contextRef");
                if (contextRef == null)
                {
                    ReadChildren(xml, element, element.PopulatedChildElementsMap, element.ChildElements);
                    continue;
                }

                SBRContext context;
                ContextsMap.TryGetValue(contextRef, out context);
                element.Context = context;
                element.IsNil = (string)xml.Attribute(XbrlNames.Xsi + "nil") == "true";

                XElement numerator = xml.Element(XbrlNames.Xbrli + "numerator");
                XElement denominator = xml.Element(XbrlNames.Xbrli + "denominator");
                if (numerator != null && denominator != null)
                {
                    element.Numerator = decimal.Parse(numerator.Value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                    element.Denominator = decimal.Parse(denominator.Value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                }
                else if (!element.IsNil)
                {
                    element.Value = xml.Value;
                }

                if (!ElementsByContextId.ContainsKey(contextRef))
                {
                    ElementsByContextId.Add(contextRef, new List<SBRElement>());
                }
                ElementsByContextId[contextRef].Add(element);
            }
        }
    }
}
