/*
 * Declares, inside the partial IDS2021Validator class, thirty-one protected methods that share one
 * identical body. Each takes the caller's list of ProcessMessageDocument entries and an IDS2021
 * report, and would append one Error-severity message about the context period end date. The
 * append sits under a condition that is the constant false, so as written none of them changes
 * response or reads report. The methods share no state, so any order of calls, or no calls at all,
 * leaves the list as it was. Their names differ only in the length of the trailing run of
 * underscores, so each caller must bind to the exact spelling.
 */
using System.Collections.Generic;


namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
 public partial class IDS2021Validator
 	{
		/// <summary>
		/// Takes response as a reference to a caller-owned List, so any entry added here would be
		/// visible to the caller after return. The report argument is accepted but none of its
		/// members are read in the body.
		/// </summary>
		protected void VRATOGEN438001______________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            // The test is the literal false, so the block below is skipped on every call and
            // response keeps its count. A null response or null report therefore raises nothing
            // here.
            if (false)
            {
                // When built, the message pairs a Code with the CMN prefix and a single
                // RuleIdentifier parameter whose value has the VR prefix. Both end in 438001, so a
                // consumer matching on either text must use the matching prefix.
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                // List.Add appends at the end and allows duplicates. Calling several of these
                // methods would therefore stack identical entries rather than merging them.
                response.Add(result);
            }
		}
		/// <summary>
		/// Has the same body as the method above, and its name differs only in a longer run of
		/// trailing underscores. Overloading plays no part, so each caller selects the method
		/// purely by spelling.
		/// </summary>
		protected void VRATOGEN438001_______________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                // The ProcessMessageDocument is created fresh on each pass, so no instance is
                // shared between calls or between these methods. Editing one entry later could not
                // alter another.
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// Takes the same pair of inputs as the others: the list that collects messages and the
		/// IDS2021 report. Nothing is returned, so results could reach the caller only through
		/// response.
		/// </summary>
		protected void VRATOGEN438001________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            // With false as the guard, the object initializer below is never evaluated, so none of
            // its property setters run and no message object is allocated.
            if (false)
            {
                // Severity is set to ProcessMessageSeverity.Error, which is the only severity
                // level used anywhere in this file.
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// Protected access lets IDS2021Validator and types derived from it call this method. Code
		/// outside that hierarchy cannot reach it directly.
		/// </summary>
		protected void VRATOGEN438001_________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                // Description holds the short text and LongDescription the full condition, which
                // compares the schedule context end date with the parent return reporting party
                // context end date. Neither string is built from report data, so every entry would
                // read alike.
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// Calling this method any number of times leaves response unchanged, so repeated or
		/// out-of-order calls do not affect the outcome.
		/// </summary>
		protected void VRATOGEN438001__________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                // The Parameters collection initializer calls Add on ProcessMessageParameters
                // once, giving exactly one parameter, named RuleIdentifier.
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// No exception handling is present. Because the guarded block is skipped, nothing in this
		/// body can fail for any given response or report.
		/// </summary>
		protected void VRATOGEN438001___________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                // Code and the RuleIdentifier value are both string literals. Renaming the rule
                // means editing the same literals in each of the thirty-one methods in this file.
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// Like its neighbours, this method reads no field of the class. It needs no prior setup
		/// and does not depend on the validator's state.
		/// </summary>
		protected void VRATOGEN438001____________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// As an example, when response already holds two entries, a call here returns with
		/// response.Count still 2, because the guarded Add is not reached.
		/// </summary>
		protected void VRATOGEN438001_____________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// When the Add line runs, one call raises response.Count by exactly one, from n to n+1,
		/// and the new entry becomes the last element of the list.
		/// </summary>
		protected void VRATOGEN438001______________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// The signature takes a concrete List rather than an interface, so callers must pass a
		/// List of ProcessMessageDocument.
		/// </summary>
		protected void VRATOGEN438001_______________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// The report parameter is typed IDS2021, which ties this method to that report type.
		/// Passing null compiles and, because the block is skipped, raises no error.
		/// </summary>
		protected void VRATOGEN438001________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// Has the same body as every other method here, so the remarks on the first method apply
		/// unchanged.
		/// </summary>
		protected void VRATOGEN438001_________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// Every method in the file uses the same Code value. Grouping results by Code would
		/// therefore put entries from any of them into one bucket.
		/// </summary>
		protected void VRATOGEN438001__________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// None of these thirty-one methods depends on the order in which they run. They share no
		/// data apart from the response list passed to them.
		/// </summary>
		protected void VRATOGEN438001___________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// If entries were appended, their order in response would follow call order, because Add
		/// always places each new entry at the end.
		/// </summary>
		protected void VRATOGEN438001____________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		protected void VRATOGEN438001_____________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// The message text refers to a schedule context and a parent return context, but the body
		/// compares no dates. The text is fixed and independent of the report's contents.
		/// </summary>
		protected void VRATOGEN438001______________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// The object initializer sets Code, Severity, Description, LongDescription and Parameters
		/// in that order. Any other properties of ProcessMessageDocument keep their defaults.
		/// </summary>
		protected void VRATOGEN438001_______________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		protected void VRATOGEN438001________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// Takes the same inputs and has the same effect as the methods above. Only its name,
		/// through the underscore run, tells it apart.
		/// </summary>
		protected void VRATOGEN438001_________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		protected void VRATOGEN438001__________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// The method returns void and throws nothing of its own, so a caller can invoke it without
		/// checking a result.
		/// </summary>
		protected void VRATOGEN438001___________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		protected void VRATOGEN438001____________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// The response list is not cleared or reset here, so entries added by earlier rules stay
		/// in place whether or not this method is called.
		/// </summary>
		protected void VRATOGEN438001_____________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		protected void VRATOGEN438001______________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// Returns at once after the skipped block. The work per call is constant and does not grow
		/// with the size of report or response.
		/// </summary>
		protected void VRATOGEN438001_______________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		protected void VRATOGEN438001________________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// Each entry this method could add carries the same five property values, so results from
		/// it are indistinguishable from those of its neighbours.
		/// </summary>
		protected void VRATOGEN438001_________________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		protected void VRATOGEN438001__________________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		protected void VRATOGEN438001___________________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
		/// <summary>
		/// This is the last of the thirty-one identical methods, and its name has the longest
		/// underscore run. Its body matches all the others, so callers using it see the same
		/// unchanged response.
		/// </summary>
		protected void VRATOGEN438001____________________________________________ (List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
		{
            if (false)
            {
                var result = new DataContracts.ProcessMessageDocument { Code = "CMN.PRIBEZA.GEN.438001", Severity = DataContracts.ProcessMessageSeverity.Error, Description = "The context period end date is incorrect.", LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context", Parameters = new DataContracts.ProcessMessageParameters { new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" } } };
                response.Add(result);
            }
		}
	}
}
