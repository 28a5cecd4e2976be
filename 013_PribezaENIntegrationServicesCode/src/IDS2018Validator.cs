/*
 * Checks an IDS2018 report for rule breaches and reports each breach by appending a
 * ProcessMessageDocument to a response list that the caller supplies and that every rule method
 * shares. The rule methods all take the same two arguments, the list and the report, and return
 * nothing. The two working rules compare the indicator IDS2 with the result of Count on
 * ForeignCountriesCollectionCount. Each builds a fully populated error message and appends it only
 * when its condition holds. Neither one reads or removes what is already in the list, so calling
 * order changes only the order of messages in the list.
 */
using System.Collections.Generic;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2018Validator
    {
        private int _maxParameterNameLength;

        private int _maxParameterValueLength;

        private string _emptyParameterValue;
        /// <summary>
        /// Has an empty body, so a call leaves the response list and the report as they were and
        /// adds no message.
        /// </summary>
        protected void VRATOGEN402009(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        /// <summary>
        /// This method and each underscore-suffixed variant after it have the same signature and an
        /// empty body, so calling any of them appends nothing to the response list and reads
        /// nothing from the report.
        /// </summary>
        protected void VRATOGEN438000(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000__(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000___(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000____(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_____(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000______(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_______(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000__________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000___________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000____________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_____________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000______________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_______________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000__________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000___________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000____________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_____________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000______________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_______________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000__________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000___________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000____________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_____________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000______________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_______________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000__________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000___________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000____________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_____________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000______________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_______________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000__________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000___________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000____________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_____________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000______________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_______________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000__________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000___________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000____________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_____________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000______________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_______________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000__________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000___________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000____________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_____________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000______________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_______________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000__________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000___________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000____________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_____________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000______________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_______________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000__________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000___________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438000_____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        /// <summary>
        /// Like the group before it, this method and each underscore-suffixed variant after it have
        /// an empty body and add no message, whatever the report holds.
        /// </summary>
        protected void VRATOGEN438001(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001__(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001___(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001____(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_____(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001______(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_______(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001__________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001___________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001____________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_____________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001______________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_______________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001__________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001___________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001____________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_____________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001______________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_______________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001__________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001___________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001____________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001______________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001______________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001______________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001______________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001______________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001______________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2018 report)
        {
        }
        
        /// <summary>
        /// Reports an error when the foreign country count is non-zero but IDS2 is false, meaning
        /// countries were supplied while the international dealings question was answered
        /// negatively. At most one message is appended per call, because a new result object is
        /// built each time and added only once.
        /// </summary>
        protected void VRATOIDS440003(List<ProcessMessageDocument> response, IDS2018 report)
        {
            // The message is built in full before the condition is checked and is thrown away when
            // the rule does not fire. The Error severity is what makes this a blocking error and
            // not a warning.
            var result = new ProcessMessageDocument
                             {
                                 Code = "CMN.PRIBEZA.IDS.440003",
                                 Severity = ProcessMessageSeverity.Error,
                                 Description = "International related party dealings question incorrect",
                                 LongDescription =
                                     "If the foreign country codes have been completed then the response to 'Did you have dealings with international related parties, apart from dealings with related parties located in specified countries?' must be 'True'",
                                 Location =
                                     "/xbrli:xbrl/tns:InternationalDealings.RelatedPartiesTransactions.Indicator",
                                 Parameters =
                                     new ProcessMessageParameters
                                         {
                                               new ProcessMessageParameter
                                                   {
                                                       // The rule identifier parameter is set in the
                                                       // initializer, before any conditional Add, so it is
                                                       // always at index 0 of the parameters on every
                                                       // message this rule emits.
                                                       Name = "RuleIdentifier",
                                                       Value =
                                                           "VR.PRIBEZA.IDS.440003"
                                                   }
                                         }
                             };

            // Comparing with false, not negating, means that if IDS2 is a nullable bool, a null
            // answer does not fire the rule. For example, IDS2 false with Count returning 2 fires,
            // IDS2 false with Count returning 0 does not, and IDS2 true never fires here whatever
            // the count.
            if (report.IDS2 == false
                && Count(report.ForeignCountriesCollectionCount) != 0)
            {
                // The IDS2 value is attached only in the firing branch, so an emitted message
                // carries exactly two parameters: the rule identifier, then IDS2. Because the
                // branch requires false, the value recorded is whatever GetValueOrEmpty produces
                // for false.
                result.Parameters.Add(
                    new ProcessMessageParameter { Name =
                                                      "IDS2", Value =
                                                                  GetValueOrEmpty(
                                                                      report
                                                                          .IDS2) });
                // The message goes on the end of the shared list after any messages already there.
                // Nothing checks for an existing entry with the same code, so calling this method
                // twice on the same failing report adds two identical messages.
                response.Add(result);
            }
        }

        /// <summary>
        /// The counterpart to the method above: it reports an error when IDS2 is true but the
        /// foreign country count is zero. It uses the same Location, so both messages point at the
        /// same indicator element.
        /// </summary>
        protected void VRATOIDS440004(List<ProcessMessageDocument> response, IDS2018 report)
        {
            // As in the method above, the whole message, including its parameter collection, is
            // created on every call and is only kept if the condition below holds.
            var result = new ProcessMessageDocument
                             {
                                 Code = "CMN.PRIBEZA.IDS.440004",
                                 Severity = ProcessMessageSeverity.Error,
                                 Description = "Foreign country code required",
                                 LongDescription =
                                     "If there is a 'True' response to 'Did you have dealings with international related parties, apart from dealings with related parties located in specified countries?' then a foreign country code must be completed",
                                 Location =
                                     "/xbrli:xbrl/tns:InternationalDealings.RelatedPartiesTransactions.Indicator",
                                 Parameters =
                                     new ProcessMessageParameters
                                         {
                                               new ProcessMessageParameter
                                                   {
                                                       // Set at construction, so this identifier is always
                                                       // the first parameter of any message this rule adds.
                                                       Name = "RuleIdentifier",
                                                       Value =
                                                           "VR.PRIBEZA.IDS.440004"
                                                   }
                                         }
                             };

            // Comparing with true means that, if IDS2 is nullable, null does not fire this rule.
            // For example, IDS2 true with Count returning 0 fires, and IDS2 true with Count
            // returning 1 does not. Together with the method above, a report with IDS2 true and a
            // non-zero count, or IDS2 false and a zero count, fires neither rule.
            if (report.IDS2 == true
                && Count(report.ForeignCountriesCollectionCount) == 0)
            {
                // Added only when the rule fires, after the rule identifier. The branch requires
                // IDS2 to be true, so the value is whatever GetValueOrEmpty produces for true.
                result.Parameters.Add(
                    new ProcessMessageParameter { Name =
                                                      "IDS2", Value =
                                                                  GetValueOrEmpty(
                                                                      report
                                                                          .IDS2) });
                // Appended after any messages already in the shared list, with no duplicate check,
                // so a repeated call on the same report adds a second copy.
                response.Add(result);
            }
        }
    }
}
