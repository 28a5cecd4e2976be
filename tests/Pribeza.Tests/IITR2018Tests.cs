/*
 * Tests the IITR 2018 validator on reports built in memory, then loads it and its cross-form pair
 * by assembly-qualified name through reflection. Each fact test builds one report just over a
 * rule's limit and one on or under it, and expects the rule's code only from the first. The
 * helpers fill only the fields a rule reads, so other rules can also fire. For that reason the
 * tests filter findings by code instead of counting them all.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationDIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationIITR;
using Xunit;

namespace Pribeza.Tests
{
    public class IITR2018Tests
    {
        /// <summary>
        /// A new validator per call, so no findings carry over between reports; the three
        /// constructor arguments are the same ones the reflection test passes.
        /// </summary>
        static List<ProcessMessageDocument> Validate(IITR2018 report)
        {
            return new IITR2018Validator(20, 4096, "EMPTY").ValidateReport(report);
        }

        /// <summary>
        /// IITR62 holds 50000 in the single sequence context, and 8% of that is 4000, so 4001 is
        /// the smallest whole amount over the limit. Taxable income defaults to 95000, above the
        /// 90000 threshold.
        /// </summary>
        static IITR2018 Employee(decimal reportableSuper, decimal taxableIncome = 95000m)
        {
            return new IITR2018
            {
                RPId = "RP", IITR157 = taxableIncome, IITR201 = reportableSuper,
                RPSaWSeqNumContextCollection = new List<IITR2018.RPSaWSeqNumContext> { new IITR2018.RPSaWSeqNumContext { IITR62 = 50000m } }
            };
        }

        /// <summary>
        /// One lump sum of 100000 in context SLS1, for someone born 1 January 1957, in year 2018:
        /// 17% of 100000 is 17000, so withholding 17001 is one over.
        /// </summary>
        static IITR2018 LumpSum(decimal withheld)
        {
            return new IITR2018
            {
                IITR10 = 2018, IITR29 = new DateTime(1957, 1, 1),
                RPSLSPSeqNumContextCollection = new List<IITR2018.RPSLSPSeqNumContext>
                {
                    new IITR2018.RPSLSPSeqNumContext { Id = "SLS1", IITR101 = "Fund A", IITR100 = 100000m, IITR98 = withheld }
                }
            };
        }

        [Fact]
        public void ValidatorWarnsOfReportableSuperOnlyAboveTheMedicareLevySurchargeThreshold()
        {
            // Above 90000 of income, reportable employer super over 8% of salary warns.
            ProcessMessageDocument finding = Validate(Employee(4001m)).Single(f => f.Code == "CMN.PRIBEZA.IITR.000013");
            Assert.Equal(ProcessMessageSeverity.Warning, finding.Severity);
            Assert.Equal("/xbrli:xbrl/tns:SuperannuationContribution.EmployerReportable.Amount[@contextRef='RP']", finding.Location);
            Assert.DoesNotContain(Validate(Employee(4000m)), f => f.Code == "CMN.PRIBEZA.IITR.000013");
            // The same 4001, but with taxable income of 80000, which is under the threshold, so
            // the rule stays silent.
            Assert.DoesNotContain(Validate(Employee(4001m, 80000m)), f => f.Code == "CMN.PRIBEZA.IITR.000013");
        }

        [Fact]
        public void ValidatorChecksLumpSumWithholdingByAgeBand()
        {
            // Born before 30 June 1958: untaxed lump sums need at most 17% withheld.
            ProcessMessageDocument finding = Validate(LumpSum(17001m)).Single(f => f.Code.StartsWith("CMN.PRIBEZA.IITR.6300"));
            // Single over every code starting with 6300 shows that only one age-band rule fires,
            // and 630012 is that rule.
            Assert.Equal("CMN.PRIBEZA.IITR.630012", finding.Code);
            Assert.Equal("/xbrli:xbrl/tns:IncomeTax.PayAsYouGoWithholding.CreditTaxWithheldSuperannuationLumpSumPayment.Amount[@contextRef='SLS1']", finding.Location);
            // 17000 is exactly 17%, and it passes, so the limit includes its bound.
            Assert.DoesNotContain(Validate(LumpSum(17000m)), f => f.Code.StartsWith("CMN.PRIBEZA.IITR.6300"));
        }

        [Fact]
        public void TheServiceFindsTheValidatorAndTheCrossformByTheirNames()
        {
            const string assembly = ", Pribeza.CD.Inbound.IITR2018Validator";
            const string ns = "Pribeza.EN.IntegrationServices.CodeGenerationIITR.";
            // Type.GetType returns null when a name does not resolve, so a renamed class or
            // assembly fails the test at the next call rather than at an assertion.
            Type validatorType = Type.GetType(ns + "IITR2018Validator" + assembly);
            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            Assert.NotNull(validatorType.GetMethod("ValidateReport", new[] { typeof(IITR2018) }).Invoke(validator, new object[] { new IITR2018() }));

            Type crossformType = Type.GetType(ns + "IITR2018Crossform" + assembly);
            object crossform = Activator.CreateInstance(crossformType);
            // The parent and schedule fields are set by name through GetField, so they must stay
            // public fields with exactly these names.
            crossformType.GetField("iitrParentDocument").SetValue(crossform, new IITR2018());
            // MakeGenericType builds a List of DIDS2018, so SetValue gets the list type the field
            // holds.
            var schedules = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(typeof(DIDS2018)));
            schedules.Add(new DIDS2018());
            crossformType.GetField("didsChildDocuments").SetValue(crossform, schedules);

            Type crossformValidatorType = Type.GetType(ns + "IITR2018CrossformValidator" + assembly);
            // Passing Type.Missing with OptionalParamBinding makes the constructor's optional
            // parameter take its declared default.
            object crossformValidator = Activator.CreateInstance(crossformValidatorType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance | BindingFlags.OptionalParamBinding, null, new object[] { Type.Missing }, null);
            var messages = (List<ProcessMessageDocument>)crossformValidatorType.GetMethod("ValidateReport", new[] { crossformType }).Invoke(crossformValidator, new[] { crossform });
            Assert.Empty(messages);
        }
    }
}
