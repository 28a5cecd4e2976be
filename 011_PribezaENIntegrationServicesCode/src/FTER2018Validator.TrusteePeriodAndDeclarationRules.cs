/*
 * Checks an FTER2018 report's trustee residency answers, the start dates of non-resident periods,
 * its declarations and the content of variation forms. Each rule method filters the report with
 * LINQ and, for each breach, appends a ProcessMessageDocument to the caller's response list. That
 * document carries a code, Error severity, descriptions, an XPath-style location and parameters
 * echoing the checked values. The methods only append and never read the list, so calling them in
 * a different order changes only the order of messages. Rules 408084 to 408086 compare each
 * trustee's period start FTER38 with a report-level threshold, and 408086 runs only when the other
 * two thresholds are absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFTER
{
    public partial class FTER2018Validator
    {
        int _maxParameterNameLength;
        int _maxParameterValueLength;
        string _emptyParameterValue;

        /// <summary>
        /// Flags trustees whose residency answer FTER36 is false or missing (the test is != true)
        /// but who still supplied FTER37 or period details. For example, FTER36 null with FTER37
        /// false gives one error for that trustee. A null trustee collection skips the rule. There
        /// is one message per offending trustee, located at its residency indicator through
        /// OccurrenceIndex.
        /// </summary>
        protected void VRATOFTER408077(List<DataContracts.ProcessMessageDocument> response, FTER2018 report, bool isStandalone) {
            

if (report . TrusteeCollection != null) {
response.AddRange(from f in report.TrusteeCollection where f.FTER36 != true && ( f.FTER37 != null || Count(f.Trustee_PeriodDetailsCollectionCount) > 0) select new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.FTER.408077", Severity = DataContracts.ProcessMessageSeverity.Error, Description="Non residency question must be 'yes' (true) or periods must not be present", LongDescription = "If the answer to the question 'was trustee a non resident for tax purposes' is 'No' (false), then the Full period indicator must not be present and a period of non residency must NOT be present", Location="/xbrli:xbrl/tns:Trustee" + OccurrenceIndex(f.OccurrenceIndex) + "/tns:Residency.TaxPurposesPersonStatus.Indicator", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408077"}, new DataContracts.ProcessMessageParameter {Name = "FTER36", Value = (GetValueOrEmpty(f.FTER36))}, new DataContracts.ProcessMessageParameter {Name = "FTER37", Value = (GetValueOrEmpty(f.FTER37))}}});
}
        }
        /// <summary>
        /// Converse of 408077: a trustee with FTER36 true must give either FTER37 true or at least
        /// one non-resident part-period entry. FTER37 false or null, with Count of that collection
        /// at zero, is an error. FTER37 true alone passes whatever the periods, and 408079 then
        /// checks the case where both are present.
        /// </summary>
        protected void VRATOFTER408078(List<DataContracts.ProcessMessageDocument> response, FTER2018 report, bool isStandalone) {
            

if (report . TrusteeCollection != null) {
response.AddRange(from f in report.TrusteeCollection where f.FTER36 == true && f.FTER37 != true && Count(f.Trustee_PeriodDetailsNonResidentPartPeriodRPCollection) == 0 select new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.FTER.408078", Severity = DataContracts.ProcessMessageSeverity.Error, Description="Trustee full period indicator or period of non-residency dates must be present", LongDescription = "If the answer to the question 'was trustee a non resident for tax purposes is 'Yes' (true), then the Full period indicator or Dates of non residency must be present", Location="/xbrli:xbrl/tns:Trustee" + OccurrenceIndex(f.OccurrenceIndex) + "/tns:Residency.NonResidentFullPeriod.Indicator", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408078"}, new DataContracts.ProcessMessageParameter {Name = "FTER36", Value = (GetValueOrEmpty(f.FTER36))}, new DataContracts.ProcessMessageParameter {Name = "FTER37", Value = (GetValueOrEmpty(f.FTER37))}}});
}
        }
        /// <summary>
        /// Rejects FTER37 true together with a period details collection that exists and has a
        /// positive count. It reads the Exists flag and the raw count directly, while 408077 passes
        /// the count through Count.
        /// </summary>
        protected void VRATOFTER408079(List<DataContracts.ProcessMessageDocument> response, FTER2018 report, bool isStandalone) {
            

if (report . TrusteeCollection != null) {
response.AddRange(from f in report.TrusteeCollection where f.FTER37 == true &&  f.Trustee_PeriodDetailsCollectionExists &&  f.Trustee_PeriodDetailsCollectionCount > 0 select new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.FTER.408079", Severity = DataContracts.ProcessMessageSeverity.Error, Description="Full period indicator and dates must not both be present", LongDescription = "If trustee was a non-resident for the full period indicator is 'yes' (true), then specific dates specifying the time(s) the trustee was a non-resident must not be present", Location="/xbrli:xbrl/tns:Trustee" + OccurrenceIndex(f.OccurrenceIndex) + "/tns:Residency.NonResidentFullPeriod.Indicator", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408079"}, new DataContracts.ProcessMessageParameter {Name = "FTER37", Value = (GetValueOrEmpty(f.FTER37))}}});
}
        }
        protected void VRATOFTER408084(List<DataContracts.ProcessMessageDocument> response, FTER2018 report, bool isStandalone) {
            

// The rule runs only when FTER41 is given, since that value is the threshold every period start is
// compared with.
if (report . FTER41 != null && report . TrusteeCollection != null) {
// Because of ?., a trustee with no period collection gets null from Find and passes. Find returns
// the first period whose FTER38 is earlier than FTER41. FindIndex repeats the same predicate
// without ?. because the where clause has already proved the collection non-null. Adding 1 turns
// its zero-based index into the one-based position given to OccurrenceIndex. Example: starts
// [null, 2017-05-01, 2017-01-01] against FTER41 2017-06-01 give index 1, position 2. Only that
// first period is reported, one message per trustee.
response.AddRange(from f in report.TrusteeCollection where f.Trustee_PeriodDetailsNonResidentPartPeriodRPCollection?.Find(r=> r.FTER38 != null && r.FTER38 < report.FTER41) != null select new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.FTER.408084", Severity = DataContracts.ProcessMessageSeverity.Error, Description="Trustee non-resident period must not be before the substituted accounting period",LongDescription="The start time during the relevant period at which the trustee was a non-resident for tax purposes must not be earlier than the substituted accounting period", Location="/xbrli:xbrl/tns:Trustee/tns:PeriodDetails" + OccurrenceIndex(1 + f.Trustee_PeriodDetailsNonResidentPartPeriodRPCollection.FindIndex(r=> r.FTER38 != null && r.FTER38 < report.FTER41)) + "/tns:Period.Start.Date", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408084"}, new DataContracts.ProcessMessageParameter {Name = "FTER41", Value = (GetValueOrEmpty(report.FTER41))}}});
}
        }
        /// <summary>
        /// Same shape as 408084, with the threshold taken from FTER43. Both rules can fire for the
        /// same trustee when its period starts before both dates.
        /// </summary>
        protected void VRATOFTER408085(List<DataContracts.ProcessMessageDocument> response, FTER2018 report, bool isStandalone) {
            

if (report . FTER43 != null && report . TrusteeCollection != null) {
response.AddRange(from f in report.TrusteeCollection where f.Trustee_PeriodDetailsNonResidentPartPeriodRPCollection?.Find(r=> r.FTER38 != null && r.FTER38 < report.FTER43) != null select new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.FTER.408085", Severity = DataContracts.ProcessMessageSeverity.Error, Description="Trustee non-resident period must not be before the election commencement time",LongDescription="The start time during the relevant period at which the trustee was a non-resident for tax purposes must not be earlier than start of the election commencement time", Location="/xbrli:xbrl/tns:Trustee/tns:PeriodDetails" + OccurrenceIndex(1 + f.Trustee_PeriodDetailsNonResidentPartPeriodRPCollection.FindIndex(r=> r.FTER38 != null && r.FTER38 < report.FTER43)) + "/tns:Period.Start.Date", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408085"}, new DataContracts.ProcessMessageParameter {Name = "FTER43", Value = (GetValueOrEmpty(report.FTER43))}}});
}
        }
        protected void VRATOFTER408086(List<DataContracts.ProcessMessageDocument> response, FTER2018 report, bool isStandalone) {
            

// Runs only when neither FTER41 nor FTER43 is present, so this income-year threshold never applies
// alongside 408084 or 408085.
if (report . FTER40 != null && report . FTER41 == null && report . FTER43 == null && report . TrusteeCollection != null) {
// The threshold is 1 July of the year before FTER40, built as text and parsed by AsDate. For
// example, FTER40 2018 gives "2017-07-01", so a period starting 2017-06-30 is reported. FindIndex
// rebuilds the same date for its own predicate. The FTER40 parameter uses GetValueOrDefault, which
// always has a value here because of the guard.
response.AddRange(from f in report.TrusteeCollection where f.Trustee_PeriodDetailsNonResidentPartPeriodRPCollection?.Find(r=> r.FTER38 != null && r.FTER38 < AsDate(((report.FTER40 - 1)+ "-07-01"))) != null select new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.FTER.408086", Severity = DataContracts.ProcessMessageSeverity.Error, Description="Trustee non-resident period must not be before the start of income year specified",LongDescription="The start time during the relevant period at which the trustee was a non-resident for tax purposes must not be earlier than 1 July of the income year specified", Location="/xbrli:xbrl/tns:Trustee/tns:PeriodDetails" + OccurrenceIndex(1 + f.Trustee_PeriodDetailsNonResidentPartPeriodRPCollection.FindIndex(r=> r.FTER38 != null && r.FTER38 < AsDate(((report.FTER40 - 1)+ "-07-01")))) + "/tns:Period.Start.Date", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408086"}, new DataContracts.ProcessMessageParameter {Name = "FTER40", Value = (report.FTER40.GetValueOrDefault().ToString())}, new DataContracts.ProcessMessageParameter {Name = "FTER41", Value = (GetValueOrEmpty(report.FTER41))}, new DataContracts.ProcessMessageParameter {Name = "FTER43", Value = (GetValueOrEmpty(report.FTER43))}}});
}
        }
        protected void VRATOFTER408164(List<DataContracts.ProcessMessageDocument> response, FTER2018 report, bool isStandalone) {
            // The trustee-declaration count is enforced only when INTCount is zero. Otherwise this
            // rule adds nothing.
            if ( report.INTCount == 0)
            {
                

if (report . DeclarationOfTrusteeCollection!= null ) {
// Keeps declarations whose TrueAndCorrect count is exactly 1, and the rule requires exactly one
// such declaration. This is a deferred query, so each Count() below runs the filter again.
var declarations = report.DeclarationOfTrusteeCollection.Where(f => f.DeclarationOfTrustee_DeclarationCollection_TrueAndCorrect_RPCount == 1);
// With more than one match, the first is accepted and each later one gets its own error through
// Skip(1), so three matches give two messages.
if(declarations.Count() > 1)
{
response.AddRange(from f in declarations.Skip(1)  select new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.FTER.408164", Severity = DataContracts.ProcessMessageSeverity.Error, Description="Trustee declaration statement type code must have one 'TrueAndCorrect'", LongDescription = "The FTER form must have one declaration that has type 'TrueAndCorrect'", Location="/xbrli:xbrl/tns:DeclarationOfTrustee/tns:Declaration/tns:Declaration.StatementType.Code", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408164"}}});
}
else if (declarations.Count() < 1)
{
response.Add(new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.FTER.408164", Severity = DataContracts.ProcessMessageSeverity.Error, Description="Trustee declaration statement type code must have one 'TrueAndCorrect'", LongDescription = "The FTER form must have one declaration that has type 'TrueAndCorrect'", Location="/xbrli:xbrl/tns:DeclarationOfTrustee/tns:Declaration/tns:Declaration.StatementType.Code", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408164"}}});
}
}
            }
        }
        /// <summary>
        /// For each trustee declaration with exactly one TrueAndCorrect entry, requires FTER169 to
        /// be true and FTER100 to be non-blank. A false or missing FTER169, or a null, empty or
        /// whitespace FTER100, produces one message for that declaration. The FTER169 parameter
        /// reads "False" when absent through GetValueOrDefault, and FTER100 is passed as it is,
        /// possibly null.
        /// </summary>
        protected void VRATOFTER408166(List<DataContracts.ProcessMessageDocument> response, FTER2018 report, bool isStandalone) {
            

if (report . DeclarationOfTrusteeCollection!= null ) {
response.AddRange(from f in report.DeclarationOfTrusteeCollection where f.DeclarationOfTrustee_DeclarationCollection_TrueAndCorrect_RPCount == 1 && (f.FTER169 != true || string.IsNullOrWhiteSpace(f.FTER100)   ) select new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.FTER.408167", Severity = DataContracts.ProcessMessageSeverity.Error, Description="The Declaration must be complete", LongDescription = "Within the Declaration, Statement Accepted must be 'Yes' (true), and the Signatory Identifier and Signature Date must be present.", Location="/xbrli:xbrl/tns:DeclarationOfTrustee/tns:Declaration/tns:Declaration.StatementType.Code", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408166"}, new DataContracts.ProcessMessageParameter {Name = "FTER169", Value = (f.FTER169.GetValueOrDefault().ToString())}, new DataContracts.ProcessMessageParameter {Name = "FTER100", Value = (f.FTER100)}}});
}
        }
        /// <summary>
        /// Report-level counterpart of 408166 using FTER160 and FTER163, applied once when the
        /// TrueAndCorrect declaration flag is set. The location points at that declaration by its
        /// occurrence index.
        /// </summary>
        protected void VRATOFTER408166_(List<DataContracts.ProcessMessageDocument> response, FTER2018 report, bool isStandalone) {
            if(report.DeclarationCollection_TrueAndCorrect_INTExists && (report.FTER160 != true || string.IsNullOrWhiteSpace(report.FTER163)))
            {
                response.Add(new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.FTER.408167", Severity = DataContracts.ProcessMessageSeverity.Error, Description="The Declaration must be complete", LongDescription = "Within the Declaration, Statement Accepted must be 'Yes' (true), and the Signatory Identifier and Signature Date must be present.", Location=("/xbrli:xbrl/tns:Declaration" + OccurrenceIndex(report.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex)) + "/tns:Declaration.StatementType.Code", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408166"}, new DataContracts.ProcessMessageParameter {Name = "FTER160", Value = (report.FTER160.GetValueOrDefault().ToString())}, new DataContracts.ProcessMessageParameter {Name = "FTER163", Value = (report.FTER163)}}});
            }
        }
        protected void VRATOFTER408167(List<DataContracts.ProcessMessageDocument> response, FTER2018 report, bool isStandalone) {
            // Only a non-blank FTER159 is checked, so a blank value passes without a message.
            // Equals is ordinal and case-sensitive, so "trueandcorrect" fails. The location reuses
            // the TrueAndCorrect declaration occurrence index.
            if ( !string.IsNullOrWhiteSpace(report.FTER159) && !report.FTER159.Equals("TrueAndCorrect") )
            {
                response.Add(new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.GEN.430250", Severity = DataContracts.ProcessMessageSeverity.Error, Description="The Declaration must be complete", LongDescription = "Within the Declaration, the Statement Type must be 'TrueAndCorrect', Statement Accepted must be 'Yes' (true), and the Signatory Identifier and Signature Date must be present.", Location=("/xbrli:xbrl/tns:Declaration" + OccurrenceIndex(report.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex)) + "/tns:Declaration.StatementType.Code", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408167"}, new DataContracts.ProcessMessageParameter {Name = "FTER159", Value = (report.FTER159)}}});
            }
        }
        protected void VRATOFTER408031(List<DataContracts.ProcessMessageDocument> response, FTER2018 report, bool isStandalone) {
            

// Applies only to variation forms, marked by FTER95 being exactly "V".
if (report . FTER95 == "V") {
// Counts control-outside-Australia periods whose FTER88 has that type. The ?? 0 turns a null
// collection into zero.
var FTER88Count = report.PeriodDetailsControlOutsideAustraliaPartPeriodRPCollection?.Count(f => f.FTER88 == "ControlOutsideAustraliaPartPeriod") ?? 0;
// Any one of these four kinds of content is enough, and at most one message is added however many
// are present. The parameters record FTER16 and FTER17 but not the period or trustee counts.
if (report . FTER16 != null || report . FTER17 != null || FTER88Count > 0 || report.TrusteeCollectionCount > 0 ) {
response.Add(new DataContracts.ProcessMessageDocument {Code = "CMN.PRIBEZA.FTER.408031", Severity = DataContracts.ProcessMessageSeverity.Error, Description="Variation must not include central mgmnt or trustee details", LongDescription = "If the form is used to advise of a variation, details regarding central management and control and of the trustees must not be completed", Location="/xbrli:xbrl/tns:Residency.CentralManagementAndControlOutsideAustralia.Indicator", Parameters=new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408031"}, new DataContracts.ProcessMessageParameter {Name = "FTER95", Value = (report.FTER95)}, new DataContracts.ProcessMessageParameter {Name = "FTER16", Value = (GetValueOrEmpty(report.FTER16))}, new DataContracts.ProcessMessageParameter {Name = "FTER17", Value = (GetValueOrEmpty(report.FTER17))}}});
}
}
        }
    }
}
