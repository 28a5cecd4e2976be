// Stand-in for the SBR XBRL API's metadata types (outside code that can't be had): the facts,
// contexts, periods and dimensions of an XBRL instance, as the consumers read them and InstanceHelper
// sets them. No taxonomy: element data types are taken from the names (SBRElement.Create).
using System;
using System.Collections.Generic;
using System.Xml;

namespace Au.Gov.Sbr.Xbrl.Metadata
{
    public enum SBRPeriod_PeriodType
    {
        Duration,
        Instant
    }

    public enum SBRUnit_StandardMeasure
    {
        AUD,
        Pure
    }

    public class SBRUnit
    {
        public string Id { get; set; }
        public SBRUnit_StandardMeasure Measure { get; set; }
    }

    public enum SBRExplicitOrTypedDimensionDomain_Type
    {
        Explicit,
        Typed
    }

    public abstract class SBRPeriod
    {
        public abstract SBRPeriod_PeriodType PeriodType { get; }
    }

    public class SBRDurationPeriod : SBRPeriod
    {
        public SBRDurationPeriod(DateTime? start, DateTime? end)
        {
            DurationStartAsDateObject = start;
            DurationEndAsDateObject = end;
        }

        public override SBRPeriod_PeriodType PeriodType => SBRPeriod_PeriodType.Duration;
        public DateTime? DurationStartAsDateObject { get; }
        public DateTime? DurationEndAsDateObject { get; }
    }

    public class SBRInstantPeriod : SBRPeriod
    {
        public SBRInstantPeriod(DateTime? instant)
        {
            InstantAsDateObject = instant;
        }

        public override SBRPeriod_PeriodType PeriodType => SBRPeriod_PeriodType.Instant;
        public DateTime? InstantAsDateObject { get; }
    }

    /// <summary>
    /// One dimension of a context's segment. Dimension is the dimension's QName as "{namespace}name".
    /// </summary>
    public abstract class SBRExplicitOrTypedDimensionDomain
    {
        protected SBRExplicitOrTypedDimensionDomain(string dimension)
        {
            Dimension = dimension;
        }

        public abstract SBRExplicitOrTypedDimensionDomain_Type DimensionType { get; }
        public string Dimension { get; }
    }

    /// <summary>
    /// An explicit member: Domain is the member's QName as "{namespace}name".
    /// </summary>
    public class SBRExplicitDimensionDomain : SBRExplicitOrTypedDimensionDomain
    {
        public SBRExplicitDimensionDomain(string dimension, string domain) : base(dimension)
        {
            Domain = domain;
        }

        public override SBRExplicitOrTypedDimensionDomain_Type DimensionType => SBRExplicitOrTypedDimensionDomain_Type.Explicit;
        public string Domain { get; }
    }

    /// <summary>
    /// A typed member; its value is read from the segment's XML.
    /// </summary>
    public class SBRTypedDimensionDomain : SBRExplicitOrTypedDimensionDomain
    {
        public SBRTypedDimensionDomain(string dimension) : base(dimension)
        {
        }

        public override SBRExplicitOrTypedDimensionDomain_Type DimensionType => SBRExplicitOrTypedDimensionDomain_Type.Typed;
    }

    /// <summary>
    /// The dimensions of a context, and the segment's own XML (its member elements in a fragment).
    /// </summary>
    public class SBRSegment
    {
        public SBRSegment(IList<SBRExplicitOrTypedDimensionDomain> domains, XmlDocumentFragment segment)
        {
            ExplicitOrTypedDimensionDomains = domains;
            Segment = segment;
        }

        public IList<SBRExplicitOrTypedDimensionDomain> ExplicitOrTypedDimensionDomains { get; }
        public XmlDocumentFragment Segment { get; }
    }

    public class SBRContext
    {
        public string Id { get; set; }
        public string EntityIdentifier { get; set; }
        public string EntityScheme { get; set; }
        public SBRPeriod Period { get; set; }
        public SBRSegment Segment { get; set; }
    }

    /// <summary>
    /// A fact or a tuple of the instance. OccurrenceIndex is the 0-based position among the
    /// same-named elements of the same parent, and Occurrences lists all of them.
    /// </summary>
    public class SBRElement
    {
        public string Name { get; set; }
        public string Namespace { get; set; }
        public string NamespacePrefix { get; set; }
        public string Value { get; set; }
        public bool IsNil { get; set; }
        public decimal Numerator { get; set; }
        public decimal Denominator { get; set; }
        public SBRContext Context { get; set; }
        public SBRElement ParentTuple { get; set; }
        public bool IsInTuple => ParentTuple != null;
        public int OccurrenceIndex { get; set; }
        public IList<SBRElement> Occurrences { get; set; }
        public IList<SBRElement> ChildElements { get; } = new List<SBRElement>();
        public IDictionary<string, SBRElement> PopulatedChildElementsMap { get; } = new Dictionary<string, SBRElement>();

