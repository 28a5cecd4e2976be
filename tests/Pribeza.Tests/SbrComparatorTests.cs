/*
 * Tests SbrComparator from its inputs to its results. Each test builds two messages from Instance
 * builders, loads them as strings or files, runs CompareDocuments and then checks ErrorList or the
 * two CSV files. Loading comes before comparing, and comparing comes before reading ErrorList or
 * writing files. The Message helper puts a schemaRef into each instance and wraps each one in a
 * Payload.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SBRComparator;
using Xunit;

namespace Pribeza.Tests
{
    public class SbrComparatorTests
    {
        /// <summary>
        /// These namespaces name the schemaRef element and its href attribute that Message adds.
        /// </summary>
        static readonly XNamespace Link = "http://www.xbrl.org/2003/linkbase";
        static readonly XNamespace Xlink = "http://www.w3.org/1999/xlink";

        // The comparator reads the xbrl instance inside a message's Payload; the form name comes from the schemaRef.
        static string Message(params Instance[] instances)
        {
            // Message changes each instance's Xml in place, so an instance passed to it twice gets
            // a second schemaRef.
            foreach (Instance instance in instances)
            {
                instance.Xml.AddFirst(new XElement(Link + "schemaRef", new XAttribute(XNamespace.Xmlns + "link", Link.NamespaceName),
                    new XAttribute(XNamespace.Xmlns + "xlink", Xlink.NamespaceName),
                    new XAttribute(Xlink + "href", "http://sbr.gov.au/taxonomy/sbr_au_reports/ato/ctr/ctr_0002/ctr.0002.lodge.request.02.00.report.xsd")));
            }
            // There is one Payload per instance, in argument order, under a single Message root,
            // and the result is serialised to a string.
            return new XElement("Message", instances.Select(i => new XElement("Payload", i.Xml))).ToString();
        }

        /// <summary>
        /// Three contexts share the ctr namespace and differ only in period dimension, so a fact's
        /// key changes only when the context it names changes.
        /// </summary>
        static Instance Ctr()
        {
            return new Instance("http://www.sbr.gov.au/ato/ctr")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("RP.Closing", "ReportPartyTypeDimension=ReportingParty", "PeriodDimension=Closing")
                .Context("RP.Opening", "ReportPartyTypeDimension=ReportingParty", "PeriodDimension=Opening");
        }

        [Fact]
        public void CompareListsMissingFactsPerDimensionAndDifferentValuesBeyondTheTolerance()
        {
            // The names differ only in case, and the incomes differ by 0.000001. Neither gives an
            // error, so text compares without case and small amount differences fall inside the
            // tolerance.
            var a = Ctr().Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Head Co")
                .Fact("RP", "Income.Total.Amount", "100")
                .Fact("RP", "Expense.Total.Amount", "20")
                .Fact("RP.Closing", "Assets.Total.Amount", "500");
            var b = Ctr().Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "HEAD CO")
                .Fact("RP", "Income.Total.Amount", "100.000001")
                .Fact("RP", "Expense.Total.Amount", "30")
                .Fact("RP.Opening", "Assets.Total.Amount", "500");

            var comparator = new SbrComparator();
            comparator.LoadStringData(Message(a), Message(b));
            comparator.CompareDocuments();

            // The order is checked: the fact missing in A, then the one missing in B, then the
            // different value. The missing side shows as empty, as in "|500".
            Assert.Equal(new[]
            {
                "MissingElement True ctr&Assets.Total.Amount&dims:ReportingParty&dims:Opening |500",
                "MissingElement False ctr&Assets.Total.Amount&dims:ReportingParty&dims:Closing 500|",
                "DifferentValue False ctr&Expense.Total.Amount&dims:ReportingParty 20|30",
            }, comparator.ErrorList.Select(e => $"{e.ComparisonErrorType} {e.MissingInA} {e.SbrValues.Key} {e.SbrValues.ValueA}|{e.SbrValues.ValueB}"));
        }

        [Fact]
        public void EachPayloadsFactsAreKeyedByTheContextsOfTheirOwnInstance()
        {
            // Both payloads of each message have a context RP; only the second payload's changes.
            Func<string[], Instance> schedule = dimensions => new Instance("http://www.sbr.gov.au/ato/ctr").Context("RP", dimensions).Fact("RP", "Expense.Total.Amount", "5");
            // Income matches in both first payloads. Only the second payload's Expense fact is
            // reported, once in each direction, because its RP resolves against the contexts of
            // its own instance and not the first payload's RP.
            var comparator = new SbrComparator();
            comparator.LoadStringData(Message(Ctr().Fact("RP", "Income.Total.Amount", "100"), schedule(new[] { "ReportPartyTypeDimension=ReportingParty" })),
                Message(Ctr().Fact("RP", "Income.Total.Amount", "100"), schedule(new[] { "ReportPartyTypeDimension=ReportingParty", "PeriodDimension=Closing" })));
            comparator.CompareDocuments();

            Assert.Equal(new[] { "ctr&Expense.Total.Amount&dims:ReportingParty&dims:Closing", "ctr&Expense.Total.Amount&dims:ReportingParty" },
                comparator.ErrorList.Select(e => e.SbrValues.Key));
        }

        [Fact]
        public void FilesAreComparedIntoTheTwoCsvFiles()
        {
            // A fresh folder named with a Guid keeps parallel or repeated runs from sharing files.
            var folder = Path.Combine(Path.GetTempPath(), "PribezaComparatorTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "a.xml"), Message(Ctr().Fact("RP", "Expense.Total.Amount", "20")));
                // B adds Income (7, missing in A) and changes Expense from 20 to 30.
                File.WriteAllText(Path.Combine(folder, "b.xml"), Message(Ctr().Fact("RP", "Expense.Total.Amount", "30").Fact("RP", "Income.Total.Amount", "7")));

                var comparator = new SbrComparator();
                comparator.LoadFiles(Path.Combine(folder, "a.xml"), Path.Combine(folder, "b.xml"));
                comparator.CompareDocuments();
                comparator.WriteComparisonResultsToFiles(folder);

                // Each file holds a header line, then one row per finding. Missing rows give the
                // local name and the context id, not the key.
                Assert.Equal(new[] { "LocalName, ContextReference, Value, Missing in:", "Income.Total.Amount,RP,7,Missing in A" },
                    File.ReadAllLines(Path.Combine(folder, "MissingElements.csv")));
                Assert.Equal(new[] { "Key, LocalName, ContextReferenceA, ValueA, ContextReferenceB, ValueB", "ctr&Expense.Total.Amount&dims:ReportingParty,Expense.Total.Amount,RP,20,RP,30" },
                    File.ReadAllLines(Path.Combine(folder, "DifferentValueElements.csv")));
            }
            finally
            {
                // The recursive delete sits in finally, so the folder is removed even when an
                // assertion fails.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AnEmptyDataSetIsRejected()
        {
            // Assert.Throws needs exactly Exception, not a derived type, for a second input that
            // is only whitespace.
            Assert.Throws<Exception>(() => new SbrComparator().LoadStringData(Message(Ctr()), "  "));
        }
    }
}
