/*
 * Drives SBRLibrary's InstanceHelper from hand-built DataObject input. It covers an XBRL instance
 * for CGLS that the CGLS 2017 consumer must read back, plain XML instances laid out from item
 * paths, and exceptions turned into ValidationError records. CglsData builds the CGLS input afresh
 * for each call, so a change made in one test does not reach another. The last test calls
 * createSection directly with path steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Au.Gov.Sbr.Xbrl.Document;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationCGLS;
using SBRLibrary;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// SBRLibrary's InstanceHelper: the calls that build an instance without the SBR writer.
    /// </summary>
    public class InstanceHelperTests
    {
        /// <summary>
        /// Both constants use XName's "{namespace}" form, so appending a local name gives an
        /// expanded name.
        /// </summary>
        const string Cgls = "{http://www.sbr.gov.au/pribeza/cgls}";
        const string Dims = "{http://www.sbr.gov.au/dims}";

        static DataObject.Item Fact(string context, string name, string value, string tuple = null)
        {
            // ELS is "E" plus the name, every fact gets TupleIndex 1, and TupleItemID is set only
            // for tuple members.
            return new DataObject.Item { ContextID = context, UniqueID = Cgls + name, DataValue = value, ELS = "E" + name, TupleItemID = tuple == null ? null : Cgls + tuple, TupleIndex = 1 };
        }

        /// <summary>
        /// A CGLS 2017 instance as the mapping would hand it over: namespaces, a unit, contexts with
        /// explicit members as "{namespace}name", facts and a tuple.
        /// </summary>
        static DataObject CglsData()
        {
            var data = new DataObject { FormType = "CGLS" };
            // Trim strips the braces to leave the bare namespace URI for each prefix declaration.
            data.XmlnsExtraNamespaces.Add(new DataObject.NameValue { Name = "tns", Value = Cgls.Trim('{', '}') });
            data.XmlnsExtraNamespaces.Add(new DataObject.NameValue { Name = "dims", Value = Dims.Trim('{', '}') });
            data.Units.Add(new DataObject.UnitItem { Id = "U1", Measure = "iso4217:AUD" });
            foreach (var context in new[] { "RP", "GRP" })
            {
                var item = new DataObject.ContextItem { ContextID = context, Identifier = "123456782", StartDate = "2016-07-01", EndDate = "2017-06-30" };
                // Both contexts carry the reporting party member. GRP adds a second explicit
                // member, which is what tells its facts apart from RP's.
                item.DimensionList.Add(new DimensionItem { Key = Dims + "ReportPartyTypeDimension", Value = Dims + "ReportingParty" });
                if (context == "GRP")
                {
                    item.DimensionList.Add(new DimensionItem { Key = Dims + "LossGenerationSourceDimension", Value = Dims + "Group" });
                }
                data.ContextList.Add(item);
            }

            data.ItemList.Add(Fact("RP", "Identifiers.AustralianBusinessNumber.Identifier", "12345678901"));
            data.ItemList.Add(Fact("GRP", "Tax.Losses.CarriedForward.Total.Amount", "300"));
            data.ItemList.Add(Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN", "OrganisationNameDetails"));
            data.ItemList.Add(Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Head Co", "OrganisationNameDetails"));
            // The tuple entry with index 1 groups the two facts whose TupleItemID names it.
            data.TupleItemList.Add(new DataObject.TupleItem { ItemID = Cgls + "OrganisationNameDetails", TupleIndex = 1 });
            return data;
        }

        [Fact]
        public void AnXbrlInstanceBuiltWithoutTheWriterIsReadByTheFormsConsumer()
        {
            var sbrDocs = new List<ExtendedSBRDocument>();
            var mapping = new FormObject { FormType = "CGLS" };
            // The returned XDocument and the ExtendedSBRDocument added to sbrDocs share one root,
            // as checked below.
            XDocument instance = new InstanceHelper().CreateInstanceReturningData("", "cgls.xml", CglsData(), mapping, new List<ValidationError>(), sbrDocs, false, true);

            ExtendedSBRDocument doc = Assert.Single(sbrDocs);
            // The helper records the document without loading an SBRDocument, so the test loads
            // one itself for the consumer.
            Assert.Null(doc.SbrDocument);
            Assert.Same(mapping, doc.InstanceMapping);
            Assert.Same(instance.Root, doc.payload);
            // Explicit members are written with the prefixes that the root declares.
            Assert.Contains(instance.Descendants(), e => e.Name.LocalName == "explicitMember" && e.Value == "dims:Group" && (string)e.Attribute("dimension") == "dims:LossGenerationSourceDimension");

            List<ProcessMessageDocument> errors;
            // Reading the built XML back through the form's consumer with no errors shows that the
            // contexts, facts and tuple come out in the form the consumer expects.
            CGLS2017 report = new CGLS2017Consumer().Consume(SBRDocument.Load(instance.Root), true, out errors);
            Assert.Empty(errors);
            Assert.Equal("12345678901", report.CGLS3);
            Assert.Equal("Head Co", report.CGLS2);
            Assert.Equal(300m, report.CGLS17);
        }

        [Fact]
        public void AFailedBuildBecomesAnErrorWhenTheCallerKeepsAList()
        {
            DataObject data = CglsData();
            // With no identifier type, the scheme is chosen by the identifier's length.
            data.ContextList[0].Identifier = null;
            var errors = new List<ValidationError>();

            // When an errors list is supplied, the failure is caught and recorded as one
            // ValidationError instead of being thrown.
            new InstanceHelper().CreateInstanceReturningData("", "cgls.xml", data, new FormObject { FormType = "CGLS" }, errors, null, false, true);

            ValidationError error = Assert.Single(errors);
            Assert.Equal("EXTRA-ERR-CODE", error.ErrorCode);
            Assert.Equal("Error", error.SeverityCode);
            // With a null errors list, the same NullReferenceException reaches the caller.
            Assert.Throws<NullReferenceException>(() => new InstanceHelper().CreateInstanceReturningData("", "cgls.xml", data, new FormObject { FormType = "CGLS" }, null, null, false, true));
        }

        [Fact]
        public void APlainXmlInstanceIsBuiltFromTheItemsPaths()
        {
            var data = new DataObject { FormType = "CUDTL", XMLRootName = "CUDTL" };
            data.XmlnsExtraNamespaces.Add(new DataObject.NameValue { Name = "p", Value = "urn:p" });
            // The "p:" step resolves through the extra namespaces, and unprefixed steps take the
            // root namespace from the mapping's XMLRootNamespace.
            data.ItemList.Add(new DataObject.Item { TargetXPath = "/CUDTL/Rp/p:Name", DataValue = "Head Co" });
            // An empty value is dropped, as Tfn shows, unless CheckEmpty is "false", which keeps
            // Kept as an empty element.
            data.ItemList.Add(new DataObject.Item { TargetXPath = "/CUDTL/Rp/Tfn", DataValue = "" });
            data.ItemList.Add(new DataObject.Item { TargetXPath = "/CUDTL/Rp/Kept", DataValue = "", CheckEmpty = "false" });
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            // CreateInstance writes the file into the new folder and returns its path. The folder
            // is removed recursively at the end.
            string file = new InstanceHelper().CreateInstance("", "cudtl.xml", data, new FormObject { FormType = "CUDTL", XMLRootNamespace = "urn:cudtl" }, null, false, folder, true);

            XElement root = XElement.Load(file);
            XNamespace ns = "urn:cudtl";
            Assert.Equal(ns + "CUDTL", root.Name);
            Assert.Equal("Head Co", (string)root.Element(ns + "Rp").Element(XName.Get("Name", "urn:p")));
            Assert.Null(root.Element(ns + "Rp").Element(ns + "Tfn"));
            Assert.NotNull(root.Element(ns + "Rp").Element(ns + "Kept"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AnInterposedEntityFormIsRebuiltAsOneSectionPerGroupWithZerosDropped()
        {
            var data = new DataObject { FormType = "FTER", XMLRootName = "FTER" };
            // The Rp level is not kept: its children sit directly under the root, as the
            // assertions below show.
            data.ItemList.Add(new DataObject.Item { TargetXPath = "/FTER/Rp/TaxFileNumberId", DataValue = "123456782" });
            // "0" is dropped as a zero amount.
            data.ItemList.Add(new DataObject.Item { TargetXPath = "/FTER/Rp/Amount", DataValue = "0" });
            // "0.0000012" is not dropped, but it is written back as "0".
            data.ItemList.Add(new DataObject.Item { TargetXPath = "/FTER/Rp/Count", DataValue = "0.0000012" });
            data.ItemList.Add(new DataObject.Item { TargetXPath = "/FTER/Rp/TrusteeCollection/Trustee/Name", DataValue = "First" });
            // An item with only an ELS tag and no path sits between the trustees. The test still
            // expects both names in one TrusteeCollection, in their original order.
            data.ItemList.Add(new DataObject.Item { ELS = "999", DataValue = "" });
            data.ItemList.Add(new DataObject.Item { TargetXPath = "/FTER/Rp/TrusteeCollection/Trustee/Name", DataValue = "Second" });

            XDocument instance = new InstanceHelper().CreateInstanceReturningData("", "fter.xml", data, new FormObject { FormType = "FTER" }, null, null, false, true);

            // The mapping sets no namespace, yet the test expects the root in this one for FTER.
            XNamespace tns = "http://www.sbr.gov.au/pribeza/fter";
            XElement root = instance.Root;
            Assert.Equal(tns + "FTER", root.Name);
            Assert.Equal("123456782", (string)root.Element(tns + "TaxFileNumberId"));
            Assert.Null(root.Element(tns + "Amount"));
            Assert.Equal("0", (string)root.Element(tns + "Count"));
            Assert.Equal(new[] { "First", "Second" }, root.Elements(tns + "TrusteeCollection").Single().Elements(tns + "Trustee").Select(t => (string)t.Element(tns + "Name")));
        }

        [Fact]
        public void AnExceptionBecomesAnErrorThatPointsAtItsElementOrItsElsTag()
        {
            var mapping = new FormObject { FormType = "CGLS" };
            var payload = new XElement("x");
            Exception ex;
            // The exception is thrown and caught so that it carries a stack trace for the debug
            // detail to print.
            try { throw new InvalidOperationException("Value of " + Cgls + "Tax.Losses.Total.Amount is wrong"); }
            catch (Exception thrown) { ex = thrown; }

            ValidationError error = InstanceHelper.GetValidationErrorFromException("CGLS", mapping, ex, string.Empty, "EXTRA-ERR-CODE4", debug: true, payload: payload);
            // An exception that is never thrown, with an empty message and ELS tag "ABC" and debug
            // off; its location falls back to the tag.
            ValidationError tagged = InstanceHelper.GetValidationErrorFromException("CGLS", mapping, new Exception(""), "ABC", "EXTRA-ERR-CODE", false);

            Assert.Equal("EXTRA-ERR-CODE4", error.ErrorCode);
            Assert.Equal("Error", error.SeverityCode);
            // The braced namespace and the text before it become "//tns:", and the rest of the
            // message is kept, trailing words included.
            Assert.Equal("//tns:Tax.Losses.Total.Amount is wrong", Assert.Single(error.LocationPaths));
            // debug: true appends the stack trace to the detailed description.
            Assert.Contains("Stack trace:", error.DetailedDescription);
            Assert.Same(payload, error.Payload);
            Assert.Same(mapping, error.InstanceMapping);
            Assert.Equal("Error Exception", tagged.ShortDescription);
            Assert.Equal("ELSTag=ABC", Assert.Single(tagged.LocationPaths));
            Assert.Equal("Error Exception\r\nELS: ABC", tagged.DetailedDescription);
        }

        [Fact]
        public void CreateSectionFindsOrAddsEachLevelOfAPath()
        {
            XNamespace ns = "urn:d";
            var names = new Dictionary<string, XNamespace> { { "p", "urn:p" } };
            var root = new XElement(ns + "Root");

            // "p:A" resolves through the names map to urn:p, the other steps take ns, and the id
            // attribute goes on the last element created.
            XElement first = InstanceHelper.createSection(ns, names, root, new[] { "p:A", "B[2]", "C" }, "id", "1", false);
            // Without the repeat flag, the existing A, B, C path is walked and the same C is
            // returned.
            XElement again = InstanceHelper.createSection(ns, names, root, new[] { "p:A", "B", "C" }, "", "", false);
            // With the repeat flag, the last step is added as a new sibling C under the same B.
            XElement repeated = InstanceHelper.createSection(ns, names, root, new[] { "p:A", "B", "C" }, "", "", true);

            Assert.Equal(XName.Get("A", "urn:p"), root.Elements().Single().Name);
            Assert.Equal(ns + "C", first.Name);
            Assert.Equal("1", (string)first.Attribute("id"));
            Assert.Same(first, again);
            Assert.NotSame(first, repeated);
            Assert.Same(first.Parent, repeated.Parent);
            // An empty path returns the starting element itself.
            Assert.Same(root, InstanceHelper.createSection(ns, names, root, new string[0], "", "", false));
        }
    }
}
