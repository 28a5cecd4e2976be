/*
 * Tests reading of a PTR 2017 partnership return whose organisation name children sit in the 2017
 * pyde namespace. The return holds two name tuples: one with currency code C and one with X. In
 * validation mode the consumer is expected to report errors only for the second tuple. The
 * SBRClient start, given year 2017, is expected to return no exception and no messages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationPTR;
using SBRClient;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    public class PTR2017Tests
    {
        /// <summary>
        /// Target namespace of the return; the reported locations show its elements with the tns
        /// prefix.
        /// </summary>
        static readonly XNamespace Ptr = "http://www.sbr.gov.au/pribeza/ptr";
        static readonly XNamespace Pyde = "http://sbr.gov.au/icls/py/pyde/pyde.02.00.data";

        /// <summary>
        /// Builds one name tuple whose three children all use the RP context, with only the
        /// currency code varying.
        /// </summary>
        static XElement OrganisationName(string currency)
        {
            return new XElement(Ptr + "OrganisationNameDetails",
                new XElement(Pyde + "OrganisationNameDetails.Currency.Code", new XAttribute("contextRef", "RP"), currency),
                new XElement(Pyde + "OrganisationNameDetails.OrganisationalNameType.Code", new XAttribute("contextRef", "RP"), "MN"),
                new XElement(Pyde + "OrganisationNameDetails.OrganisationalName.Text", new XAttribute("contextRef", "RP"), "Smith Partners"));
        }

        /// <summary>
        /// A partnership return (children in the 2017 pyde namespace) with a kept current name and
        /// a broken one (currency code neither C nor P).
        /// </summary>
        static Instance Partnership()
        {
            var instance = new Instance(Ptr.NamespaceName).Context("RP", "ReportPartyTypeDimension=ReportingParty");
            // Declaring the pyde.02.00 prefix gives the children the prefix that the expected
            // error location uses; the C tuple comes first and the X tuple second.
            instance.Xml.Add(new XAttribute(XNamespace.Xmlns + "pyde.02.00", Pyde.NamespaceName), OrganisationName("C"), OrganisationName("X"));
            return instance;
        }

        [Fact]
        public void ValidationModeReportsTheBrokenNameTupleOnly()
        {
            List<ProcessMessageDocument> errors;
            new PTR2017Consumer().Consume(Partnership().Document(), true, out errors);

            // Both codes come from the second tuple, in this order, and the first tuple adds
            // nothing.
            Assert.Equal(new[] { "CMN.PRIBEZA.GEN.430850", "CMN.PRIBEZA.GEN.430305" }, errors.Select(e => e.Code));
            Assert.Equal("/xbrli:xbrl/tns:OrganisationNameDetails[2]/pyde.02.00:OrganisationNameDetails.Currency.Code", errors[0].Location);
        }

        /// <summary>
        /// The start reads PTR 2017 (validation mode off) and runs PTR2017Validator, which has no rules.
        /// </summary>
        [Fact]
        public void TheLodgementRunsTheValidatorThatHasNoRules()
        {
            // The arguments are the year followed by form=instance pairs.
            RequestFile reqFile = Program.ValidateLodgement(new[] { "2017", "PTR=" + Partnership().Save() });

            Assert.Null(reqFile.Response.ExceptionMessage);
            Assert.Empty(reqFile.Response.MessageList);
        }
    }
}
