/*
 * Tests the lodgement service's C# validation end to end, reusing instance builders from the
 * per-form test classes. CglsDocument wraps an instance the way the service sees it: the form
 * type, the raw payload and, unless read is false, the parsed SBR document. Validate then fills a
 * list of ValidationErrors for a given year. Other tests go through Program.ValidateLodgement or
 * Service.Consume with years that have no library of their own, and one test runs under the de-DE
 * culture.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Pribeza.EN.IntegrationServices.CodeGenerationFBT;
using Pribeza.EN.IntegrationServices.CodeGenerationRNTLPRPTY;
using SBRClient;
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
        /// <summary>
        /// With read false, SbrDocument stays null, which the last test uses to make the consumer
        /// fail.
        /// </summary>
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

            // 400 is not 300 + 200, so the carried-forward total rule must appear exactly once.
            ValidationError error = errors.Single(e => e.ErrorCode == "CMN.PRIBEZA.CGLS.404010");
            Assert.Equal("Error", error.SeverityCode);
            Assert.Equal("/xbrli:xbrl/tns:Tax.Losses.CarriedForward.Total.Amount[@contextRef='GRP']", Assert.Single(error.LocationPaths));
            Assert.Equal("VR.PRIBEZA.CGLS.404010", error.Parameters["RuleIdentifier"]);
            // The form type is reported in lower case, even though the document was mapped as
            // "CGLS".
            Assert.Equal("cgls", error.FormType);
            // The error holds the very payload string it came from, the same reference rather than
            // a copy.
            Assert.Same(doc.payload, error.Payload);
            Assert.Equal(errors.Select(e => e.ErrorCode), later.Select(e => e.ErrorCode));
        }

        [Fact]
        public void AmountsReadTheSameOnAMachineWithADecimalComma()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under de-DE a comma is the decimal separator, so "300.50" would be misread if
            // amounts were parsed with the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var errors = new List<ValidationError>();
                // 300.50 + 200 is exactly 500.50, so no total finding is expected.
                CSharpValidation.Validate(new List<ExtendedSBRDocument> { CglsDocument(CGLS2017Tests.Cgls("300.50", "200", "500.50")) }, 2017, errors, "Lodge");

                Assert.DoesNotContain(errors, e => e.ErrorCode == "CMN.PRIBEZA.CGLS.404010");
                // Validation must also leave the caller's culture as it found it.
                Assert.Equal("de-DE", CultureInfo.CurrentCulture.Name);
            }
            finally
            {
                // Restored so that later tests run under the machine's own culture.
                CultureInfo.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// A form of a year that has no library of its own is read with the library of the year it
        /// follows: its consumer, its validator and their assembly.
        /// </summary>
        [Fact]
        public void OtherYearsAreReadWithTheLibraryOfTheYearTheyFollow()
        {
            // Each message's short description starts with its code, so taking the first word
            // gives the codes in order.
            string Codes(params string[] args) => string.Join(" ", Program.ValidateLodgement(args).Response.MessageList.Select(m => m.MessageEventItemShortDescription.Split(' ')[0]));
            string ctr = CTR2018Tests.Ctr(lossesDeducted: null).Fact("RP", "RegulatoryDisclosures.ReportableTaxPosition.Indicator", "true").Save();
            string payers = FITR2018Tests.PayersInstance("123456782").Save();

            Assert.Equal("CMN.PRIBEZA.DDCTNS.W00007", Codes("2020", "DDCTNS=" + DDCTNS2019Tests.Deductions("1", "2", "6000", "4001").Save()));
            Assert.Equal("CMN.PRIBEZA.NRFI.100007", Codes("2020", "NRFI=" + NRFI2018Tests.Nrfi(null, "nz").Save()));
            // A 2020 rental schedule is expected to come back as the 2019 report type, and a 2011
            // FBT form as FBT2011.
            Assert.IsType<RNTLPRPTY2019>(Service.Consume("RNTLPRPTY", 2020, RNTLPRPTY2019Tests.Properties(), out List<ValidationError> messages));
            Assert.IsType<FBT2011>(Service.Consume("FBT", 2011, FBT2017Tests.Fbt("TrueAndCorrect"), out messages));
            // At this point messages holds only the output of the FBT call.
            Assert.Empty(messages);
            // The schedule's own sequence rule, then the return's year against each category number.
            Assert.Equal("CMN.PRIBEZA.RPTTAXPOS.000006 CMN.PRIBEZA.CTR.500005 CMN.PRIBEZA.CTR.500005",
                Codes("2021", "CTR=" + ctr, "PSS=" + payers, "RPTTAXPOS=" + RPTTAXPOS2019Tests.Rtp("2", "2019-001", "2019-003").Save()));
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
