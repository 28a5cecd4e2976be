/*
 * Builds a PIITR 2019 report with a reporting-party context and an intermediary context over the
 * year from 1 July 2018 to 30 June 2019. It then checks which findings the validator returns when
 * the tax year or the agent number changes. It also checks that the validator can be found by its
 * assembly-qualified name and invoked through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationPIITR;
using Xunit;

namespace Pribeza.Tests
{
    public class PIITR2019Tests
    {
        /// <summary>
        /// RP is occurrence 1 and INT is occurrence 2. This unmodified report is the baseline that
        /// yields no findings.
        /// </summary>
        static PIITR2019 Report()
        {
            var start = new DateTime(2018, 7, 1);
            var end = new DateTime(2019, 6, 30);
            return new PIITR2019
            {
                RPExists = true, RPCount = 1, RPOccurrenceIndex = 1, RPLastOccurrenceIndex = 1,
                RPIdentifierScheme = "http://www.pribeza.gov.au/tfn", RPIdentifierTFN = "123456782", RPStartDate = start, RPEndDate = end,
                INTExists = true, INTCount = 1, INTOccurrenceIndex = 2, INTLastOccurrenceIndex = 2,
                INTIdentifierScheme = "http://www.abr.gov.au/abn", INTIdentifierABN = "51824753556", INTStartDate = start, INTEndDate = end,
                IITR10 = 2019, IITR542 = "10000004"
            };
        }

        static List<ProcessMessageDocument> Validate(PIITR2019 report)
        {
            return new PIITR2019Validator(20, 4096, "EMPTY").ValidateReport(report);
        }

        [Fact]
        public void ValidatorChecksTheTaxYearAndItsPeriod()
        {
            PIITR2019 report = Report();
            // Setting the year to 2018 with a 2019 period gives two findings in the order 626001,
            // 620002. The second points at the first context's start date.
            report.IITR10 = 2018;

            Assert.Empty(Validate(Report()));
            List<ProcessMessageDocument> findings = Validate(report);
            Assert.Equal(new[] { "CMN.PRIBEZA.IITR.626001", "CMN.PRIBEZA.IITR.620002" }, findings.Select(f => f.Code));
            Assert.Equal("/xbrli:xbrl/xbrli:context[1]/xbrli:period/xbrli:startDate", findings[1].Location);
        }

        [Fact]
        public void ValidatorChecksTheTaxAgentNumber()
        {
            PIITR2019 wrong = Report();
            // A changed agent number gives error 410009, and a null one gives 500038. The "EMPTY"
            // parameter of 500038 matches the text given to the validator's constructor.
            wrong.IITR542 = "10000005";
            PIITR2019 missing = Report();
            missing.IITR542 = null;

            ProcessMessageDocument finding = Assert.Single(Validate(wrong));
            Assert.Equal("CMN.PRIBEZA.GEN.410009", finding.Code);
            Assert.Equal(ProcessMessageSeverity.Error, finding.Severity);
            finding = Assert.Single(Validate(missing));
            Assert.Equal("CMN.PRIBEZA.GEN.500038", finding.Code);
            Assert.Equal(new[] { "VR.PRIBEZA.IITR.500038", "EMPTY" }, finding.Parameters.Select(p => p.Value));
        }

        [Fact]
        public void TheServiceFindsTheValidatorByItsName()
        {
            // The name includes the assembly, so Type.GetType can load it without a compile-time
            // reference.
            Type validatorType = Type.GetType("Pribeza.EN.IntegrationServices.CodeGenerationPIITR.PIITR2019Validator, Pribeza.CD.Inbound.PIITR2019");
            // The constructor arguments are 20, 4096 and "EMPTY", and the activation attributes
            // are empty. ValidateReport is looked up by its PIITR2019 parameter type.
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });

            Assert.NotNull(validatorType.GetMethod("ValidateReport", new[] { typeof(PIITR2019) }).Invoke(validator, new object[] { Report() }));
        }
    }
}
