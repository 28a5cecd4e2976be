using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// The ELS mapping: ELS data to the instances of a form and its schedules, built through the SBR
    /// API stand-in's writer and read by the forms' libraries.
    /// </summary>
    public class MappingTests
    {
        /// <summary>
        /// A PTR 2019 return (TFN, name, rental income) with a rental schedule per number of weeks.
        /// </summary>
        internal static string Ptr(string tfn, string rentalIncome, params string[] weeksRented)
        {
            return "^AWRPTR^YYY2019^ARA2018-07-01^ARB2019-06-30^001" + tfn + "^002MN^003C^004Smith Partners^005" + rentalIncome
                + string.Concat(weeksRented.Select(w => "\r\n^XXXRS^002Smith Partners^003" + w)) + "^ZZZ";
        }

        static List<RequestFileHelper> Map(string els, List<ExtendedSBRDocument> sbrDocs, out List<ValidationError> mappingErrors)
        {
            string requestType = "Lodge";
            var mapping = new Mapping("SBR2/Taxonomy");
            List<RequestFileHelper> instances = mapping.CreateMappingFile(els, new RequestFile { Year = 2019 }, ref requestType, false, false, "", false, sbrDocs, "51824753556");
            mappingErrors = mapping.sbrValidationErrors;
            return instances;
        }

        [Fact]
        public void AReturnWithSchedulesGivesAnInstanceForEachThatTheFormsLibrariesValidate()
        {
            var sbrDocs = new List<ExtendedSBRDocument>();
            List<ValidationError> mappingErrors;
            // A schedule code the return's template does not list is left out.
            List<RequestFileHelper> instances = Map(Ptr("123456782", "1200", "52", "53").Replace("^ZZZ", "^XXXQQ^0011^ZZZ"), sbrDocs, out mappingErrors);

            Assert.Empty(mappingErrors);
            Assert.Equal(new[] { "PTR", "RS", "RS" }, instances.Select(i => i.formType));
            Assert.Equal(instances.Select(i => i.xml.Root), sbrDocs.Select(d => d.payload));
            XNamespace tns = "http://www.sbr.gov.au/pribeza/ptr";
            XElement name = instances[0].xml.Root.Element(tns + "OrganisationNameDetails");
            Assert.Equal("Smith Partners", (string)name.Element(tns + "OrganisationNameDetails.OrganisationalName.Text"));
            Assert.Equal("U1", (string)instances[0].xml.Root.Element(tns + "Income.Operating.RentalIncomeGross.Amount").Attribute("unitRef"));

            var errors = new List<ValidationError>();
            CSharpValidation.Validate(sbrDocs, 2019, errors, "Lodge");

            // Only the schedule over 52 weeks breaks a rule (PTR's cross-form check, told on the
            // return); the others are read as the forms' own.
            ValidationError error = Assert.Single(errors);
            Assert.Equal("CMN.PRIBEZA.RS.000137", error.ErrorCode);
            Assert.Same(sbrDocs[0].payload, error.Payload);
        }

        [Fact]
        public void AValueTheWriterCannotTakeIsToldByItsElsTag()
        {
            var sbrDocs = new List<ExtendedSBRDocument>();
            List<ValidationError> errors;

            List<RequestFileHelper> instances = Map(Ptr("123456782", "12x"), sbrDocs, out errors);

            Assert.Empty(instances);
            Assert.Empty(sbrDocs);
            ValidationError error = Assert.Single(errors);
            Assert.Equal("EXTRA-ERR-CODE", error.ErrorCode);
            Assert.Equal("ELSTag=005", Assert.Single(error.LocationPaths));
        }

        /// <summary>
        /// The SBR API path of InstanceHelper: the stand-in's Validate finds what it can see without
        /// a taxonomy, and the instance is then not produced.
        /// </summary>
        [Fact]
        public void TheWriterChecksPeriodsAndValuesByTheirNames()
        {
            XNamespace tns = "http://www.sbr.gov.au/pribeza/ptr";
            var data = new DataObject { FormType = "PTR" };
            data.ContextList.Add(new DataObject.ContextItem { ContextID = "RP", Identifier = "123456782", IdentifierType = "tfn", StartDate = "2019-06-30", EndDate = "2018-07-01" });
            data.ItemList.Add(new DataObject.Item { ContextID = "RP", UniqueID = (tns + "Declaration.StatementAccepted.Indicator").ToString(), DataValue = "maybe" });
            data.ItemList.Add(new DataObject.Item { ContextID = "RP", UniqueID = (tns + "Declaration.Signature.Date").ToString(), DataValue = "2019-07-01" });
            var errors = new List<ValidationError>();
            var sbrDocs = new List<ExtendedSBRDocument>();

            XDocument instance = new InstanceHelper("PRIBEZA Property", "SBR2/Taxonomy").CreateInstanceReturningData("PTR Lodge 2019", "ptr.xml", data, new FormObject { FormType = "PTR" }, errors, sbrDocs, false, false);

            Assert.Null(instance);
            Assert.Empty(sbrDocs);
            Assert.Equal(new[] { "SBRAPI.CONTEXT.PERIOD", "SBRAPI.FACT.VALUE" }, errors.Select(e => e.ErrorCode));
            Assert.Equal("/xbrli:xbrl/tns:Declaration.StatementAccepted.Indicator[@contextRef='RP']", Assert.Single(errors[1].LocationPaths));
            Assert.Equal("Error", errors[1].SeverityCode);
        }
    }
}
