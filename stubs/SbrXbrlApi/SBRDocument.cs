// Stand-in for the SBR XBRL API's document (outside code that can't be had): reads an XBRL
// instance (contexts, segments with explicit and typed members, facts, fractions, nil facts and
// nested tuples) with System.Xml into the maps the consumers read, and builds, checks and writes one
// for InstanceHelper. No taxonomy: what needs one is said where it is decided.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Au.Gov.Sbr.Xbrl
{
    /// <summary>
    /// XbrlNames turns prefixed names into "{namespace}name" form, and SBRDocument keeps contexts,
    /// units and facts in maps under that form. Load reads an instance into those maps. Produce
    /// writes the maps to XML using prefixes numbered in the order their namespaces are first met.
    /// It loads that XML into the given result, then clears the read maps and reads its own output
    /// back, so a consumer afterwards sees only what was written. Validate walks the same maps and
    /// prefixes.
    /// </summary>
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

        // Writer side (SBRLibrary's InstanceHelper): the elements to set, and the units.
        public SBRElementsMap ChildElementsMap { get; } = new SBRElementsMap(null);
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

        /// <summary>
        /// Checks what can be checked without the taxonomy: each context has an entity identifier
        /// with a scheme, a valid period and well-formed dimension names; each fact that was set is a
        /// well-formed name, a numeric fact has a unit and a number (a fraction a non-zero
        /// denominator), and a boolean, date or year fact has that form (the data types are the ones
        /// SBRElement.Create takes from the names). A typed member can't be written without the
        /// taxonomy's domain element. The schema and the business rules of the report need the
        /// taxonomy and are not checked. The codes are the stand-in's own.
        /// </summary>
        public IList<Au.Gov.Sbr.Xbrl.Error.SBRValidationError> Validate()
        {
            var errors = new List<Au.Gov.Sbr.Xbrl.Error.SBRValidationError>();
            Dictionary<string, string> prefixes = Prefixes();
            foreach (SBRContext context in ContextsMap.Values)
            {
                string where = "/xbrli:xbrl/xbrli:context[@id='" + context.Id + "']";
                if (string.IsNullOrWhiteSpace(context.EntityIdentifier) || string.IsNullOrWhiteSpace(context.EntityScheme))
                {
                    AddError(errors, "SBRAPI.CONTEXT.IDENTIFIER", "Context " + context.Id + " has no entity identifier or scheme.", where, context.Id);
                }

                var duration = context.Period as SBRDurationPeriod;
                var instant = context.Period as SBRInstantPeriod;
                if (duration != null ? duration.DurationStartAsDateObject == null || duration.DurationEndAsDateObject == null || duration.DurationStartAsDateObject > duration.DurationEndAsDateObject
                    : instant == null || instant.InstantAsDateObject == null)
                {
                    AddError(errors, "SBRAPI.CONTEXT.PERIOD", "Context " + context.Id + " has no valid period (dates, start not after end).", where, context.Id);
                }

                foreach (SBRExplicitOrTypedDimensionDomain domain in context.Segment?.ExplicitOrTypedDimensionDomains ?? new List<SBRExplicitOrTypedDimensionDomain>())
                {
                    var explicitDomain = domain as SBRExplicitDimensionDomain;
                    if (domain.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed)
                    {
                        AddError(errors, "SBRAPI.CONTEXT.TYPEDMEMBER", "Context " + context.Id + ": the typed member of " + domain.Dimension + " needs the taxonomy's domain element.", where, context.Id);
                    }
                    else if (!SBRElement.IsElementName(domain.Dimension) || !SBRElement.IsElementName(explicitDomain.Domain))
                    {
                        AddError(errors, "SBRAPI.CONTEXT.DIMENSION", "Context " + context.Id + ": dimension " + domain.Dimension + " = " + explicitDomain.Domain + " is not {namespace}name.", where, context.Id);
                    }
                }
            }

            foreach (var fact in Facts(ChildElementsMap, "/xbrli:xbrl", prefixes))
            {
                SBRElement element = fact.Key;
                string where = fact.Value;
                string value = element.Value ?? string.Empty;
                decimal number;
                DateTime date;
                string problem = null;
                if (element.IsNumericType && element.Unit == null)
                {
                    problem = "has no unit";
                }
                else if (element.IsNil)
                {
                }
                else if (element.IsFractionNumericType)
                {
                    problem = element.Denominator == 0 ? "has a zero denominator" : null;
                }
                else if (element.IsNumericType)
                {
                    problem = decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? null : "is not a number";
                }
                else if (element.Type == "booleanItemType")
                {
                    problem = value == "true" || value == "false" || value == "1" || value == "0" ? null : "is not true or false";
                }
                else if (element.Type == "dateItemType")
                {
                    problem = DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? null : "is not a date (yyyy-mm-dd)";
                }
                else if (element.Type == "gYearItemType")
                {
                    problem = value.Length == 4 && value.All(char.IsDigit) ? null : "is not a year";
                }

                if (problem != null)
                {
                    AddError(errors, "SBRAPI.FACT.VALUE", element.Name + " " + problem + ": \"" + value + "\".", where, element.Context.Id);
                }
            }

            return errors;
        }

        private static void AddError(IList<Au.Gov.Sbr.Xbrl.Error.SBRValidationError> errors, string code, string description, string where, string contextId)
        {
            errors.Add(new Au.Gov.Sbr.Xbrl.Error.SBRValidationError
            {
                ApiErrorCode = code, ErrorCode = code, ApiErrorSubCode = string.Empty, ErrorSubCode = string.Empty,
                ParameterisedShortDescription = description, ParameterisedDetailedDescription = description,
                ParametersMap = new Dictionary<string, string> { { "contextRef", contextId } }, SeverityCode = "Error",
                LocationPaths = new List<string> { where }, XPaths = new List<string> { where }
            });
        }

        /// <summary>
        /// Writes the instance: contexts, units and the facts and tuples that were set, in the order
        /// they were first asked for. The prefixes come from the taxonomy; the stand-in gives "tns"
        /// to the namespace of the first fact (the report's, as the forms' locations show it) and
        /// "ns1", "ns2", ... to the others. The document then reads as the instance it produced.
        /// </summary>
        public void Produce(DOMResult result, bool indent)
        {
            Dictionary<string, string> prefixes = Prefixes();
            var root = new XElement(XbrlNames.Xbrli + "xbrl",
                new XAttribute(XNamespace.Xmlns + "xbrli", XbrlNames.Xbrli), new XAttribute(XNamespace.Xmlns + "xbrldi", XbrlNames.Xbrldi),
                new XAttribute(XNamespace.Xmlns + "iso4217", "http://www.xbrl.org/2003/iso4217"), new XAttribute(XNamespace.Xmlns + "xsi", XbrlNames.Xsi),
                prefixes.Select(p => new XAttribute(XNamespace.Xmlns + p.Value, p.Key)));
            foreach (SBRContext context in ContextsMap.Values)
            {
                var duration = context.Period as SBRDurationPeriod;
                root.Add(new XElement(XbrlNames.Xbrli + "context", new XAttribute("id", context.Id),
                    new XElement(XbrlNames.Xbrli + "entity",
                        new XElement(XbrlNames.Xbrli + "identifier", new XAttribute("scheme", context.EntityScheme ?? string.Empty), context.EntityIdentifier),
                        context.Segment == null ? null : new XElement(XbrlNames.Xbrli + "segment", context.Segment.ExplicitOrTypedDimensionDomains.OfType<SBRExplicitDimensionDomain>()
                            .Select(d => new XElement(XbrlNames.Xbrldi + "explicitMember", new XAttribute("dimension", QName(d.Dimension, prefixes)), QName(d.Domain, prefixes))))),
                    new XElement(XbrlNames.Xbrli + "period", duration != null
                        ? new object[] { new XElement(XbrlNames.Xbrli + "startDate", Date(duration.DurationStartAsDateObject)), new XElement(XbrlNames.Xbrli + "endDate", Date(duration.DurationEndAsDateObject)) }
                        : new object[] { new XElement(XbrlNames.Xbrli + "instant", Date(((SBRInstantPeriod)context.Period).InstantAsDateObject)) })));
            }

            foreach (SBRUnit unit in UnitsMap.Values)
            {
                root.Add(new XElement(XbrlNames.Xbrli + "unit", new XAttribute("id", unit.Id),
                    new XElement(XbrlNames.Xbrli + "measure", unit.Measure == SBRUnit_StandardMeasure.AUD ? "iso4217:AUD" : "xbrli:pure")));
            }

            root.Add(ToXml(ChildElementsMap));
            using (XmlReader reader = root.CreateReader())
            {
                result.Document.Load(reader);
            }

            ContextsMap.Clear();
            PopulatedChildElementsMap.Clear();
            ElementsByContextId.Clear();
            Read(root);
        }

        private static IEnumerable<XElement> ToXml(SBRElementsMap map)
        {
            foreach (SBRElement element in map.Values.SelectMany(e => e.Occurrences))
            {
                XName name = XName.Get(element.Name, element.Namespace);
                if (element.Context != null)
                {
                    yield return new XElement(name, new XAttribute("contextRef", element.Context.Id),
                        element.IsNumericType && element.Unit != null ? new XAttribute("unitRef", element.Unit.Id) : null,
                        element.IsNumericType && !element.IsFractionNumericType && !element.IsNil ? new XAttribute("decimals", element.Decimals ?? "0") : null,
                        element.IsNil ? new XAttribute(XbrlNames.Xsi + "nil", "true") : null,
                        element.IsNil ? null : element.IsFractionNumericType
                            ? (object)new[] { new XElement(XbrlNames.Xbrli + "numerator", element.Numerator), new XElement(XbrlNames.Xbrli + "denominator", element.Denominator) }
                            : element.Value);
                }
                else
                {
                    var children = ToXml(element.ChildElementsMap).ToList();
                    if (children.Count > 0)
                    {
                        yield return new XElement(name, children);
                    }
                }
            }
        }

        /// <summary>
        /// The facts that were set, each with its location in the instance.
        /// </summary>
        private static IEnumerable<KeyValuePair<SBRElement, string>> Facts(SBRElementsMap map, string parent, Dictionary<string, string> prefixes)
        {
            foreach (SBRElement element in map.Values.SelectMany(e => e.Occurrences))
            {
                string path = parent + "/" + prefixes[element.Namespace] + ":" + element.Name;
                if (element.Context != null)
                {
                    yield return new KeyValuePair<SBRElement, string>(element, path + "[@contextRef='" + element.Context.Id + "']");
                }
                else
                {
                    foreach (var fact in Facts(element.ChildElementsMap, path + "[" + (element.OccurrenceIndex + 1) + "]", prefixes))
                    {
                        yield return fact;
                    }
                }
            }
        }

        private Dictionary<string, string> Prefixes()
        {
            var namespaces = new List<string>();
            Action<SBRElementsMap> addFacts = null;
            addFacts = map =>
            {
                foreach (SBRElement element in map.Values.SelectMany(e => e.Occurrences))
                {
                    namespaces.Add(element.Namespace);
                    addFacts(element.ChildElementsMap);
                }
            };
            addFacts(ChildElementsMap);
            foreach (var domain in ContextsMap.Values.Where(c => c.Segment != null).SelectMany(c => c.Segment.ExplicitOrTypedDimensionDomains).OfType<SBRExplicitDimensionDomain>())
            {
                namespaces.Add(Namespace(domain.Dimension));
                namespaces.Add(Namespace(domain.Domain));
            }

            var prefixes = new Dictionary<string, string>();
            foreach (string ns in namespaces.Where(n => n != null).Distinct())
            {
                prefixes.Add(ns, prefixes.Count == 0 ? "tns" : "ns" + prefixes.Count);
            }

            return prefixes;
        }

        private static string Namespace(string name)
        {
            return SBRElement.IsElementName(name) ? name.Substring(1, name.IndexOf('}') - 1) : null;
        }

        private static string QName(string name, Dictionary<string, string> prefixes)
        {
            string ns = Namespace(name);
            return ns == null ? name : prefixes[ns] + ":" + name.Substring(name.IndexOf('}') + 1);
        }

        private static string Date(DateTime? date)
        {
            return date?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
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
            document.Read(instance);
            return document;
        }

        private void Read(XElement instance)
        {
            foreach (XElement context in instance.Elements(XbrlNames.Xbrli + "context"))
            {
                var sbrContext = ReadContext(context);
                ContextsMap[sbrContext.Id] = sbrContext;
            }

            ReadChildren(instance, null, PopulatedChildElementsMap, null);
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
