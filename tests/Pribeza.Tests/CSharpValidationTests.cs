using System.Collections.Generic;
using System.Linq;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// The lodgement service's validation: it finds a form's library by name and turns the library's
    /// findings into ValidationErrors.
    /// </summary>
    public class CSharpValidationTests
    {
        static ExtendedSBRDocument CglsDocument(Instance instance, bool read = true)
        {
            return new ExtendedSBRDocument { SbrDocument = read ? instance.Document() : null, InstanceMapping = new FormObject { FormType = "CGLS" }, payload = instance.Xml };
        }

        [Fact]
        public void TheFormsFindingsBecomeValidationErrors()
        {
            ExtendedSBRDocument doc = CglsDocument(CGLS2017Tests.Cgls("300", "200", "400"));
            var errors = new List<ValidationError>();
            var later = new List<ValidationError>();

            CSharpValidation.Validate(new List<ExtendedSBRDocument> { doc }, 2017, errors, "Lodge");
            // CGLS keeps the 2017 library for later years.
            CSharpValidation.Validate(new List<ExtendedSBRDocument> { doc }, 2019, later, "Lodge");

            ValidationError error = errors.Single(e => e.ErrorCode == "CMN.PRIBEZA.CGLS.404010");
            Assert.Equal("Error", error.SeverityCode);
            Assert.Equal("/xbrli:xbrl/tns:Tax.Losses.CarriedForward.Total.Amount[@contextRef='GRP']", Assert.Single(error.LocationPaths));
            Assert.Equal("VR.PRIBEZA.CGLS.404010", error.Parameters["RuleIdentifier"]);
            Assert.Equal("cgls", error.FormType);
            Assert.Same(doc.payload, error.Payload);
            Assert.Equal(errors.Select(e => e.ErrorCode), later.Select(e => e.ErrorCode));
        }

        [Fact]
        public void ADocumentTheLibraryCannotReadGivesTheServicesOwnError()
        {
            // An instance built without the SBR writer has no SBR document for the consumer to read.
            ExtendedSBRDocument doc = CglsDocument(CGLS2017Tests.Cgls("300", "200", "400"), false);
            var errors = new List<ValidationError>();

            CSharpValidation.Validate(new List<ExtendedSBRDocument> { doc }, 2017, errors, "Lodge");

            ValidationError error = Assert.Single(errors);
            Assert.Equal("EXTRA-ERR-CODE4", error.ErrorCode);
            Assert.Equal("Error", error.SeverityCode);
            Assert.Contains("Stack trace:", error.DetailedDescription);
        }
    }
}
