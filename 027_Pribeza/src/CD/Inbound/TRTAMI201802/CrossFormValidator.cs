/*
 * Checks a trust return against the schedules filed with it and collects one error message for
 * each broken rule. The constructor stores the parent return and the child schedule collection,
 * and ValidateCrossFormRules then runs every rule in a fixed order against that shared state. Each
 * rule reads the parent's fields and filters the children by DocumentName, then casts a matching
 * child's ConsumedReport to its schedule type. A rule that fails appends to the one list passed
 * in. The rules do not depend on each other, so one input can raise several related messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribeza.CD;
using Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI;
using Pribeza.EN.IntegrationServices.CodeGenerationTRTAMIS;
using DataContracts;
using DocumentInterfaces;
using VaTS;

namespace Pribeza.CD.Inbound.TRTAMI201802
{
    
    /// <summary>
    /// Holds the return being checked and its attached schedules for the life of one validation
    /// run. Both are only read after construction.
    /// </summary>
    internal class CrossFormValidator
    {
        /// <summary>
        /// The parent return whose fields each rule compares against the schedules.
        /// </summary>
        private TRTAMI2018 ParentDocument { get; set; }
        /// <summary>
        /// Attached schedules, told apart only by their DocumentName string. A rule that matches a
        /// name assumes ConsumedReport holds the report type it casts to.
        /// </summary>
        private BusinessDocumentCollection ChildDocuments { get; set; }

        /// <summary>
        /// A null child collection becomes an empty one. Rules then see zero schedules instead of
        /// failing on a null reference, so the "schedule missing" rules can fire.
        /// </summary>
        public CrossFormValidator(TRTAMI2018 report, BusinessDocumentCollection childDocuments)
        {
            ParentDocument = report;
            ChildDocuments = childDocuments ?? new BusinessDocumentCollection();
        }

        /// <summary>
        /// Calls every rule in turn with the same list, so the messages come out in call order. A
        /// new rule only takes effect once its call is added here.
        /// </summary>
        public List<ProcessMessageDocument> ValidateCrossFormRules()
        {
            var response = new List<ProcessMessageDocument>();
            VRATOTRTAMI000244(response);
            VRATOTRTAMI000234(response);
            VRATOTRTAMI000236(response);
            VRATOTRTAMI000314(response);
            VRATOTRTAMI000315(response);
            VRATOTRTAMI000235(response);
            VRATOTRTAMI000203(response);
            VRATOTRTAMI000174(response);
            VRATOTRTAMI000240(response);
            VRATOTRTAMI000151(response);
            VRATOTRTAMI000152(response);
            VRATOTRTAMI000153(response);
            VRATOTRTAMI000154(response);
            VRATOTRTAMI000199(response);
            VRATOTRTAMI000201(response);
            VRATOTRTAMI000205(response);
            VRATOTRTAMI000246(response);
            VRATOGEN438017(response);

            return response;
        }

        private void VRATOTRTAMI000244(List<ProcessMessageDocument> response)
        {
            // A null answer counts as false. The rule fires once, not once per schedule, if any
            // TRTAMIS schedule has a non-null class name. An empty string is non-null, so it also
            // triggers the rule.
            if ((ParentDocument.TRTAMI102 ?? false) == false &&
                ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.TRTAMIS.ToString()))
                .Select(c => (TRTAMIS2018)c.ConsumedReport)
                .Any(t => t.TRTAMIS313 != null))
            {
                // The parameter carries the raw answer, and for a null answer Nullable ToString
                // yields an empty string.
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000244",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "'Have you chosen to treat separate classes in the trust as a separate AMIT?' response is incorrect",
                    LongDescription = "When the Name of AMIT Class has been provided for any Trust Attribution Managed Investments Schedule (TRTAMIS), the response to 'Have you chosen to treat separate classes in the trust as a separate AMIT?' must be 'True' (yes)",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000244" }, new ProcessMessageParameter { Name = "TRTAMI102", Value = ParentDocument.TRTAMI102.ToString() } },
                    Location = "/xbrli:xbrl/tns:IncomeTax.MultiClassTreatment.Indicator"
                });
            }
        }

        /// <summary>
        /// Reports each schedule in a duplicate group rather than each group. For example, class
        /// names A, A and B give two messages, both carrying A. Null or empty names are left out
        /// before grouping, so blank names are never counted as duplicates. Matching is the default
        /// case-sensitive string equality.
        /// </summary>
        private void VRATOTRTAMI000234(List<ProcessMessageDocument> response)
        {
            // check duplicates
            var duplicates = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.TRTAMIS.ToString()))
                .Select(c => (TRTAMIS2018)c.ConsumedReport)
                .Where(s => !String.IsNullOrEmpty(s.TRTAMIS313))
                .GroupBy(s => s.TRTAMIS313)
                .Where(s => s.Skip(1).Any())
                .SelectMany(c => c);
            // get errors
            response.AddRange(duplicates
                .Select(duplicate => new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000234",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Name of AMIT Class for TRTAMIS schedule is invalid",
                    LongDescription = "When multiple Trust Attribution Managed Investments Schedules (TRTAMIS) are provided, a unique Name of AMIT Class must be provided for each",
                    Parameters =
                        new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000234" }, new ProcessMessageParameter { Name = "TRTAMIS313", Value = duplicate.TRTAMIS313 } },
                    Location = "/xbrli:xbrl/tns:IncomeTax.AttributionManagedInvestmentTrustClass.Description"
                }));
        }

        /// <summary>
        /// Needs more than one TRTAMIS schedule together with an answer that is false or null.
        /// Input that also gives a class name trips rule 000244 as well, so both messages can
        /// appear for the same answer.
        /// </summary>
        private void VRATOTRTAMI000236(List<ProcessMessageDocument> response)
        {
            if (ChildDocuments.Count(c => c.DocumentName.Equals(Schedule.TRTAMIS.ToString())) > 1 &&
                (ParentDocument.TRTAMI102 ?? false) == false)
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000236",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "'Have you chosen to treat separate classes in the trust as a separate AMIT?' response is incorrect",
                    LongDescription = "When multiple Trust Attribution Managed Investments Schedules (TRTAMIS) are provided, the response to 'Have you chosen to treat separate classes in the trust as a separate AMIT?' must be 'True' (yes)",
                    Parameters =
                        new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000236" }, new ProcessMessageParameter { Name = "TRTAMI102", Value = ParentDocument.TRTAMI102.ToString() } },
                    Location = "/xbrli:xbrl/tns:IncomeTax.MultiClassTreatment.Indicator"
                });
            }
        }

        /// <summary>
        /// The count check comes first because All over an empty sequence is true. Without it, a
        /// return with TRTAMI60 present and no schedules would fire here as well as in rule 000174.
        /// The rule fires only when the parent has a value and no schedule supplies TRTAMIS334.
        /// </summary>
        private void VRATOTRTAMI000314(List<ProcessMessageDocument> response)
        {
            if (ChildDocuments.Count(c => c.DocumentName.Equals(Schedule.TRTAMIS.ToString())) > 0 &&
                ParentDocument.TRTAMI60.HasValue &&
                ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.TRTAMIS.ToString()))
                .Select(c => (TRTAMIS2018)c.ConsumedReport)
                .All(t => !t.TRTAMIS334.HasValue))
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000314",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "At least one occurrence of Total Liabilities should be present if the corresponding label in AMIT tax return has a value",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000314" } },
                    Location = "/xbrli:xbrl/tns:Liabilities.Total.Amount"
                });
            }
        }

        /// <summary>
        /// Mirrors rule 000314 with TRTAMI58 against TRTAMIS333, and the count guard exists for the
        /// same empty-sequence reason. For example, two schedules that both lack TRTAMIS333, with
        /// TRTAMI58 set, give one message.
        /// </summary>
        private void VRATOTRTAMI000315(List<ProcessMessageDocument> response)
        {
            if (ChildDocuments.Count(c => c.DocumentName.Equals(Schedule.TRTAMIS.ToString())) > 0 &&
                ParentDocument.TRTAMI58.HasValue &&
                ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.TRTAMIS.ToString()))
                .Select(c => (TRTAMIS2018)c.ConsumedReport)
                .All(t => !t.TRTAMIS333.HasValue))
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000315",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "At least one occurrence of Total Assets should be present if the corresponding label in AMIT tax return has a value",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000315" } },
                    Location = "/xbrli:xbrl/tns:Assets.Total.Amount"
                });
            }
        }

        /// <summary>
        /// Unlike rule 000234 there is no blank-name filter, so GroupBy puts null keys into a group
        /// of their own. Two CGTS schedules with no class name are therefore reported as
        /// duplicates, one message each. The messages carry no name parameter.
        /// </summary>
        private void VRATOTRTAMI000235(List<ProcessMessageDocument> response)
        {
            // check duplicates
            var duplicates = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.CGTS.ToString()))
                .Select(c => (CGTS2018)c.ConsumedReport)
                .GroupBy(s => s.CGTS153)
                .Where(s => s.Skip(1).Any())
                .SelectMany(c => c);
            // get errors
            response.AddRange(duplicates.Select(duplicate => new ProcessMessageDocument()
            {
                Code = "CMN.PRIBEZA.TRTAMI.000235",
                Severity = ProcessMessageSeverity.Error,
                Description = "Name of AMIT Class for CGT schedule is invalid",
                LongDescription = "When multiple Capital Gains Tax (CGT) schedules are provided, a unique Name of AMIT Class must be provided for each",
                Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000235" } },
                Location = "/xbrli:xbrl/xbrli:context"
            }));
        }

        /// <summary>
        /// Counts children by the literal name "PSS" rather than through the Schedule enum. One PSS
        /// schedule or none passes, and each extra one still produces only a single message.
        /// </summary>
        private void VRATOTRTAMI000203(List<ProcessMessageDocument> response)
        {
            if (ChildDocuments.Count(c => c.DocumentName.Equals("PSS")) > 1)
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000203",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of PAYG Payment Summary Schedules must not exceed 1",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000203" } },
                    Location = "/xbrli:xbrl/xbrli:context"
                });
            }
        }

        /// <summary>
        /// The only rule that requires a schedule to be present. Several other rules skip
        /// themselves when there are no TRTAMIS schedules, so an empty collection reports the
        /// absence just once, here.
        /// </summary>
        private void VRATOTRTAMI000174(List<ProcessMessageDocument> response)
        {
            if (!ChildDocuments.Any(c => c.DocumentName.Equals(Schedule.TRTAMIS.ToString())))
            {
                response.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000174",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "At least one Trust Attribution Managed Investments Schedule must be present",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000174" } },
                    Location = "/xbrli:xbrl/xbrli:context"

                });
            }
        }

        /// <summary>
        /// Despite the variable name, duplicates are not removed, so a missing name shared by two
        /// CGTS schedules gives two messages. Whitespace-only names are ignored.
        /// </summary>
        private void VRATOTRTAMI000240(List<ProcessMessageDocument> response)
        {
            // get AMIT Class Names from CGTSs
            var distinctCgtsTitles = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.CGTS.ToString()))
                .Select(c => (CGTS2018)c.ConsumedReport)
                .Where(c => !String.IsNullOrWhiteSpace(c.CGTS153))
                .Select(c => c.CGTS153);

            // The TRTAMIS query is lazy and is enumerated again for each CGTS name tested. Its
            // names are not filtered, so null entries are compared too, and they never equal a
            // non-blank CGTS name. Matching uses case-sensitive string Equals. For example, CGTS
            // names X and Y against TRTAMIS name X give one message, for Y.
            if (distinctCgtsTitles.Any())
            {
                // get AMIT Class Names from TRTAMIS'
                var distinctTrtamisTitles = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.TRTAMIS.ToString()))
                    .Select(t => (TRTAMIS2018)t.ConsumedReport)
                    .Select(t => t.TRTAMIS313);

                // compare
                response.AddRange(
                    distinctCgtsTitles.Where(c => !distinctTrtamisTitles.Any(c.Equals))
                    .Select(c => new ProcessMessageDocument()
                    {
                        Code = "CMN.PRIBEZA.TRTAMI.000240",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Name of AMIT Class for CGT schedule is invalid",
                        LongDescription = "Name of AMIT Class provided on each Capital Gains Tax (CGT) schedule, must have a matching Trust Attribution Managed Investments Schedule (TRTAMIS)",
                        Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000240" },new ProcessMessageParameter { Name = "CGTS153", Value = c } },
                        Location = "/xbrli:xbrl/xbrli:context"
                    }));
            }
        }

        /// <summary>
        /// A null TRTAMI49 makes the lifted comparison false, so only a positive amount with no IDS
        /// attached fires. Rule 000154 is the same check for TRTAMI50, and both can fire together.
        /// </summary>
        protected void VRATOTRTAMI000151(List<ProcessMessageDocument> response)
        {
            // Apply rule only if a schedule was not passed in with this item.
            if (!ChildDocuments.Any(c => c.DocumentName.Equals(Schedule.IDS.ToString())) &&
                    ParentDocument.TRTAMI49 > 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000151",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule must be attached",
                    LongDescription = "An International Dealings Schedule (IDS) must be attached when an Interest Expenses Overseas amount above zero is provided",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000151" } },
                    Location = "/xbrli:xbrl/xbrli:context"
                });
            }
        }

        /// <summary>
        /// Fires only with exactly one IDS, so All tests that single schedule. With two IDS this
        /// rule stays silent and rule 000201 reports instead. A null IDS22 makes the comparison
        /// false, so the rule needs a positive royalties deduction alongside a zero or null
        /// TRTAMI50.
        /// </summary>
        protected void VRATOTRTAMI000152(List<ProcessMessageDocument> response)
        {
            if ((ChildDocuments.Count(c => c.DocumentName.Equals(Schedule.IDS.ToString())) == 1) &&
                ((ParentDocument.TRTAMI50 == 0) || (ParentDocument.TRTAMI50 == null)) &&
                // the royalties are larger than zero
                ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.IDS.ToString()))
                    .Select(c => (IDS2018)c.ConsumedReport)
                    .All(i => (i.IDS22 > 0)))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000152",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Royalty expenses overseas required",
                    LongDescription = "When a Royalties deduction amount above zero is present on the International Dealings Schedule (IDS), a Royalty Expenses Overseas amount above zero must also be provided",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000152" } },
                    Location = "/xbrli:xbrl/xbrli:context"
                });
            }
        }

        /// <summary>
        /// Takes the first non-null IDS22. With no such value FirstOrDefault gives null and the
        /// lifted comparison is false. For example, TRTAMI50 of 100 against IDS22 of 150 fires,
        /// while 150 against 150 does not. A zero or null TRTAMI50 is left to rule 000152 by the
        /// greater-than-zero check.
        /// </summary>
        protected void VRATOTRTAMI000153(List<ProcessMessageDocument> response)
        {
            // Apply rule only if a schedule was passed in.
            var allIDS22 = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.IDS.ToString()))
                     .Select(c => (IDS2018)c.ConsumedReport)
                    .Where(c => c.IDS22 != null)
                    .Select(c => c.IDS22);

            if (ChildDocuments.Count(c => c.DocumentName.Equals(Schedule.IDS.ToString())) == 1
                && ParentDocument.TRTAMI50 < allIDS22.FirstOrDefault()
                && ParentDocument.TRTAMI50 > 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000153",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Royalties deductions incorrect",
                    LongDescription =
                        "When a Royalties deduction amount is present on the International Dealings Schedule (IDS), it must not exceed the Royalty Expenses Overseas amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000153" } },
                    Location = "/xbrli:xbrl/xbrli:context"
                });
            }
        }

        /// <summary>
        /// Complements rule 000153: that rule checks the amount when one IDS exists, and this one
        /// fires when the amount is positive but no IDS is attached.
        /// </summary>
        protected void VRATOTRTAMI000154(List<ProcessMessageDocument> response)
        {
            if (ChildDocuments.Count(c => c.DocumentName.Equals(Schedule.IDS.ToString())) == 0
                && ParentDocument.TRTAMI50 > 0)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000154",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule must be attached",
                    LongDescription = "An International Dealings Schedule (IDS) must be attached when a Royalty Expenses Overseas amount above zero is provided",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000154" } },
                    Location = "/xbrli:xbrl/xbrli:context"
                });
            }
        }

        /// <summary>
        /// The == false tests on the nullable answers are true only for an explicit false, so
        /// unanswered questions stop the rule. Both amounts must be zero or null, and exactly one
        /// IDS must be present, for the schedule to be flagged as unneeded.
        /// </summary>
        protected void VRATOTRTAMI000199(List<ProcessMessageDocument> response)
        {
            if (ParentDocument.TRTAMI47 == false
                && ParentDocument.TRTAMI48 == false
                && ((ParentDocument.TRTAMI49 == 0) || (ParentDocument.TRTAMI49 == null))
                && ((ParentDocument.TRTAMI50 == 0) || (ParentDocument.TRTAMI50 == null))
                && (ChildDocuments.Count(c => c.DocumentName.Equals(Schedule.IDS.ToString())) == 1))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000199",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule is not required",
                    LongDescription = "When the value of dealings with international related parties was not above $2 million, thin capitalisation provisions did not affect you, and no amounts have been provided at Interest expenses overseas and Royalty expenses overseas, an International Dealings schedule must not be attached",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000199" } },
                    Location = "/xbrli:xbrl/xbrli:context"
                });
            }
        }

        /// <summary>
        /// The single-IDS rules (000152, 000153, 000199 and 000205) all require a count of exactly
        /// one. With several IDS, this message is the only IDS complaint among them.
        /// </summary>
        protected void VRATOTRTAMI000201(List<ProcessMessageDocument> response)
        {
            if (ChildDocuments.Count(c => c.DocumentName.Equals(Schedule.IDS.ToString())) > 1)
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000201",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of International Dealings Schedules must not exceed 1",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000201" } },
                    Location = "/xbrli:xbrl/xbrli:context"
                });
            }
        }

        /// <summary>
        /// Takes the first non-null IDS9 from the IDS schedules, which is the only one when the
        /// count check below passes.
        /// </summary>
        protected void VRATOTRTAMI000205(List<ProcessMessageDocument> response)
        {
            // Apply rule only if a schedule was passed in.
            var allIDS9 = ChildDocuments.Where(s => s.DocumentName.Equals(Schedule.IDS.ToString()))
                    .Select(c => (IDS2018)c.ConsumedReport)
                    .Where(c => c.IDS9 != null)
                    .Select(c => c.IDS9);

            // Both parent answers must be an explicit false. A null IDS9 gives null from
            // FirstOrDefault, and null == true is false, so only a definite yes on the IDS can
            // fire this rule.
            if (ParentDocument.TRTAMI137 == false
                && ParentDocument.TRTAMI138 == false
                && (ChildDocuments.Count(c => c.DocumentName.Equals(Schedule.IDS.ToString())) == 1)
                && (allIDS9.FirstOrDefault() == true))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000205",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Transactions with specified countries question incorrect",
                    LongDescription =
                        "When the response to 'Did you have dealings with international related parties located in specified countries?' on the International Dealings Schedule (IDS) is 'True' (yes), the response at either 'Funds or property, whether directly or indirectly, have been sent to, or received from, any of the specified countries', or 'Trustee has the ability or expectation to control, whether directly or indirectly, the disposition of any funds, property, assets or investments located in, or located elsewhere but controlled or managed from any of the specified countries', must also be 'True' (yes)",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000205" } },
                    Location = "/xbrli:xbrl/xbrli:context"
                });
            }
        }

        /// <summary>
        /// Only an explicit true on TRTAMI47 counts, and null does not. The same missing IDS can
        /// also raise rules 000151, 000154 and GEN.438017, each adding its own message.
        /// </summary>
        protected void VRATOTRTAMI000246(List<ProcessMessageDocument> response)
        {
            if ((ParentDocument.TRTAMI47 == true) &&
                (ChildDocuments.Count(c => c.DocumentName.Equals(Schedule.IDS.ToString())) == 0))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.TRTAMI.000246",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule (IDS) must be attached",
                    LongDescription = "When the value of dealings with international related parties was above $2 million, the International Dealings Schedule (IDS) must be attached",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRTAMI.000246" } },
                    Location = "/xbrli:xbrl/xbrli:context"
                });
            }
        }

        /// <summary>
        /// Same shape as rule 000246 but keyed on TRTAMI48. Its code and rule identifier use the
        /// GEN prefix instead of the TRTAMI one.
        /// </summary>
        protected void VRATOGEN438017(List<ProcessMessageDocument> response)
        {
            if (ParentDocument.TRTAMI48 == true
                && (ChildDocuments.Count(c => c.DocumentName.Equals(Schedule.IDS.ToString())) == 0))
            {
                response.Add(new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.438017",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International Dealings Schedule not attached",
                    LongDescription = "If the thin capitalisation rules apply  then International Dealings Schedule must be attached",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438017" } },
                    Location = "/xbrli:xbrl/xbrli:context"
                });
            }
        }
    }
}
