/*
 * Tests how an Instance becomes the SBR document model. Same-named tuples are grouped with indexed
 * occurrences and linked children. Contexts keep their explicit and typed segment members and
 * their duration or instant periods. Nil facts and contexts without facts show up in
 * ElementsByContextId.
 */
using System.Linq;
using System.Xml;
using Au.Gov.Sbr.Xbrl.Metadata;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// The reading rules of the SBR instance stand-in that every consumer rests on.
    /// </summary>
    public class SbrReaderTests
    {
        /// <summary>
        /// Map keys combine this namespace with the local name as "{namespace}Name".
        /// </summary>
        const string Ns = "http://www.sbr.gov.au/pribeza/test";

        [Fact]
        public void TuplesAreGroupedByNameWithZeroBasedOccurrencesAndTheirChildren()
        {
            var doc = new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Tuple("Name", t => t.Fact("RP", "Name.Code", "MN").Fact("RP", "Name.Text", "First"))
                .Tuple("Name", t => t.Fact("RP", "Name.Code", "MTR").Fact("RP", "Name.Text", "Second"))
                .Document();

            // Both Name tuples share one map entry, and its Occurrences list holds the two of
            // them.
            SBRElement first = doc.PopulatedChildElementsMap["{" + Ns + "}Name"];
            Assert.Equal(2, first.Occurrences.Count);
            SBRElement second = first.Occurrences[1];
            // OccurrenceIndex counts from zero, so the second tuple is 1.
            Assert.Equal(1, second.OccurrenceIndex);
            Assert.Equal(2, second.ChildElements.Count);
            SBRElement text = second.PopulatedChildElementsMap["{" + Ns + "}Name.Text"];
            Assert.Equal("Second", text.Value);
            Assert.True(text.IsInTuple);
            Assert.Same(second, text.ParentTuple);
            // Assert.Same requires the child's Context to be the same object as the map's context,
            // not a copy.
            Assert.Same(doc.ContextsMap["RP"], text.Context);
            Assert.Equal("tns", text.NamespacePrefix);
            // Facts in tuples are listed under their context too, in document order.
            Assert.Equal(new[] { "MN", "First", "MTR", "Second" }, doc.ElementsByContextId["RP"].Select(e => e.Value));
        }

        [Fact]
        public void ContextsKeepTheirPeriodsAndExplicitAndTypedMembers()
        {
            var doc = new Instance(Ns)
                .Context("C1", "ReportPartyTypeDimension=ReportingParty", "CarSequenceDimension:=7")
                .PeriodContext("C2", "2017-06-30", null)
                .Document();

            SBRContext c1 = doc.ContextsMap.Values.First();
            var explicitMember = (SBRExplicitDimensionDomain)c1.Segment.ExplicitOrTypedDimensionDomains[0];
            Assert.Equal("{" + Instance.Dims.NamespaceName + "}ReportPartyTypeDimension", explicitMember.Dimension);
            Assert.EndsWith("}ReportingParty", explicitMember.Domain);
            Assert.Equal(SBRExplicitOrTypedDimensionDomain_Type.Typed, c1.Segment.ExplicitOrTypedDimensionDomains[1].DimensionType);
            // A context built without dates has a duration period, here one ending in 2017.
            Assert.Equal(2017, ((SBRDurationPeriod)c1.Period).DurationEndAsDateObject.Value.Year);

            // The typed value is not checked on the domain object. It is read from the segment's
            // own XML with XPath, under the xbrldi prefix.
            var names = new XmlNamespaceManager(c1.Segment.Segment.OwnerDocument.NameTable);
            names.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
            Assert.Equal("7", c1.Segment.Segment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'CarSequenceDimension')]", names).InnerText);

            SBRContext c2 = doc.ContextsMap["C2"];
            // PeriodContext with one date and null gives an instant period and no segment.
            Assert.Equal(SBRPeriod_PeriodType.Instant, c2.Period.PeriodType);
            Assert.Null(c2.Segment);
        }

        [Fact]
        public void NilFactsHaveNoValueAndAContextWithoutFactsGivesNull()
        {
            var doc = new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("EMPTY", "ReportPartyTypeDimension=Other")
                .Fact("RP", "Amount", null)
                .Document();

            // A fact given a null value becomes nil: IsNil is true and Value is null.
            SBRElement amount = doc.ElementsByContextId["RP"].Single();
            Assert.True(amount.IsNil);
            Assert.Null(amount.Value);
            // A context with no facts gives null, not an empty list.
            Assert.Null(doc.ElementsByContextId["EMPTY"]);
        }
    }
}
