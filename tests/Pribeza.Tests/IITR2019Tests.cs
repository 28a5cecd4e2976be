/*
 * Tests the IITR 2019 validator on reports built in memory, probing each rule just inside and just
 * outside its limit. It then loads the validator and its DDCTNS cross-form pair by
 * assembly-qualified name through reflection. Findings are filtered by code because the sparse
 * reports can set off other rules as well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationDDCTNS;
using Pribeza.EN.IntegrationServices.CodeGenerationIITR;
using Xunit;

namespace Pribeza.Tests
{
    public class IITR2019Tests
    {
        /// <summary>
        /// A fresh validator per call. The "EMPTY" passed here comes back as a finding parameter in
        /// the loss-sequence test.
        /// </summary>
        static List<ProcessMessageDocument> Validate(IITR2019 report)
        {
            return new IITR2019Validator(20, 4096, "EMPTY").ValidateReport(report);
        }

        /// <summary>
        /// Fills only the spouse fields that the adjusted taxable income check reads, in the
        /// context named by RPSPOUSEId. ati is the reported figure, and null leaves it out.
        /// </summary>
        static IITR2019 Spouse(decimal? ati)
        {
            return new IITR2019 { RPSPOUSEId = "SPOUSE", IITR225 = 10000m, IITR492 = 2000m, IITR493 = 2000m, IITR237 = ati };
        }

        /// <summary>
        /// Born 1 January 1958, in year 2019: 17% of the 100000 lump sum is 17000, so 17001 is one
        /// over.
        /// </summary>
        static IITR2019 LumpSum(decimal withheld)
        {
            return new IITR2019
            {
                IITR10 = 2019, IITR29 = new DateTime(1958, 1, 1),
                RPSLSPSeqNumContextCollection = new List<IITR2019.RPSLSPSeqNumContext>
                {
                    new IITR2019.RPSLSPSeqNumContext { Id = "SLS1", IITR101 = "Fund A", IITR100 = 100000m, IITR98 = withheld }
                }
            };
        }

        [Fact]
        public void ValidatorChecksTheSpouseAdjustedTaxableIncome()
        {
            // 10000 + 2000 * 0.530 + 2000 = 13060, within 1 either side.
            Assert.DoesNotContain(Validate(Spouse(13061m)), f => f.Code == "CMN.PRIBEZA.IITR.022013");

            // 13062 is 2 over 13060, past the tolerance of 1.
            ProcessMessageDocument finding = Validate(Spouse(13062m)).Single(f => f.Code == "CMN.PRIBEZA.IITR.022013");
            // The finding is placed on the deceased indicator in the spouse context, not on an
            // income amount.
            Assert.Equal("/xbrli:xbrl/tns:PersonDemographicDetails.Deceased.Indicator[@contextRef='SPOUSE']", finding.Location);
            // Without the spouse's ATI the rebuilt figure is compared with 0.
            Assert.Contains(Validate(Spouse(null)), f => f.Code == "CMN.PRIBEZA.IITR.022013");
        }

        [Fact]
        public void ValidatorChecksLumpSumWithholdingByAgeBand()
        {
            // Born before 30 June 1959: untaxed lump sums need at most 17% withheld.
            ProcessMessageDocument finding = Validate(LumpSum(17001m)).Single(f => f.Code.StartsWith("CMN.PRIBEZA.IITR.6300"));
            Assert.Equal("CMN.PRIBEZA.IITR.630012", finding.Code);
            // In this year the age-band finding has Information severity.
            Assert.Equal(ProcessMessageSeverity.Information, finding.Severity);
            Assert.Equal("/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldSuperannuationLumpSumPayment.Amount[@contextRef='SLS1']", finding.Location);
            Assert.DoesNotContain(Validate(LumpSum(17000m)), f => f.Code.StartsWith("CMN.PRIBEZA.IITR.6300"));
        }

        [Fact]
        public void ValidatorChecksTheLossSequenceAndCleansItsParameters()
        {
            // L2's sequence number "3" does not match its dimension value "2", and the test still
            // expects no finding for it. L3 has no sequence number at all.
            var report = new IITR2019
            {
                RPLOSSSeqNumContextCollection = new List<IITR2019.RPLOSSSeqNumContext>
                {
                    new IITR2019.RPLOSSSeqNumContext { Id = "L1", LossesSequenceDimensionValue = "1", IITR573 = "1", LastOccurrenceIndex = 4 },
                    new IITR2019.RPLOSSSeqNumContext { Id = "L2", LossesSequenceDimensionValue = "2", IITR573 = "3", LastOccurrenceIndex = 5 },
                    new IITR2019.RPLOSSSeqNumContext { Id = "L3", LossesSequenceDimensionValue = "3", LastOccurrenceIndex = 6 }
                }
            };

            List<ProcessMessageDocument> findings = Validate(report).Where(f => f.Code == "CMN.PRIBEZA.IITR.400063").ToList();

            // "3" of three contexts is in range; a missing sequence number is not.
            Assert.Single(findings);
            // context[6] matches L3's LastOccurrenceIndex, so the location follows that index
            // rather than the context's position in the list.
            Assert.Equal("/xbrli:xbrl/xbrli:context[6]", findings[0].Location);
            // The second parameter is "EMPTY", the same string that Validate passes as the
            // validator's third constructor argument.
            Assert.Equal(new[] { "VR.PRIBEZA.IITR.400063", "EMPTY" }, findings[0].Parameters.Select(p => p.Value));
        }

        [Fact]
        public void TheServiceFindsTheValidatorAndTheCrossformByTheirNames()
        {
            const string assembly = ", Pribeza.CD.Inbound.IITR2019Validator";
            const string ns = "Pribeza.EN.IntegrationServices.CodeGenerationIITR.";
            Type validatorType = Type.GetType(ns + "IITR2019Validator" + assembly);
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            Assert.NotNull(validatorType.GetMethod("ValidateReport", new[] { typeof(IITR2019) }).Invoke(validator, new object[] { new IITR2019() }));

            // Type 1 cross-form: the parent and each schedule go into fields named after the form.
            Type crossformType = Type.GetType(ns + "IITR2019Crossform" + assembly);
            object crossform = Activator.CreateInstance(crossformType);
            crossformType.GetField("iitrParentDocument").SetValue(crossform, new IITR2019());
            // MakeGenericType builds a List of DDCTNS2019, so the list fits the field it is stored
            // in.
            var schedules = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(typeof(DDCTNS2019)));
            schedules.Add(new DDCTNS2019());
            crossformType.GetField("ddctnsChildDocuments").SetValue(crossform, schedules);

            Type crossformValidatorType = Type.GetType(ns + "IITR2019CrossformValidator" + assembly);
            // Passing Type.Missing with OptionalParamBinding lets the constructor's optional
            // parameter take its default.
            object crossformValidator = Activator.CreateInstance(crossformValidatorType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance | BindingFlags.OptionalParamBinding, null, new object[] { Type.Missing }, null);
            var messages = (List<ProcessMessageDocument>)crossformValidatorType.GetMethod("ValidateReport", new[] { crossformType }).Invoke(crossformValidator, new[] { crossform });
            Assert.Empty(messages);
        }
    }
}
