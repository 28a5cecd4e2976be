using System.Collections.Generic;
using System.Linq;
using DataContracts;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Dynamic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    #region Generated Class(es)

    // ===========================================================
    #region "IDS2021Validator Class"

    // ===========================================================

    /// <summary>
    /// This class provides validation and lodgment support for IDS.
    /// </summary>
    public partial class IDS2021Validator
    {
        #region IDS2021Validator class data members

        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        #endregion

        #region IDS2021Validator class methods

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN402009(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is the constant false, so the block below never runs. This method
            // never adds to response and never reads report, and a null response or report passes
            // through without error.
            if (false

            )
            {
                // The Code uses the CMN prefix and the RuleIdentifier parameter uses the VR
                // prefix, with the same number in both. If the number changes, change it in both
                // places so the two still name one rule.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.402009", Severity = ProcessMessageSeverity.Warning, Description = "Your supplied TFN does not match the TFN supplied on the form it was submitted with", LongDescription = "Your supplied TFN does not match the TFN supplied on the parent form it was submitted with", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.402009" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // This is the same constant-false guard as in VRATOGEN402009. Nothing is added to
            // response, whatever report holds, including null.
            if (false

            )
            {
                // This Code and RuleIdentifier appear character for character in every
                // VRATOGEN438000 method that follows. Each method builds its own message object,
                // so if several guards ever held, response would get one entry per method, all
                // with the same Code.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000_(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false, so calling this method leaves response exactly as
            // it was passed in.
            if (false

            )
            {
                // This is the same message as VRATOGEN438000, with the same Code, severity and
                // texts. A change to its wording has to be repeated in every sibling method to
                // keep them alike.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000__(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false: the body never runs and report is never read.
            if (false

            )
            {
                // This is a new object on each add, so an entry is never shared with another
                // method's message. As built here, Parameters holds exactly one entry, named
                // RuleIdentifier.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000___(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false, so no message is ever added here and a null
            // argument raises no exception.
            if (false

            )
            {
                // The severity is Warning, the same as in every method in this class. This method
                // would never add an entry with any other severity.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000____(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so the add below never runs and response keeps its
            // count.
            if (false

            )
            {
                // This is the same Code and RuleIdentifier as VRATOGEN438000. The two identifiers
                // differ only in prefix, CMN against VR.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000_____(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: this method never adds to response and never
            // dereferences response or report.
            if (false

            )
            {
                // Description gives the short text, and LongDescription gives the rule that the
                // schedule's period start date must match the parent return's reporting party
                // context.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000______(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so the body is never reached on any input.
            if (false

            )
            {
                // This message is identical to those in the other VRATOGEN438000 methods.
                // Duplicate entries with this Code would be told apart only by their position in
                // response.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000_______(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: nothing is added and report is never read.
            if (false

            )
            {
                // The Parameters collection is built inline with its single RuleIdentifier entry.
                // Adding a parameter here would not change the sibling methods.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so response comes back unchanged, even when it is
            // empty.
            if (false

            )
            {
                // This is the same Code, severity and texts as in VRATOGEN438000.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000_________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: the add never runs, and null arguments raise no
            // exception.
            if (false

            )
            {
                // The RuleIdentifier value carries the VR prefix and the same number as the Code.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000__________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so no entry is ever added here.
            if (false

            )
            {
                // This message matches its siblings field for field. Each add would create a
                // separate object.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000___________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: report is never read and response is never written.
            if (false

            )
            {
                // This is the same message as VRATOGEN438000; the Code and RuleIdentifier numbers
                // have to stay in step.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000____________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so this method has no effect on response whatever
            // it is passed.
            if (false

            )
            {
                // This is the same Code and texts as every VRATOGEN438000 method, at Warn
                // severity.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000_____________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: the body never runs, on null or any other input.
            if (false

            )
            {
                // The message is built inline with one RuleIdentifier parameter, exactly as in the
                // sibling methods.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000______________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so response keeps the count it had before the call.
            if (false

            )
            {
                // This is the same Code as the other VRATOGEN438000 methods. Any entries they
                // would add could not be told apart by Code.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000_______________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: nothing is added and report is never dereferenced.
            if (false

            )
            {
                // This is the same message fields as VRATOGEN438000. The LongDescription holds the
                // rule about matching the parent return's period start date.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so the add below is never reached.
            if (false

            )
            {
                // This is the same Code, Warn severity and RuleIdentifier as in the sibling
                // methods.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000_________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: calling this method never changes response.
            if (false

            )
            {
                // This message is identical to its siblings. A wording change here alone would
                // leave them out of step.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000__________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so a null response or report passes without error.
            if (false

            )
            {
                // This is the same Code and RuleIdentifier as VRATOGEN438000, differing only in
                // prefix.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000___________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: the body never runs and nothing is read from
            // report.
            if (false

            )
            {
                // This is a new message object per add, with one RuleIdentifier parameter.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000____________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so response is returned exactly as it came in.
            if (false

            )
            {
                // This is the same message as the other VRATOGEN438000 methods, at Warn severity.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000_____________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: no entry is ever added here.
            if (false

            )
            {
                // This is the same Code and texts as VRATOGEN438000. Keep the Code and
                // RuleIdentifier numbers in step.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000______________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so neither argument is ever dereferenced.
            if (false

            )
            {
                // This message matches its siblings field for field.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000_______________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: the add never runs on any input.
            if (false

            )
            {
                // This is the same Code, severity and RuleIdentifier as VRATOGEN438000.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so response keeps its count after the call.
            if (false

            )
            {
                // This is the same message as the sibling methods. Duplicate entries would share
                // one Code.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000_________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: nothing is added and report is never read.
            if (false

            )
            {
                // This is the same Code and texts as VRATOGEN438000, with one RuleIdentifier
                // parameter.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000__________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so the body is never reached.
            if (false

            )
            {
                // This message is identical to its siblings at Warn severity.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000___________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: response is never written and null arguments raise
            // no exception.
            if (false

            )
            {
                // This is the same Code and RuleIdentifier as VRATOGEN438000, differing only in
                // prefix.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000____________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The condition is constant false, so this method has no effect on response.
            if (false

            )
            {
                // This is the same message fields as the other VRATOGEN438000 methods.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        /// <summary>
        /// Check to see whether the rule has not yet been implemented as per Information Design Schedule instructions
        /// </summary>
        /// <param name="response">List of Process Messages, to be filled with results from execution of the rule relating to the identifier</param>
        /// <param name="report">AGIS IDS2021 Element object to enable the rule  to access and validate member data within a single IDS2021 instance.</param>
        protected void VRATOGEN438000_____________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
            
            // The guard is the constant false: the add never runs and report is never read.
            if (false

            )
            {
                // This is the same Code, texts and RuleIdentifier as every VRATOGEN438000 method.
                // A change to any of them has to be repeated across all of these methods to keep
                // them alike.
                response.Add(new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438000", Severity = ProcessMessageSeverity.Warning, Description = "The context period start date is incorrect.", LongDescription = "Period start date within context on the schedule must match period start date within the parent return reporting party context", Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438000" } } });
                
            }
        }

        #endregion
    }
    #endregion "Class"

    #endregion Generated Class(es)


}
