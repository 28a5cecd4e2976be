using System;
using System.Collections.Generic;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationRS;
using Xunit;

namespace Pribeza.Tests
{
    public class RS2018Tests
    {
        const string Ns = "http://www.sbr.gov.au/pribeza/rs";

        static Instance Rental()
        {
            return new Instance(Ns)
                .Context("RP", "ReportPartyTypeDimension=ReportingParty")
                .Context("OTHER", "ReportPartyTypeDimension=ReportingParty", "RelativePeriodDurationDimension=Y0")
                .Fact("RP", "AddressDetails.Postcode.Text", "0200")
                .Fact("RP", "RealEstateProperty.Acquisition.Date", "2010-03-15")
                .Fact("RP", "RealEstateProperty.RentalWeeks.Count", "52")
                .Fact("RP", "RealEstateProperty.LoanRenegotiated.Indicator", "1")
                .Fact("RP", "Income.RealEstateProperty.Rental.Amount", "25000")
                .Fact("RP", "Expense.LandTax.Amount", null)
                .Fact("OTHER", "Income.RealEstateProperty.Rental.Amount", "999");
        }

        [Fact]
        public void ConsumeMapsTheReportingPartyFactsOnly()
        {
            List<ProcessMessageDocument> errors;
            RS2018 report = new RS2018Consumer().Consume(Rental().Document(), true, out errors);

            Assert.Empty(errors);
            Assert.Equal("123456782", report.RS11);
            Assert.Equal("0200", report.RS20);
            Assert.Equal(new DateTime(2010, 3, 15), report.RS29);
            Assert.Equal(52m, report.RS25);
            Assert.True(report.RS36);
            Assert.Equal(25000m, report.RS38);
            Assert.Null(report.RS49);
            Assert.Equal(1, report.RPCount);
        }

        [Fact]
        public void TheServiceFindsTheConsumerAndItsValidatorByName()
        {
            // No part holds RS rules: the validator the service asks for has none.
            Assert.Empty(DDCTNS2019Tests.RunAsTheService("Pribeza.CD.Inbound.RS201802",
                "Pribeza.EN.IntegrationServices.CodeGenerationRS.RS2018Consumer",
                "Pribeza.EN.IntegrationServices.CodeGenerationRS.RS2018Validator",
                Rental().Document()));
        }
    }
}