        // Writer side (SBRLibrary's InstanceHelper): the elements that can be set under this tuple,
        // and the data type of the element. Both come from the taxonomy, which the stand-in does not
        // have: see SBRElementsMap and Create.
        private SBRElementsMap childElementsMap;
        public SBRElementsMap ChildElementsMap => childElementsMap ?? (childElementsMap = new SBRElementsMap(this));
        public SBRUnit Unit { get; set; }
        public string Decimals { get; set; }
        public string Type { get; set; }
        public bool IsNillable { get; set; }
        public bool IsNumericType { get; set; }
        public bool IsMonetaryType { get; set; }
        public bool IsFractionNumericType { get; set; }

        public IList<SBRElement> CreateOccurrences(int count)
        {
            while (Occurrences.Count < count)
            {
                Occurrences.Add(new SBRElement { Name = Name, Namespace = Namespace, NamespacePrefix = NamespacePrefix, ParentTuple = ParentTuple, OccurrenceIndex = Occurrences.Count, Occurrences = Occurrences,
                    Type = Type, IsNillable = IsNillable, IsNumericType = IsNumericType, IsMonetaryType = IsMonetaryType, IsFractionNumericType = IsFractionNumericType });
            }

            return Occurrences;
        }

        // XBRL item types by the last part of an SBR element name (its representation term).
        private static readonly Dictionary<string, string> TypesByTerm = new Dictionary<string, string>
        {
            { "Amount", "monetaryItemType" }, { "Count", "integerItemType" }, { "Percent", "decimalItemType" }, { "Fraction", "fractionItemType" },
            { "Indicator", "booleanItemType" }, { "Date", "dateItemType" }, { "Year", "gYearItemType" }
        };

        /// <summary>
        /// Whether a name has the form "{namespace}name" with a namespace and an XML name.
        /// </summary>
        public static bool IsElementName(string name)
        {
            int close = name == null ? -1 : name.IndexOf('}');
            if (close < 2 || name[0] != '{')
            {
                return false;
            }

            try
            {
                XmlConvert.VerifyNCName(name.Substring(close + 1));
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>
        /// A new element of the report. Without the taxonomy its data type is taken from the last
        /// part of its name (Amount is monetary; Count, Percent and Fraction are numeric; Indicator,
        /// Date and Year are boolean, date and year; any other is text), and every element is nillable.
        /// Whether it is an item or a tuple shows when it is written: an item gets a context, a tuple
        /// gets children.
        /// </summary>
        internal static SBRElement Create(string name, SBRElement parentTuple)
        {
            int close = name.IndexOf('}');
            string local = name.Substring(close + 1);
            string type;
            if (!TypesByTerm.TryGetValue(local.Substring(local.LastIndexOf('.') + 1), out type))
            {
                type = "stringItemType";
            }

            var element = new SBRElement
            {
                Name = local, Namespace = name.Substring(1, close - 1), NamespacePrefix = string.Empty, ParentTuple = parentTuple, Occurrences = new List<SBRElement>(),
                Type = type, IsNillable = true, IsMonetaryType = type == "monetaryItemType", IsFractionNumericType = type == "fractionItemType",
                IsNumericType = type == "monetaryItemType" || type == "integerItemType" || type == "decimalItemType" || type == "fractionItemType"
            };
            element.Occurrences.Add(element);
            return element;
        }
    }

    /// <summary>
    /// Writer side: the elements that can be set under a document or a tuple, by "{namespace}name".
    /// The taxonomy would list them; without it any well-formed name is taken as an element of the
    /// report (ContainsKey checks only the form), made the first time it is asked for.
    /// </summary>
    public class SBRElementsMap : Dictionary<string, SBRElement>
    {
        private readonly SBRElement parentTuple;

        public SBRElementsMap(SBRElement parentTuple)
        {
            this.parentTuple = parentTuple;
        }

        public new bool ContainsKey(string name)
        {
            return base.ContainsKey(name) || SBRElement.IsElementName(name);
        }

        public new SBRElement this[string name]
        {
            get
            {
                SBRElement element;
                if (!TryGetValue(name, out element))
                {
                    if (!SBRElement.IsElementName(name))
                    {
                        throw new KeyNotFoundException(name + " is not an element name of the form {namespace}name.");
                    }

                    element = SBRElement.Create(name, parentTuple);
                    Add(name, element);
                }

                return element;
            }
        }
    }
}
