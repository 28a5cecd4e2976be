/*
 * Checks one parsed report against a fixed sequence of rules and returns every failure it finds as
 * a list of message documents. The method first caches the report in ConsumedReport and runs four
 * separate rule methods that share the same message list. It then checks inline, in a single fixed
 * order, context counts, TFN and identifier-scheme consistency across contexts, amount formats,
 * cross-field totals, offset eligibility and, for each group member context, name, turnover and
 * TFN rules. Each failure appends a message carrying a code, severity, description, an XPath-style
 * location and a RuleIdentifier parameter, often followed by the values of the fields involved. A
 * last pass trims or fills every parameter name and value to the configured limits before the list
 * is returned.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Runtime.CompilerServices;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS
{
    public partial class RDTIS2019Validator
    {
        /// <summary>
        /// Validates the report and returns the resulting validation messages
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public List<ProcessMessageDocument> ValidateReport(RDTIS2019 report)
        {
            // Every rule below appends to this one list in source order, so the order of the
            // returned messages follows the order of the checks in this method. Messages appended
            // by the four rule methods called first come before all inline ones.
            var validationMessages = new List<ProcessMessageDocument>();

            // Cache the report for global accesss
            ConsumedReport = report;

            // These four rule methods receive the same list and the same report. They run after
            // ConsumedReport has been set, so any of them that reads the cached report sees this
            // call's input. Anything they append comes ahead of the inline checks.
            VRATORDTIS438106(validationMessages, report);
            VRATORDTIS438113(validationMessages, report);
            VRATORDTIS438114(validationMessages, report);
            VRATORDTIS438115(validationMessages, report);

            // Exactly one reporting party context is required: a count of zero and a count of two
            // both differ from 1 and raise the same error. The Location is built from the last
            // recorded occurrence index, so with duplicates it names the final duplicate rather
            // than the first.
            if (Count(report.RPCount) != 1)
            {
                // Context-count messages carry only the RuleIdentifier parameter and no field
                // values, so the normalisation loop at the end has just that single parameter to
                // adjust for them.
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.430296",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting party contexts must equal 1",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPLastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.000209") } }
                });
            }


            // Each optional reporting-party context must repeat the reporting party's TFN in its
            // entity identifier. The Exists guard skips contexts that are absent, so a missing
            // context produces no mismatch. The comparison is C# string inequality: it is ordinal
            // and case-sensitive, and two null values count as equal.
            if (report.RPCTAUSExists && report.RPCTAUSIdentifierTFN != report.RPIdentifierTFN)
            {
                // The Location points at the identifier element inside the offending context,
                // using that context's own occurrence index rather than the reporting party's, so
                // a consumer can find the exact context that disagrees.
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTAUSOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.001023") } }
                });
            }


            // The same TFN match for the foreign concession-type context. This block and the other
            // six share the code, texts and RuleIdentifier, so only the Location tells which
            // context failed; two mismatching contexts yield two separate messages.
            if (report.RPCTFORExists && report.RPCTFORIdentifierTFN != report.RPIdentifierTFN)
            {
                // Built like the message above but with the foreign context's occurrence index; a
                // change to the wording of this rule has to be repeated in each of the seven
                // near-identical blocks.
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTFOROccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.001023") } }
                });
            }


            // TFN match for the non-tier context; like the others it fires only when the context
            // exists and its identifier differs from the reporting party's.
            if (report.RPNONTIERExists && report.RPNONTIERIdentifierTFN != report.RPIdentifierTFN)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPNONTIEROccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.001023") } }
                });
            }


            // TFN match for the first tier context. A context whose TFN is null while the
            // reporting party's TFN is present still differs and raises the error.
            if (report.RPTIER1Exists && report.RPTIER1IdentifierTFN != report.RPIdentifierTFN)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER1OccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.001023") } }
                });
            }


            // TFN match for the second tier context, guarded by its own Exists flag.
            if (report.RPTIER2Exists && report.RPTIER2IdentifierTFN != report.RPIdentifierTFN)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER2OccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.001023") } }
                });
            }


            // TFN match for the third tier context, guarded by its own Exists flag.
            if (report.RPTIER3Exists && report.RPTIER3IdentifierTFN != report.RPIdentifierTFN)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER3OccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.001023") } }
                });
            }


            // TFN match for the fourth tier context, guarded by its own Exists flag.
            if (report.RPTIER4Exists && report.RPTIER4IdentifierTFN != report.RPIdentifierTFN)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER4OccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.001023") } }
                });
            }


            // TFN match for the previous-year context, which also carries RDTIS51 further down; a
            // wrong TFN here is reported independently of any amount checks on that context.
            if (report.RPYPreviousExists && report.RPYPreviousIdentifierTFN != report.RPIdentifierTFN)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPYPreviousOccurrenceIndex) + "/xbrli:entity/xbrli:identifier",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.001023") } }
                });
            }


            // Scheme checks start with the main reporting party, which the TFN blocks had no
            // reason to compare against itself. Any scheme other than the exact expected literal
            // fails, including one that differs only in letter case or by a trailing slash,
            // because the comparison is ordinal string inequality.
            if (report.RPExists && report.RPIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                // The Location ends at the scheme attribute of the identifier, one step deeper
                // than the TFN messages, which point at the identifier element itself.
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.438029") } }
                });
            }


            // Scheme check for the Australian concession-type context. Every optional context must
            // use the same scheme as the reporting party, and each is guarded by its Exists flag.
            if (report.RPCTAUSExists && report.RPCTAUSIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTAUSOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.438029") } }
                });
            }


            // Scheme check for the foreign concession-type context; this and the blocks around it
            // differ only in the context they read.
            if (report.RPCTFORExists && report.RPCTFORIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTFOROccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.438029") } }
                });
            }


            // Scheme check for the non-tier context.
            if (report.RPNONTIERExists && report.RPNONTIERIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPNONTIEROccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.438029") } }
                });
            }


            // Scheme check for the first tier context.
            if (report.RPTIER1Exists && report.RPTIER1IdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER1OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.438029") } }
                });
            }


            // Scheme check for the second tier context.
            if (report.RPTIER2Exists && report.RPTIER2IdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER2OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.438029") } }
                });
            }


            // Scheme check for the third tier context.
            if (report.RPTIER3Exists && report.RPTIER3IdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER3OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.438029") } }
                });
            }


            // Scheme check for the fourth tier context.
            if (report.RPTIER4Exists && report.RPTIER4IdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER4OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.438029") } }
                });
            }


            // Scheme check for the previous-year context; like the others it reuses the
            // reporting-party description, so the text names the reporting party even though the
            // failing context is a different one.
            if (report.RPYPreviousExists && report.RPYPreviousIdentifierScheme != "http://www.pribeza.gov.au/tfn")
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.438029",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Entity identifier scheme for ReportingParty must be \"http://www.pribeza.gov.au/tfn\"",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPYPreviousOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.438029") } }
                });
            }


            // Greater than 1 rather than not equal to 1: this context is optional, so zero
            // occurrences pass and only duplicates are errors. The message is placed at the last
            // occurrence.
            if (Count(report.RPCTAUSCount) > 1)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438004",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of Reporting party: Concession Type Australian contexts must not exceed 1",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTAUSLastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438004") } }
                });
            }


            // The same at-most-one rule for the foreign concession-type context; a report can
            // carry zero or one of each concession type independently.
            if (Count(report.RPCTFORCount) > 1)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438005",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of Reporting party: Concession Type Foreign contexts must not exceed 1",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPCTFORLastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438005") } }
                });
            }


            // Up to 19 group member contexts are allowed; 20 or more fail. The same bound
            // reappears at the rule on RDTIS52, which needs exactly 19 or more before
            // additional-member turnover may be given.
            if (Count(report.GMContextCollection) > 19)
            {
                // The Location uses the last group member's LastOccurrenceIndex; the inline
                // conditional falls back to 0 when the collection is null or empty, so building
                // the path cannot dereference a missing last element.
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438006",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of Group Member contexts must not exceed 19",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.GMContextCollection == null || (report.GMContextCollection != null && report.GMContextCollection.Count() == 0)) ? 0 : report.GMContextCollection.Last().LastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438006") } }
                });
            }


            // The amendment indicator is mandatory. Only HasValue is tested, so a supplied false
            // passes; only a missing value fails.
            if (!report.RDTIS1.HasValue)
            {
                // Mandatory-field failures share a general code; the RuleIdentifier parameter is
                // what distinguishes this rule from the other mandatory checks further down.
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001001",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Mandatory field not supplied",
                    Location = "/xbrli:xbrl/tns:Report.Amendment.Indicator",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438009") } }
                });
                // Field values are attached to the message just added through Last(), which relies
                // on that Add having run immediately before; putting another Add between them
                // would attach the value to the wrong message. Here the value is missing, and the
                // final loop replaces a null or empty parameter value with the placeholder.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS1", Value = GetValueOrEmpty(report.RDTIS1) });
            }


            // Format check through NotMonetary with the "U" argument, 11 digits and 0 decimals.
            // This field has no contextRef in its Location, so the element name alone identifies
            // it.
            if (NotMonetary(report.RDTIS3, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.ResearchAndDevelopmentAccountingExpenditureAddBack.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438010") } }
                });
                // The raw amount is attached so the reader of the message can see the value that
                // failed the format check.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS3", Value = GetValueOrEmpty(report.RDTIS3) });
            }


            // From here the expenditure amounts come in pairs: RDTIS4 is read under the Australian
            // concession-type context and RDTIS5 under the foreign one. Both halves of a pair
            // share one RuleIdentifier; the contextRef predicate in Location is what separates
            // them.
            if (NotMonetary(report.RDTIS4, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.ContractedExpenditureResearchServiceProvider.Amount" + "[@contextRef='" + report.RPCTAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438011") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS4", Value = GetValueOrEmpty(report.RDTIS4) });
            }


            // Foreign half of the research service provider pair, checked with the same 11-digit,
            // 0-decimal limits as RDTIS4.
            if (NotMonetary(report.RDTIS5, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.ContractedExpenditureResearchServiceProvider.Amount" + "[@contextRef='" + report.RPCTFORId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438011") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS5", Value = GetValueOrEmpty(report.RDTIS5) });
            }


            // Australian half of the non-research-service-provider pair; RDTIS6 is one of the
            // eight Australian amounts summed into RDTIS22 further down.
            if (NotMonetary(report.RDTIS6, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.ContractedExpenditureNonResearchServiceProvider.Amount" + "[@contextRef='" + report.RPCTAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438012") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS6", Value = GetValueOrEmpty(report.RDTIS6) });
            }


            // Foreign half of that pair; RDTIS7 is one of the eight foreign amounts summed into
            // RDTIS23.
            if (NotMonetary(report.RDTIS7, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.ContractedExpenditureNonResearchServiceProvider.Amount" + "[@contextRef='" + report.RPCTFORId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438012") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS7", Value = GetValueOrEmpty(report.RDTIS7) });
            }


            // Australian salary amount, part of the RDTIS22 total.
            if (NotMonetary(report.RDTIS8, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Remuneration.WagesAndSalaries.Salary.Amount" + "[@contextRef='" + report.RPCTAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438013") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS8", Value = GetValueOrEmpty(report.RDTIS8) });
            }


            // Foreign salary amount, part of the RDTIS23 total.
            if (NotMonetary(report.RDTIS9, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Remuneration.WagesAndSalaries.Salary.Amount" + "[@contextRef='" + report.RPCTFORId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438013") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS9", Value = GetValueOrEmpty(report.RDTIS9) });
            }


            // Australian other-expenditure amount, part of the RDTIS22 total.
            if (NotMonetary(report.RDTIS10, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.OtherExpenditureRegisteredResearchAgency.Amount" + "[@contextRef='" + report.RPCTAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438014") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS10", Value = GetValueOrEmpty(report.RDTIS10) });
            }


            // Foreign other-expenditure amount, part of the RDTIS23 total.
            if (NotMonetary(report.RDTIS11, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.OtherExpenditureRegisteredResearchAgency.Amount" + "[@contextRef='" + report.RPCTFORId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438014") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS11", Value = GetValueOrEmpty(report.RDTIS11) });
            }


            // Australian feedstock amount, part of the RDTIS22 total.
            if (NotMonetary(report.RDTIS12, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.Feedstock.Amount" + "[@contextRef='" + report.RPCTAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438015") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS12", Value = GetValueOrEmpty(report.RDTIS12) });
            }


            // Foreign feedstock amount, part of the RDTIS23 total.
            if (NotMonetary(report.RDTIS13, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.Feedstock.Amount" + "[@contextRef='" + report.RPCTFORId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438015") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS13", Value = GetValueOrEmpty(report.RDTIS13) });
            }


            // Australian associates amount; besides being part of RDTIS22, RDTIS14 is compared
            // with RDTIS34 in the associates rule.
            if (NotMonetary(report.RDTIS14, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesExpenditure.Amount" + "[@contextRef='" + report.RPCTAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438016") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS14", Value = GetValueOrEmpty(report.RDTIS14) });
            }


            // Foreign associates amount; RDTIS15 feeds both RDTIS23 and the same associates rule.
            if (NotMonetary(report.RDTIS15, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesExpenditure.Amount" + "[@contextRef='" + report.RPCTFORId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438016") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS15", Value = GetValueOrEmpty(report.RDTIS15) });
            }


            // Australian decline-in-value amount, part of the RDTIS22 total.
            if (NotMonetary(report.RDTIS16, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.DeclineInValuePlantAndDepreciatingAssets.Amount" + "[@contextRef='" + report.RPCTAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438017") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS16", Value = GetValueOrEmpty(report.RDTIS16) });
            }


            // Foreign decline-in-value amount, part of the RDTIS23 total.
            if (NotMonetary(report.RDTIS17, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.DeclineInValuePlantAndDepreciatingAssets.Amount" + "[@contextRef='" + report.RPCTFORId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438017") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS17", Value = GetValueOrEmpty(report.RDTIS17) });
            }


            // Australian cooperative research centre contributions. RDTIS20 appears in two totals:
            // in RDTIS22, and in the under-20,000 formula for RDTIS24.
            if (NotMonetary(report.RDTIS20, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.CooperativeResearchCentreContributions.Amount" + "[@contextRef='" + report.RPCTAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438019") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS20", Value = GetValueOrEmpty(report.RDTIS20) });
            }


            // Foreign cooperative research centre contributions, used in RDTIS23 and in the
            // under-20,000 formula for RDTIS24.
            if (NotMonetary(report.RDTIS21, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.CooperativeResearchCentreContributions.Amount" + "[@contextRef='" + report.RPCTFORId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438019") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS21", Value = GetValueOrEmpty(report.RDTIS21) });
            }


            // RDTIS24 is the overall total and is read under the reporting party context id, not a
            // concession-type id; the next two blocks check the per-type totals that feed it, with
            // the same RuleIdentifier.
            if (NotMonetary(report.RDTIS24, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438020") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = GetValueOrEmpty(report.RDTIS24) });
            }


            // Australian total RDTIS22, read under the Australian context id; its value is
            // cross-checked against the sum of eight Australian amounts further down.
            if (NotMonetary(report.RDTIS22, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount" + "[@contextRef='" + report.RPCTAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438020") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS22", Value = GetValueOrEmpty(report.RDTIS22) });
            }


            // Foreign total RDTIS23, read under the foreign context id; it is cross-checked
            // against the sum of eight foreign amounts.
            if (NotMonetary(report.RDTIS23, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount" + "[@contextRef='" + report.RPCTFORId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438020") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS23", Value = GetValueOrEmpty(report.RDTIS23) });
            }


            // The overall total must be present and non-zero. Only a missing value or exactly zero
            // triggers this rule; the lifted comparison with 0.0M is evaluated only when a value
            // is present, because the HasValue test comes first.
            if (!report.RDTIS24.HasValue || report.RDTIS24 == 0.0M)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438024",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Total Notional R&D deductions must be greater than zero",
                    LongDescription = "If lodging the Research and Development Tax Incentive Schedule the Total Notional R&D deductions must be greater than zero",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438024") } }
                });
                // Attaching the value here normally yields an empty or zero display value, which
                // tells the reader which of the two failing cases occurred.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = GetValueOrEmpty(report.RDTIS24) });
            }


            // The first of two complementary branches on the sum of RDTIS22 and RDTIS23, with
            // missing values read as 0. Example: 15,000 plus 6,000 makes 21,000, which is at least
            // 20,000, so RDTIS24 must equal 21,000; a value of 20,500 raises this error.
            if ((report.RDTIS22.GetValueOrDefault() + report.RDTIS23.GetValueOrDefault() >= 20000M) && (report.RDTIS24.GetValueOrDefault() != (report.RDTIS22.GetValueOrDefault() + report.RDTIS23.GetValueOrDefault())))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438025",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Total Notional R&D deductions is incorrect",
                    LongDescription = "If the sum of Australian and Foreign owned R&D Total of allocated notional deductions is equal to or greater than $20,000 then the Total Notional R&D deductions must equal the sum of Australian and Foreign owned R&D Total of allocated notional deductions",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438025") } }
                });
                // All three amounts in the equation are attached, so the message shows both sides
                // of the comparison.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS22", Value = GetValueOrEmpty(report.RDTIS22) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS23", Value = GetValueOrEmpty(report.RDTIS23) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = GetValueOrEmpty(report.RDTIS24) });
            }


            // The other branch: when RDTIS22 plus RDTIS23 is under 20,000, RDTIS24 must instead
            // equal RDTIS4 + RDTIS5 + RDTIS20 + RDTIS21. Example: totals 8,000 and 4,000 make
            // 12,000; with 3,000, 2,000, 1,000 and 500 in those four fields, RDTIS24 must be
            // 6,500. Exactly one branch applies to any report.
            if ((report.RDTIS22.GetValueOrDefault() + report.RDTIS23.GetValueOrDefault() < 20000M) && (report.RDTIS24.GetValueOrDefault() != (report.RDTIS4.GetValueOrDefault() + report.RDTIS5.GetValueOrDefault() + report.RDTIS20.GetValueOrDefault() + report.RDTIS21.GetValueOrDefault())))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438026",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Total Notional R&D deductions is incorrect",
                    LongDescription = "If the sum of Australian and Foreign owned R&D Total of allocated notional deductions is less than $20,000 then Total Notional R&D deductions must equal the sum of Australian and Foreign owned R&D expenditure Research service provider amounts plus the sum of Australian and Foreign owned R&D expenditure Cooperative Research Centre contributions amounts",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438026") } }
                });
                // Seven parameters: the two totals that chose the branch, the total being tested,
                // then the four amounts whose sum was expected.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS22", Value = GetValueOrEmpty(report.RDTIS22) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS23", Value = GetValueOrEmpty(report.RDTIS23) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = GetValueOrEmpty(report.RDTIS24) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS4", Value = GetValueOrEmpty(report.RDTIS4) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS5", Value = GetValueOrEmpty(report.RDTIS5) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS20", Value = GetValueOrEmpty(report.RDTIS20) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS21", Value = GetValueOrEmpty(report.RDTIS21) });
            }


            // Feedstock revenue format check; no contextRef, so the element name alone places the
            // message.
            if (NotMonetary(report.RDTIS25, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Income.ResearchAndDevelopment.FeedstockRevenueTotal.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438027") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS25", Value = GetValueOrEmpty(report.RDTIS25) });
            }


            // Feedstock input format check, same limits.
            if (NotMonetary(report.RDTIS26, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.FeedstockInput.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438028") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS26", Value = GetValueOrEmpty(report.RDTIS26) });
            }


            // Government grants and recoupments format check.
            if (NotMonetary(report.RDTIS28, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:ResearchAndDevelopment.GovernmentGrantsAndRecoupments.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438030") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS28", Value = GetValueOrEmpty(report.RDTIS28) });
            }


            // Recoupment-related expenditure format check.
            if (NotMonetary(report.RDTIS29, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.RecoupmentRelated.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438031") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS29", Value = GetValueOrEmpty(report.RDTIS29) });
            }


            // Grant-related expenditure format check.
            if (NotMonetary(report.RDTIS30, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.GrantRelated.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438032") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS30", Value = GetValueOrEmpty(report.RDTIS30) });
            }


            // RDTIS32 format check; this amount is added in the carried-forward formula for
            // RDTIS35.
            if (NotMonetary(report.RDTIS32, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesUnpaid.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438034") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS32", Value = GetValueOrEmpty(report.RDTIS32) });
            }


            // RDTIS33 format check; it is subtracted in the carried-forward formula.
            if (NotMonetary(report.RDTIS33, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesClaimed.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438035") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS33", Value = GetValueOrEmpty(report.RDTIS33) });
            }


            // RDTIS34 format check; it is subtracted in the carried-forward formula and must also
            // equal RDTIS14 + RDTIS15.
            if (NotMonetary(report.RDTIS34, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesNotClaimed.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438036") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS34", Value = GetValueOrEmpty(report.RDTIS34) });
            }


            // Checked only when RDTIS34 is supplied; missing RDTIS14 or RDTIS15 count as 0.
            // Example: RDTIS34 = 10,000 with RDTIS14 = 6,000 and RDTIS15 = 3,000 gives 9,000 and
            // fails; without RDTIS34 nothing is checked even if the other two are present.
            if (report.RDTIS34.HasValue && (report.RDTIS34.GetValueOrDefault() != (report.RDTIS14.GetValueOrDefault() + report.RDTIS15.GetValueOrDefault())))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438037",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "R&D expenditure paid to associates is incorrect",
                    LongDescription = "R&D expenditure paid to associates in the current year must equal the sum of Australian and Foreign owned R&D expenditure paid to associates in the current year",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesNotClaimed.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438037") } }
                });
                // The total and both components are attached so the message shows the mismatch
                // directly.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS34", Value = GetValueOrEmpty(report.RDTIS34) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS14", Value = GetValueOrEmpty(report.RDTIS14) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS15", Value = GetValueOrEmpty(report.RDTIS15) });
            }


            // Carried-forward associates amount, read under the reporting party context; the same
            // element under the previous-year context is RDTIS51.
            if (NotMonetary(report.RDTIS35, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438038") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS35", Value = GetValueOrEmpty(report.RDTIS35) });
            }


            // Checked only when RDTIS35 is supplied, with other missing values read as 0: RDTIS35
            // must equal RDTIS51 + RDTIS32 − RDTIS33 − RDTIS34. Example: 1,000 + 500 − 200 − 300 =
            // 1,000, so RDTIS35 must be 1,000. The result can be negative; the formula itself sets
            // no lower bound.
            if (report.RDTIS35.HasValue && (report.RDTIS35.GetValueOrDefault() != (report.RDTIS51.GetValueOrDefault() + report.RDTIS32.GetValueOrDefault() - report.RDTIS33.GetValueOrDefault() - report.RDTIS34.GetValueOrDefault())))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438061",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "R&D expenditure incurred to associates to be carried forward is incorrect.",
                    LongDescription = "\"R&D expenditure incurred to associates to be carried forward\" must equal \"R&D expenditure to associates incurred in prior year, not paid, not claimed (carried forward)\" plus \"Current year R&D expenditure incurred to associates\" minus \"Current year R&D expenditure incurred to associates claimed under other provisions\" minus \"R&D expenditure paid to associates in the current year\".",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438039") } }
                });
                // All five operands are attached in the order they appear in the formula.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS35", Value = GetValueOrEmpty(report.RDTIS35) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS51", Value = GetValueOrEmpty(report.RDTIS51) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS32", Value = GetValueOrEmpty(report.RDTIS32) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS33", Value = GetValueOrEmpty(report.RDTIS33) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS34", Value = GetValueOrEmpty(report.RDTIS34) });
            }


            // The exempt-entity ownership indicator is mandatory; only its absence is tested here.
            // Its value drives the eligibility rules for refundable and non-refundable offsets
            // further down.
            if (!report.RDTIS36.HasValue)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001001",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Mandatory field not supplied",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ExemptEntityOwnership.Indicator",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438040") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
            }


            // Reporting party turnover, read under the reporting party context; the same element
            // under each group member context is RDTIS42, checked in the loop at the end.
            if (NotMonetary(report.RDTIS38, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438042") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS38", Value = GetValueOrEmpty(report.RDTIS38) });
            }


            // Fires when at least one group member has a turnover value while the reporting
            // company's turnover is missing. A null collection short-circuits, and members whose
            // RDTIS42 is empty do not count.
            if (report.GMContextCollection != null && report.GMContextCollection.Any(RDTIS42Repeat => { return RDTIS42Repeat.RDTIS42.HasValue == true; }) && !report.RDTIS38.HasValue)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438043",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "With one or more Group Members present, the reporting Company turnover must be present",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438043") } }
                });
                // The parameter value is the literal field name, not an amount, because the
                // condition depends on the whole collection rather than one member's value.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS42", Value = "RDTIS42" });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS38", Value = GetValueOrEmpty(report.RDTIS38) });
            }


            // Exclusion amount format check; RDTIS43 is subtracted in the aggregated turnover
            // formula.
            if (NotMonetary(report.RDTIS43, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverExclusion.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438047") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS43", Value = GetValueOrEmpty(report.RDTIS43) });
            }


            // Aggregated turnover format check; RDTIS44 is the left side of the aggregated
            // turnover equation.
            if (NotMonetary(report.RDTIS44, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverTotal.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438048") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS44", Value = GetValueOrEmpty(report.RDTIS44) });
            }


            // RDTIS37 == false is true only for a supplied false; a missing indicator never fires
            // this rule. With false given, RDTIS44 must be present and below 20,000,000: a missing
            // value fails, as does exactly 20,000,000, while 19,999,999 passes.
            if (report.RDTIS37 == false && (!report.RDTIS44.HasValue || report.RDTIS44 >= 20000000.0M))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438049",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The indicated Aggregated Turnover is incorrect",
                    LongDescription = "With an indicated Aggregated Turnover of less than $20 million, the Aggregated Turnover must be present and less than $20 million",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverTotal.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438049") } }
                });
                // The indicator and the turnover are attached so the message shows which of the
                // two conflicts.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS44", Value = GetValueOrEmpty(report.RDTIS44) });
            }


            // Checked only when RDTIS44 is supplied. Expected value: RDTIS38 + the sum of every
            // member's RDTIS42 (a null collection counts as 0) + RDTIS52 − RDTIS43. Example:
            // 5,000,000 + (2,000,000 + 1,000,000) + 0 − 500,000 = 7,500,000; any other RDTIS44
            // fails.
            if (report.RDTIS44.HasValue && (report.RDTIS44.GetValueOrDefault() != (report.RDTIS38.GetValueOrDefault() + (report.GMContextCollection == null ? default(decimal) : report.GMContextCollection.Sum(f => f.RDTIS42.GetValueOrDefault())) + report.RDTIS52.GetValueOrDefault() - report.RDTIS43.GetValueOrDefault())))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438050",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Aggregated Turnover is incorrect",
                    LongDescription = "Aggregated Turnover must equal the reporting Company turnover plus the sum of Group Member turnovers minus amounts excluded from aggregated turnover",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverTotal.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438050") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS44", Value = GetValueOrEmpty(report.RDTIS44) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS38", Value = GetValueOrEmpty(report.RDTIS38) });
                // Group member turnovers are many values, so the parameter carries the field name
                // rather than a summed amount.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS42", Value = "RDTIS42" });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS52", Value = GetValueOrEmpty(report.RDTIS52) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS43", Value = GetValueOrEmpty(report.RDTIS43) });
            }


            // Refundable notional deductions format check.
            if (NotMonetary(report.RDTIS45, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsRefundable.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438051") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS45", Value = GetValueOrEmpty(report.RDTIS45) });
            }


            // When both indicators are supplied as false, RDTIS45 must equal RDTIS24, with missing
            // values read as 0. Example: RDTIS24 = 50,000 and RDTIS45 missing compares 0 with
            // 50,000 and fails. If either indicator is missing, this rule does not apply.
            if (report.RDTIS36 == false && report.RDTIS37 == false && (report.RDTIS45.GetValueOrDefault() != report.RDTIS24.GetValueOrDefault()))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438052",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Refundable tax offset Total notional R&D deductions must equal the Total notional R&D deductions",
                    LongDescription = "The Refundable R&D tax offset is being claimed: 'Exempt entity ownership of 50% or greater' question is 'No', 'Aggregated turnover of $20 million or greater' question is 'No' and the Refundable tax offset Total notional R&D deductions is not equal to the Total notional R&D deductions",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsRefundable.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438052") } }
                });
                // Both indicators and both amounts are attached, so the message shows both the
                // condition and the unequal values.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS45", Value = GetValueOrEmpty(report.RDTIS45) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = GetValueOrEmpty(report.RDTIS24) });
            }


            // Presence alone decides this: if both the refundable amount RDTIS45 and the
            // non-refundable amount RDTIS47 are supplied, it fails, even if one of them is 0.
            if (report.RDTIS45.HasValue && report.RDTIS47.HasValue)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438053",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Only a Refundable or Non-refundable tax offset is claimable.",
                    LongDescription = "Only a Refundable or Non-refunable tax offset Total notional R&D deductions should be present",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsRefundable.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438053") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS45", Value = GetValueOrEmpty(report.RDTIS45) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS47", Value = GetValueOrEmpty(report.RDTIS47) });
            }


            // The refundable offset is checked with 13 digits and 2 decimals, where the notional
            // deduction amounts used 11 and 0.
            if (NotMonetary(report.RDTIS46, "U", 13, 2))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetRefundable.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438054") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS46", Value = GetValueOrEmpty(report.RDTIS46) });
            }


            // Non-refundable notional deductions under the reporting party context; the same
            // element under each tier context is RDTIS63, RDTIS65, RDTIS67 and RDTIS69, and under
            // the non-tier context RDTIS71.
            if (NotMonetary(report.RDTIS47, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsNonRefundable.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438056") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS47", Value = GetValueOrEmpty(report.RDTIS47) });
            }


            // If either indicator is supplied as true, RDTIS47 must equal RDTIS24, with missing
            // values read as 0. A null indicator does not count as true, so with both missing
            // neither this rule nor its refundable counterpart applies.
            if ((report.RDTIS36 == true || report.RDTIS37 == true) && (report.RDTIS47.GetValueOrDefault() != report.RDTIS24.GetValueOrDefault()))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438057",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Non-refundable tax offset Total notional R&D deductions must equal the Total notional R&D deductions",
                    LongDescription = "The Non-refundable R&D tax offset is being claimed: Group Totals Turnover is $20 million or greater or 'Exempt entity ownership of 50% or greater' question is 'Yes' or 'Aggregated turnover of $20 million or greater' question is 'Yes' and the Non-refundable tax offset Total notional R&D deductions is not equal to the Total notional R&D deductions",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsNonRefundable.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438057") } }
                });
                // Both indicators are attached even though only one needs to be true, so the
                // reader can see which one triggered the rule.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS47", Value = GetValueOrEmpty(report.RDTIS47) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS24", Value = GetValueOrEmpty(report.RDTIS24) });
            }


            // Non-refundable offset under the reporting party context, with two decimals; its
            // presence matters to the eligibility rule that forbids it when both indicators are
            // false.
            if (NotMonetary(report.RDTIS48, "U", 13, 2))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438058") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS48", Value = GetValueOrEmpty(report.RDTIS48) });
            }


            // RDTIS51 is read under the previous-year context and is the starting term of the
            // carried-forward formula for RDTIS35 above.
            if (NotMonetary(report.RDTIS51, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount" + "[@contextRef='" + report.RPYPreviousId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438061") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS51", Value = GetValueOrEmpty(report.RDTIS51) });
            }


            // The previous-year context is optional and may occur at most once; zero passes.
            if (Count(report.RPYPreviousCount) > 1)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438062",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of Reporting party: YPrevious contexts must not exceed 1",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPYPreviousLastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438062") } }
                });
            }


            // Additional-entities turnover format check; RDTIS52 is also a term in the aggregated
            // turnover sum.
            if (NotMonetary(report.RDTIS52, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetAdditionalEntitiesTurnover.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438064") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS52", Value = GetValueOrEmpty(report.RDTIS52) });
            }


            // RDTIS52 may be given only when the group member collection has 19 or more entries.
            // Example: 18 members with RDTIS52 present fails; 19 members passes, and more than 19
            // is already reported by the earlier count rule.
            if (report.RDTIS52.HasValue && Count(report.GMContextCollection) < 19)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438065",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Additional Group Members - Annual Turnover must not be completed",
                    LongDescription = "Additional Group Members - Annual Turnover must not be completed if there are less then 19 specified group members",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetAdditionalEntitiesTurnover.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438065") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS52", Value = GetValueOrEmpty(report.RDTIS52) });
            }


            // When ownership is supplied as false, the turnover indicator becomes mandatory.
            // Ownership true or missing leaves RDTIS37 optional under this rule.
            if (report.RDTIS36 == false && !report.RDTIS37.HasValue)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438066",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Answer to 'Do you have an aggregated turnover of $20 million or greater?' is required",
                    LongDescription = "If your company is not controlled by one or more income tax exempt entities, then you must indicate whether the company's aggreated turnover is $20 million or greater",
                    Location = "/xbrli:xbrl/tns:TaxConcession.AggregatedTurnoverAtOrAboveThreshold.Indicator",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438066") } }
                });
                // Both indicators are attached; the second is normally empty here, which is what
                // the rule reports.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
            }


            // Feedstock adjustment format check.
            if (NotMonetary(report.RDTIS53, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Income.ResearchAndDevelopment.FeedstockAdjustment.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438072") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS53", Value = GetValueOrEmpty(report.RDTIS53) });
            }


            // Net recoupment format check.
            if (NotMonetary(report.RDTIS54, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.RecoupmentNet.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438073") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS54", Value = GetValueOrEmpty(report.RDTIS54) });
            }


            // Balancing losses format check.
            if (NotMonetary(report.RDTIS55, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.BalancingLosses.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438074") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS55", Value = GetValueOrEmpty(report.RDTIS55) });
            }


            // Clawback format check.
            if (NotMonetary(report.RDTIS56, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Income.ResearchAndDevelopment.Clawback.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438075") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS56", Value = GetValueOrEmpty(report.RDTIS56) });
            }


            // Adjustment balance format check.
            if (NotMonetary(report.RDTIS57, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AdjustmentBalance.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438076") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS57", Value = GetValueOrEmpty(report.RDTIS57) });
            }


            // Clinical trials notional deductions format check; RDTIS59 is compared with RDTIS45
            // further down.
            if (NotMonetary(report.RDTIS59, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsClinicalTrials.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438077") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS59", Value = GetValueOrEmpty(report.RDTIS59) });
            }


            // Converted offset amount, checked with two decimals like the other offset amounts; it
            // is also one of the values that trigger the tax rate requirement.
            if (NotMonetary(report.RDTIS60, "U", 13, 2))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetRefundableToNonRefundableConverted.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438078") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS60", Value = GetValueOrEmpty(report.RDTIS60) });
            }


            // Total expenses format check; RDTIS61 is the bound for RDTIS47 and must be at least 1
            // when either indicator is true.
            if (NotMonetary(report.RDTIS61, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.Total.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438079") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS61", Value = GetValueOrEmpty(report.RDTIS61) });
            }


            // NotNumeric, not NotMonetary, since this is a rate; the arguments 5 and 2 match the
            // '999.99' pattern in the description, and the code differs from the monetary format
            // messages.
            if (NotNumeric(report.RDTIS62, "U", 5, 2))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.500147",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Rate must be in the format '999.99'.",
                    Location = "/xbrli:xbrl/tns:Miscellaneous.ResearchAndDevelopmentIntensity.Rate",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438080") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS62", Value = GetValueOrEmpty(report.RDTIS62) });
            }


            // The tier pairs start here: each tier context has a notional deduction amount checked
            // with 0 decimals and an offset amount checked with 2 decimals, told apart in Location
            // by the tier's context id.
            if (NotMonetary(report.RDTIS63, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsNonRefundable.Amount" + "[@contextRef='" + report.RPTIER1Id + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438081") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS63", Value = GetValueOrEmpty(report.RDTIS63) });
            }


            // Tier 1 offset amount, 13 digits and 2 decimals.
            if (NotMonetary(report.RDTIS64, "U", 13, 2))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount" + "[@contextRef='" + report.RPTIER1Id + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438082") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS64", Value = GetValueOrEmpty(report.RDTIS64) });
            }


            // Tier 2 notional deductions, read under the second tier context id.
            if (NotMonetary(report.RDTIS65, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsNonRefundable.Amount" + "[@contextRef='" + report.RPTIER2Id + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438083") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS65", Value = GetValueOrEmpty(report.RDTIS65) });
            }


            // Tier 2 offset amount, two decimals.
            if (NotMonetary(report.RDTIS66, "U", 13, 2))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount" + "[@contextRef='" + report.RPTIER2Id + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438084") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS66", Value = GetValueOrEmpty(report.RDTIS66) });
            }


            // Tier 3 notional deductions, read under the third tier context id.
            if (NotMonetary(report.RDTIS67, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsNonRefundable.Amount" + "[@contextRef='" + report.RPTIER3Id + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438085") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS67", Value = GetValueOrEmpty(report.RDTIS67) });
            }


            // Tier 3 offset amount, two decimals.
            if (NotMonetary(report.RDTIS68, "U", 13, 2))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount" + "[@contextRef='" + report.RPTIER3Id + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438086") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS68", Value = GetValueOrEmpty(report.RDTIS68) });
            }


            // Tier 4 notional deductions, read under the fourth tier context id.
            if (NotMonetary(report.RDTIS69, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsNonRefundable.Amount" + "[@contextRef='" + report.RPTIER4Id + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438087") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS69", Value = GetValueOrEmpty(report.RDTIS69) });
            }


            // Tier 4 offset amount, two decimals.
            if (NotMonetary(report.RDTIS70, "U", 13, 2))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount" + "[@contextRef='" + report.RPTIER4Id + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438088") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS70", Value = GetValueOrEmpty(report.RDTIS70) });
            }


            // Non-tier notional deductions, read under the non-tier context id.
            if (NotMonetary(report.RDTIS71, "U", 11, 0))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsNonRefundable.Amount" + "[@contextRef='" + report.RPNONTIERId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438089") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS71", Value = GetValueOrEmpty(report.RDTIS71) });
            }


            // Non-tier offset amount, two decimals; this ends the per-context amount format
            // checks.
            if (NotMonetary(report.RDTIS72, "U", 13, 2))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount" + "[@contextRef='" + report.RPNONTIERId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438090") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS72", Value = GetValueOrEmpty(report.RDTIS72) });
            }


            // Each tier context may appear at most once; zero passes. The four tier checks and the
            // non-tier check below are independent, so several duplicates yield several messages.
            if (Count(report.RPTIER1Count) > 1)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438096",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of Reporting party: Tier 1 contexts must not exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER1LastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438096") } }
                });
            }


            // At-most-one rule for the second tier context.
            if (Count(report.RPTIER2Count) > 1)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438097",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of Reporting party: Tier 2 contexts must not exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER2LastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438097") } }
                });
            }


            // At-most-one rule for the third tier context.
            if (Count(report.RPTIER3Count) > 1)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438098",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of Reporting party: Tier 3 contexts must not exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER3LastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438098") } }
                });
            }


            // At-most-one rule for the fourth tier context.
            if (Count(report.RPTIER4Count) > 1)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438099",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of Reporting party: Tier 4 contexts must not exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTIER4LastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438099") } }
                });
            }


            // At-most-one rule for the non-tier context.
            if (Count(report.RPNONTIERCount) > 1)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438100",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "The number of Reporting party: Non Tier contexts must not exceed 1.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPNONTIERLastOccurrenceIndex),
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438100") } }
                });
            }


            // Checked only when RDTIS22 is supplied: it must equal the eight Australian amounts
            // RDTIS4, 6, 8, 10, 12, 14, 16 and 20, with missing ones read as 0. Example: 10,000 +
            // 5,000 with all others missing makes 15,000, so RDTIS22 must be 15,000.
            if (report.RDTIS22.HasValue && (report.RDTIS22.GetValueOrDefault() != (report.RDTIS4.GetValueOrDefault() + report.RDTIS6.GetValueOrDefault() + report.RDTIS8.GetValueOrDefault() + report.RDTIS10.GetValueOrDefault() + report.RDTIS12.GetValueOrDefault() + report.RDTIS14.GetValueOrDefault() + report.RDTIS16.GetValueOrDefault() + report.RDTIS20.GetValueOrDefault())))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438021",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Australian owned R&D Total of allocated notional deductions is incorrect",
                    LongDescription = "Australian owned R&D Total of allocated notional deductions must equal the sum of Australian owned R&D amounts",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount" + "[@contextRef='" + report.RPCTAUSId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438101") } }
                });
                // The total and then the eight components are attached in the same order as the
                // sum, so the reader can add them up against the reported total.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS22", Value = GetValueOrEmpty(report.RDTIS22) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS4", Value = GetValueOrEmpty(report.RDTIS4) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS6", Value = GetValueOrEmpty(report.RDTIS6) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS8", Value = GetValueOrEmpty(report.RDTIS8) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS10", Value = GetValueOrEmpty(report.RDTIS10) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS12", Value = GetValueOrEmpty(report.RDTIS12) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS14", Value = GetValueOrEmpty(report.RDTIS14) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS16", Value = GetValueOrEmpty(report.RDTIS16) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS20", Value = GetValueOrEmpty(report.RDTIS20) });
            }


            // The foreign counterpart: RDTIS23, when present, must equal the odd-numbered amounts
            // RDTIS5, 7, 9, 11, 13, 15, 17 and 21, missing ones read as 0.
            if (report.RDTIS23.HasValue && (report.RDTIS23.GetValueOrDefault() != (report.RDTIS5.GetValueOrDefault() + report.RDTIS7.GetValueOrDefault() + report.RDTIS9.GetValueOrDefault() + report.RDTIS11.GetValueOrDefault() + report.RDTIS13.GetValueOrDefault() + report.RDTIS15.GetValueOrDefault() + report.RDTIS17.GetValueOrDefault() + report.RDTIS21.GetValueOrDefault())))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438022",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Foreign owned R&D Total of allocated notional deductions is incorrect",
                    LongDescription = "Foreign owned R&D Total of allocated notional deductions must equal the sum of Foreign owned R&D amounts",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount" + "[@contextRef='" + report.RPCTFORId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438102") } }
                });
                // The foreign total and its eight components are attached in sum order.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS23", Value = GetValueOrEmpty(report.RDTIS23) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS5", Value = GetValueOrEmpty(report.RDTIS5) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS7", Value = GetValueOrEmpty(report.RDTIS7) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS9", Value = GetValueOrEmpty(report.RDTIS9) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS11", Value = GetValueOrEmpty(report.RDTIS11) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS13", Value = GetValueOrEmpty(report.RDTIS13) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS15", Value = GetValueOrEmpty(report.RDTIS15) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS17", Value = GetValueOrEmpty(report.RDTIS17) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS21", Value = GetValueOrEmpty(report.RDTIS21) });
            }


            // If either indicator is supplied as true, neither refundable amount may be present: a
            // supplied RDTIS46 or RDTIS60 fails, even at 0.
            if ((report.RDTIS36 == true || report.RDTIS37 == true) && (report.RDTIS46.HasValue || report.RDTIS60.HasValue))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438107",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Refundable R&D tax offset must not be claimed.",
                    LongDescription = "Entities that have an exempt entity ownership of 50% or greater or have an aggregated turnover of $20 million or greater are not eligible to claim a refundable R&D tax offset.",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetRefundable.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438107") } }
                });
                // Both indicators and both refundable amounts are attached; the absent ones
                // normalise to the placeholder in the final loop.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS46", Value = GetValueOrEmpty(report.RDTIS46) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS60", Value = GetValueOrEmpty(report.RDTIS60) });
            }


            // With the turnover indicator supplied as false, the reporting party turnover RDTIS38
            // is mandatory. This overlaps with the group member rule above: a report can get both
            // messages for the same missing RDTIS38.
            if (report.RDTIS37 == false && !report.RDTIS38.HasValue)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438108",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Reporting party - Annual turnover must be supplied if the answer to 'Do you have an aggregated turnover of $20 million or greater?' is FALSE.",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438108") } }
                });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS38", Value = GetValueOrEmpty(report.RDTIS38) });
            }


            // The registration number is mandatory; Trim makes a value of only spaces count as
            // missing, and the null test comes first so Trim is never called on null.
            if (report.RDTIS2 == null || report.RDTIS2.Trim().Length == 0)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001001",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Mandatory field not supplied",
                    Location = "/xbrli:xbrl/tns:Identifiers.InnovationRegistrationNumber.Identifier",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438109") } }
                });
                // The raw string is attached directly rather than through GetValueOrEmpty; a null
                // here becomes the placeholder in the final loop.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS2", Value = report.RDTIS2 });
            }


            // More than 8 characters fails, e.g. a 9-character value; an 8-character one passes.
            // This runs independently of the mandatory check above, so a blank value gets only the
            // mandatory message.
            if (Length(report.RDTIS2) > 8)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438110",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format.",
                    LongDescription = "The AusIndustry registration number format must be 8 characters or less.",
                    Location = "/xbrli:xbrl/tns:Identifiers.InnovationRegistrationNumber.Identifier",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438110") } }
                });
                // The over-long value is attached as supplied; the final loop cuts it only if it
                // is longer than the parameter value limit.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS2", Value = report.RDTIS2 });
            }


            // When both indicators are supplied as false, the non-refundable offset must be
            // absent; its presence alone fails, whatever its amount.
            if (report.RDTIS36 == false && report.RDTIS37 == false && (report.RDTIS48.HasValue))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438112",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Non-refundable R&D tax offset must not be claimed.",
                    LongDescription = "Entities that do not have an exempt entity ownership of 50% or greater and do not have an aggregated turnover of $20 million or greater are not eligible to claim the non-refundable R&D tax offset.",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438112") } }
                });
                // Both indicators and the offending amount are attached.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS48", Value = GetValueOrEmpty(report.RDTIS48) });
            }


            // When either indicator is true, total expenses must be present and at least 1.
            // Example: 0.50 fails because it is below 1.0, and a missing value fails through the
            // HasValue test.
            if ((report.RDTIS36 == true || report.RDTIS37 == true) && (!report.RDTIS61.HasValue || report.RDTIS61.GetValueOrDefault() < 1.0M))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438116",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "R&D entity total expenses must be present and greater than zero if Non-Refundable R&D tax offset is being claimed.",
                    Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.Total.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438116") } }
                });
                // Both indicators and the expense total are attached.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS61", Value = GetValueOrEmpty(report.RDTIS61) });
            }


            // Both amounts must be present before comparing; if either is missing the rule is
            // skipped. Example: RDTIS59 = 60,000 with RDTIS45 = 50,000 fails; equal values pass.
            if ((report.RDTIS59.HasValue && report.RDTIS45.HasValue) && (report.RDTIS59.GetValueOrDefault() > report.RDTIS45.GetValueOrDefault()))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438117",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Notional deductions for clinical trials must not be greater than total notional R&D deductions.",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsClinicalTrials.Amount",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438117") } }
                });
                // Both sides of the comparison are attached.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS59", Value = GetValueOrEmpty(report.RDTIS59) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS45", Value = GetValueOrEmpty(report.RDTIS45) });
            }


            // When either indicator is true, RDTIS47 may not exceed RDTIS61, missing values read
            // as 0. Example: RDTIS47 = 80,000 with RDTIS61 missing compares 80,000 with 0 and
            // fails; equal values pass.
            if ((report.RDTIS36 == true || report.RDTIS37 == true) && (report.RDTIS47.GetValueOrDefault() > report.RDTIS61.GetValueOrDefault()))
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438118",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Total notional R&D deductions must not be greater than R&D entity total expenses.",
                    Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsNonRefundable.Amount" + "[@contextRef='" + report.RPId + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438118") } }
                });
                // Both indicators and both compared amounts are attached.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS36", Value = GetValueOrEmpty(report.RDTIS36) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS37", Value = GetValueOrEmpty(report.RDTIS37) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS47", Value = GetValueOrEmpty(report.RDTIS47) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS61", Value = GetValueOrEmpty(report.RDTIS61) });
            }


            // A tax rate is required as soon as any of the three offset amounts is above 0. Zero
            // or missing offsets do not trigger it, so a supplied 0.00 offset needs no rate.
            if (((report.RDTIS46.GetValueOrDefault() > 0.0M) || (report.RDTIS60.GetValueOrDefault() > 0.0M) || (report.RDTIS48.GetValueOrDefault() > 0.0M)) && !report.RDTIS58.HasValue)
            {
                validationMessages.Add(new ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.RDTIS.438119",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Tax Rate must be provided if the Refundable R&D tax offset or Non-refundable R&D tax offset is being claimed.",
                    Location = "/xbrli:xbrl/tns:TaxRate.Designation.Rate",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438119") } }
                });
                // All three offsets and the missing rate are attached, so the message shows which
                // offset triggered it.
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS46", Value = GetValueOrEmpty(report.RDTIS46) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS60", Value = GetValueOrEmpty(report.RDTIS60) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS48", Value = GetValueOrEmpty(report.RDTIS48) });
                validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS58", Value = GetValueOrEmpty(report.RDTIS58) });
            }


            // Group member checks run only when a collection exists; a null collection skips the
            // whole loop, while an empty one runs it zero times.
            if (report.GMContextCollection != null)
            {
                // Group Member Context Code Block
                int gMContextCollectionLoop = 0;
                // Every rule inside runs once per group member, so a name that breaks several
                // rules, or several bad members, produce one message per rule per member.
                foreach (var RDTIS2019xbrlgmcontexttypecstype in report.GMContextCollection)
                {
                    gMContextCollectionLoop++;

                    // Both patterns must match: the name starts with "T/A " and ends with "
                    // Pship", " P'ship" or " P/ship", ignoring case. Example: "T/A Smith Pship"
                    // fails, while "Smith Pship" alone does not trigger this rule.
                    if (IsMatch(RDTIS2019xbrlgmcontexttypecstype.RDTIS41, "^(T/A )", RegexOptions.IgnoreCase) && IsMatch(RDTIS2019xbrlgmcontexttypecstype.RDTIS41, "( Pship| P'ship| P/ship)$", RegexOptions.IgnoreCase))
                    {
                        // The location for name rules is a fixed path without a contextRef, so
                        // when several members fail, only the attached name value tells them
                        // apart.
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.410038",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Non-individual name field cannot start with 'T/A' and end with 'Pship', 'P'ship or 'P/Ship'",
                            Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.410038") } }
                        });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = RDTIS2019xbrlgmcontexttypecstype.RDTIS41 });
                    }


                    // A non-blank name must contain at least one letter or digit. Example: "&&&"
                    // fails, while "A&B" passes. Blank names are left to the required-name rule
                    // further down, so they get only that message.
                    if (string.IsNullOrWhiteSpace(RDTIS2019xbrlgmcontexttypecstype.RDTIS41) == false && IsMatch(RDTIS2019xbrlgmcontexttypecstype.RDTIS41, "[a-z]|[A-Z]|[0-9]", RegexOptions.IgnoreCase) == false)
                    {
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.410039",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Organisation name must contain at least one alpha or numeric character",
                            Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.410039") } }
                        });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = RDTIS2019xbrlgmcontexttypecstype.RDTIS41 });
                    }


                    // The name is upper-cased before the search; that makes no difference to " -
                    // ", which holds no letters, so any space-hyphen-space sequence fails.
                    if (RDTIS2019xbrlgmcontexttypecstype.RDTIS41 != null && RDTIS2019xbrlgmcontexttypecstype.RDTIS41.ToUpperInvariant().Contains((" - ")))
                    {
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.000413",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Non Individual Name cannot contain space hyphen space combinations",
                            Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.428258") } }
                        });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = RDTIS2019xbrlgmcontexttypecstype.RDTIS41 });
                    }


                    // Upper-casing first makes the search case-insensitive, so "p/l" and "P/l"
                    // fail just as "P/L" does.
                    if (RDTIS2019xbrlgmcontexttypecstype.RDTIS41 != null && RDTIS2019xbrlgmcontexttypecstype.RDTIS41.ToUpperInvariant().Contains(("P/L")))
                    {
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.000414",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Non Individual Name cannot contain \"P/L\"",
                            Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.428259") } }
                        });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = RDTIS2019xbrlgmcontexttypecstype.RDTIS41 });
                    }


                    // Fails on two hyphens, two apostrophes or two spaces in a row. Example:
                    // "Smith  Holdings" with a double space fails; a single hyphen, apostrophe or
                    // space passes.
                    if (IsMatch(RDTIS2019xbrlgmcontexttypecstype.RDTIS41, "--|''|  ", RegexOptions.IgnoreCase))
                    {
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.000416",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Non Individual Name cannot contain repeated hyphen, apostrophe, or space characters",
                            Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.428260") } }
                        });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = RDTIS2019xbrlgmcontexttypecstype.RDTIS41 });
                    }


                    // The name may not end with " T/A" or with " T/A" followed by one of the
                    // listed partnership forms, ignoring case. Example: "Smith T/A" and "Smith t/a
                    // pship" fail, while "T/A Smith" does not match this pattern.
                    if (IsMatch(RDTIS2019xbrlgmcontexttypecstype.RDTIS41, "( T/A| T/A P'ship| T/A Pship| T/A P/Ship| T/A Partnership)$", RegexOptions.IgnoreCase))
                    {
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.000417",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Non Individual Name cannot end with \"T/A\", \"T/A P'ship\", \"T/A Pship\", \"T/A P/Ship\" or \"T/A Partnership\"",
                            Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.428261") } }
                        });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = RDTIS2019xbrlgmcontexttypecstype.RDTIS41 });
                    }


                    // Applies only when the member has organisation name details: the type code
                    // must be exactly "MN" and the currency code exactly "C"; one wrong code is
                    // enough, and the comparison is case-sensitive.
                    if (RDTIS2019xbrlgmcontexttypecstype.OrganisationNameDetailsCollectionExists && (
                        RDTIS2019xbrlgmcontexttypecstype.RDTIS39 != "MN" ||
                        RDTIS2019xbrlgmcontexttypecstype.RDTIS40 != "C"
                    ))
                    {
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.438006",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'.",
                            Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.GEN.438006") } }
                        });
                        // Both codes are attached, so the message shows which of the two was
                        // wrong.
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS39", Value = RDTIS2019xbrlgmcontexttypecstype.RDTIS39 });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS40", Value = RDTIS2019xbrlgmcontexttypecstype.RDTIS40 });
                    }


                    // The member's turnover is checked with the same limits as the reporting party
                    // turnover, and the RuleIdentifier is shared with that rule; the member's
                    // context id in Location separates them.
                    if (NotMonetary(RDTIS2019xbrlgmcontexttypecstype.RDTIS42, "U", 11, 0))
                    {
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.400011",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                            LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                            Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount" + "[@contextRef='" + RDTIS2019xbrlgmcontexttypecstype.Id + "']",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438042") } }
                        });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS42", Value = GetValueOrEmpty(RDTIS2019xbrlgmcontexttypecstype.RDTIS42) });
                    }


                    // The name is required; null, empty and whitespace-only all fail. This is the
                    // only name rule written to trigger on blank input.
                    if (string.IsNullOrWhiteSpace(RDTIS2019xbrlgmcontexttypecstype.RDTIS41))
                    {
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.RDTIS.438045",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Each Group Member must have an Entity name",
                            Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438045") } }
                        });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS41", Value = RDTIS2019xbrlgmcontexttypecstype.RDTIS41 });
                    }


                    // Each member needs a turnover; a missing value also makes that member add 0
                    // to the aggregated turnover sum above.
                    if (!RDTIS2019xbrlgmcontexttypecstype.RDTIS42.HasValue)
                    {
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.RDTIS.438046",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Each Group Member must have an Entity turnover",
                            Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount" + "[@contextRef='" + RDTIS2019xbrlgmcontexttypecstype.Id + "']",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438046") } }
                        });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS42", Value = GetValueOrEmpty(RDTIS2019xbrlgmcontexttypecstype.RDTIS42) });
                    }


                    // The TFN is optional per member; a null skips the check, and only a supplied
                    // value is passed to FailsTFNAlgorithm.
                    if (RDTIS2019xbrlgmcontexttypecstype.RDTIS73 != null && FailsTFNAlgorithm(RDTIS2019xbrlgmcontexttypecstype.RDTIS73))
                    {
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.RDTIS.438002",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "The supplied Group Member TFN must be a valid TFN",
                            Location = "/xbrli:xbrl/tns:Identifiers.TaxFileNumber.Identifier[@contextRef='" + RDTIS2019xbrlgmcontexttypecstype.Id + "']",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438104") } }
                        });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS73", Value = GetValueOrEmpty(RDTIS2019xbrlgmcontexttypecstype.RDTIS73) });
                    }


                    // A member TFN equal to the reporting party's TFN fails; the comparison is
                    // ordinal, so values that differ only in spacing are treated as different.
                    if (RDTIS2019xbrlgmcontexttypecstype.RDTIS73 != null && RDTIS2019xbrlgmcontexttypecstype.RDTIS73 == report.RPIdentifierTFN)
                    {
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.RDTIS.438003",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "The supplied Group Member TFN must not be the same as the reporting Company TFN",
                            Location = "/xbrli:xbrl/tns:Identifiers.TaxFileNumber.Identifier[@contextRef='" + RDTIS2019xbrlgmcontexttypecstype.Id + "']",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438105") } }
                        });
                        validationMessages.Last().Parameters.Add(new ProcessMessageParameter { Name = "RDTIS73", Value = GetValueOrEmpty(RDTIS2019xbrlgmcontexttypecstype.RDTIS73) });
                    }


                    // Group member contexts use a different identifier scheme from the reporting
                    // party contexts; any other scheme fails, guarded by the member's Exists flag.
                    if (RDTIS2019xbrlgmcontexttypecstype.Exists && RDTIS2019xbrlgmcontexttypecstype.IdentifierScheme != "http://www.sbr.gov.au/id")
                    {
                        // No field value is attached; the message identifies the context only
                        // through its occurrence index in the location.
                        validationMessages.Add(new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.RDTIS.438111",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Entity identifier scheme for GroupMember must be \"http://www.sbr.gov.au/id\"",
                            Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(RDTIS2019xbrlgmcontexttypecstype.OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme",
                            Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = ("RuleIdentifier"), Value = ("VR.PRIBEZA.RDTIS.438111") } }
                        });
                    }
                }
            }

            // The normalisation pass runs after every rule, so it covers messages from the four
            // rule methods as well as the inline ones.
            foreach (ProcessMessageDocument message in validationMessages)
            {
                // A message may have a null parameter list; such messages are left as they are.
                if (message.Parameters != null)
                {
                    foreach (ProcessMessageParameter param in message.Parameters)
                    {
                        // An empty or null name is replaced first, so the length test on the next
                        // line never reads a null.
                        if (string.IsNullOrEmpty(param.Name))
                            param.Name = _emptyParameterValue;
                        // A name longer than the limit is cut to one character under it: with a
                        // limit of 20, a 25-character name keeps its first 19 characters.
                        if (param.Name.Length > _maxParameterNameLength)
                            param.Name = param.Name.Substring(0, (_maxParameterNameLength - 1));
                        // Null or empty values, including missing fields attached through
                        // GetValueOrEmpty and raw null strings, become the placeholder, which lets
                        // the length test below run safely.
                        if (string.IsNullOrEmpty(param.Value))
                            param.Value = _emptyParameterValue;
                        // An over-long value is cut to one character under the limit in the same
                        // way: with a limit of 50, a 60-character value keeps 49 characters.
                        if (param.Value.Length > _maxParameterValueLength)
                            param.Value = param.Value.Substring(0, _maxParameterValueLength - 1);
                    }
                }
            }

            // The list holds every failure in the order found; an empty list means no rule fired,
            // and nothing here removes or merges duplicate messages.
            return validationMessages;
        }
    }
}
