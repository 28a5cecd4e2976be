/*
 * Tests the 2018 trust return in two ways: its consumer in validation mode, and a full lodgement
 * through Program.ValidateLodgement. Both read the same Trust instance, which has one valid name
 * tuple and one whose type code is XX.
 */
using System.Collections.Generic;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationTRT;
using SBRClient;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class TRT2018Tests
    {
        /// <summary>
        /// A trust return with a kept main name and a broken one (name type neither MN nor MTR).
        /// </summary>
        static Instance Trust()
        {
            return new Instance("http://www.sbr.gov.au/pribeza/trt")
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "MN")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Family Trust"))
                .Tuple("OrganisationNameDetails", t => t
                    .Fact("RP", "OrganisationNameDetails.OrganisationalNameType.Code", "XX")
                    .Fact("RP", "OrganisationNameDetails.OrganisationalName.Text", "Smith Trust"));
        }

        [Fact]
        public void ValidationModeReportsTheBrokenNameTupleOnly()
        {
            List<ProcessMessageDocument> errors;
            // Passing true turns validation mode on, and the findings come back in errors.
            new TRT2018Consumer().Consume(Trust().Document(), true, out errors);

            // Only the second tuple is reported. Its XPath index [2] counts from one, unlike
            // OccurrenceIndex.
            ProcessMessageDocument error = Assert.Single(errors);
            Assert.Equal("CMN.PRIBEZA.TRT.432595", error.Code);
            Assert.Equal("/xbrli:xbrl/tns:OrganisationNameDetails[2]/tns:OrganisationNameDetails.OrganisationalName.Text", error.Location);
        }

        /// <summary>
        /// The start reads TRT 2018 (validation mode off) and runs TRT2018Validator, which has no rules.
        /// </summary>
        [Fact]
        public void TheLodgementRunsTheValidatorThatHasNoRules()
        {
            // The arguments are the year, then one "FORM=" entry per document.
            RequestFile reqFile = Program.ValidateLodgement(new[] { "2018", "TRT=" + Trust().Save() });

            // The lodgement finishes with no exception and no messages, even though the same
            // document has a broken tuple.
            Assert.Null(reqFile.Response.ExceptionMessage);
            Assert.Empty(reqFile.Response.MessageList);
        }
    }
}
