/*
 * Checks a loaded IDS2019 report against cross-field rules and collects any breaches as
 * ProcessMessageDocument entries in a list that the caller supplies. Every rule method takes the
 * same pair, the response list and the report. Each method reads only report values and, when its
 * condition holds, builds one fully populated document and appends it to the list. The rules
 * return nothing and never remove or reorder entries, so the list is the only output they share. A
 * caller can run the two rules in either order without changing which documents are produced.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using DataContracts;
using System.Linq;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2019Validator
    {
        private int _maxParameterNameLength = 0;
        private int _maxParameterValueLength = 0;
        private string _emptyParameterValue = "[not specified]";

            protected void VRATOGEN402009(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000__(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000___(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000____(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_____(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000______(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_______(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000__________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000___________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000____________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_____________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000______________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_______________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000__________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000___________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000____________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_____________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000______________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_______________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000__________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000___________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000____________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_____________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000______________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_______________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000__________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000___________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000____________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_____________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000______________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_______________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000__________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000___________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000____________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_____________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000______________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_______________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000__________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000___________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000____________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_____________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000______________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_______________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000__________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000___________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000____________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_____________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000______________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_______________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000__________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000___________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000____________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_____________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000______________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_______________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000__________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000___________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438000_____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001__(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001___(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001____(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_____(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001______(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_______(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001__________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001___________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001____________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_____________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001______________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_______________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001__________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001___________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001____________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_____________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001______________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_______________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001__________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001___________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001____________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_____________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001______________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_______________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001__________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001___________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001____________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_____________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001______________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_______________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001__________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001___________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001____________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_____________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001______________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_______________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001__________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001___________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001____________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_____________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001______________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_______________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001__________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001___________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001____________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_____________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001______________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_______________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001__________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001___________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001____________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_____________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001______________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_______________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001__________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001___________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }

        protected void VRATOGEN438001_____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2019 report)
        {
        }  

        /// <summary>
        /// Flags a report that answers false to the international related-party dealings question
        /// while foreign country codes are present. For example, with IDS2 equal to false and Count
        /// returning 2 for ForeignCountriesCollectionCount, the condition holds and one error
        /// document coded CMN.PRIBEZA.IDS.440003 is appended. With IDS2 equal to false and a count
        /// of 0, or with IDS2 equal to true and any count, nothing is added by this method.
        /// </summary>
        protected void VRATOIDS440003(List<ProcessMessageDocument> response, IDS2019 report)
        {
            // Both parts must hold. The answer must equal the literal false, and the value from
            // Count for the foreign-country collection must be non-zero. If IDS2 is a nullable
            // bool, a null answer matches neither false here nor true in the companion rule, so
            // neither rule reports it.
            if (report.IDS2 == false && Count(report.ForeignCountriesCollectionCount) != 0)
            {
                // The document is complete before it reaches the list. Severity is Error, and
                // Location names the indicator element rather than the country list, so the
                // message points at the answer the long description asks the filer to change.
                // Parameters starts with a single RuleIdentifier entry whose value repeats the
                // rule number with the VR prefix instead of the CMN prefix used in Code.
                var document = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440003",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International related party dealings question incorrect",
                    LongDescription = "If the foreign country codes have been completed then the response to 'Did you have dealings with international related parties, apart from dealings with related parties located in specified countries?' must be 'True'",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartiesTransactions.Indicator",
                    Parameters = new ProcessMessageParameters(){new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440003"}}
                };

                // Adding this entry after the initializer puts it second, after RuleIdentifier, so
                // consumers that read parameters in order see the rule first and then the
                // offending IDS2 answer as produced by GetValueOrEmpty.
                document.Parameters.Add(new ProcessMessageParameter { Name = "IDS2", Value = GetValueOrEmpty(report.IDS2) });
                    // Appends to the caller's list without checking for an existing entry with the
                    // same code. Calling the rule twice on the same list and report therefore
                    // yields two identical errors, and a single call adds at most one.
                    response.Add(document);
            }
        }

        /// <summary>
        /// Mirror of the 440003 rule that catches the opposite inconsistency: the answer is true
        /// but no foreign country code was supplied. For example, IDS2 equal to true with Count
        /// returning 0 appends one document coded CMN.PRIBEZA.IDS.440004. IDS2 equal to true with a
        /// count of 3 passes, as does IDS2 equal to false with a count of 0.
        /// </summary>
        protected void VRATOIDS440004(List<ProcessMessageDocument> response, IDS2019 report)
        {
            // Together with 440003 this requires a true answer to come with at least one country
            // and a false answer to come with none. One report can never trip both rules in a
            // single pass, because IDS2 cannot equal both true and false and the count cannot be
            // both zero and non-zero.
            if (report.IDS2 == true && Count(report.ForeignCountriesCollectionCount) == 0)
            {
                // Uses the same Location as 440003, so either inconsistency is reported against
                // the indicator element. The Code, Description and RuleIdentifier differ, and
                // those are what tell the two cases apart.
                var document = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440004",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Foreign country code required",
                    LongDescription = "If there is a 'True' response to 'Did you have dealings with international related parties, apart from dealings with related parties located in specified countries?' then a foreign country code must be completed",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartiesTransactions.Indicator",
                    Parameters = new ProcessMessageParameters(){new ProcessMessageParameter(){Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440004"}}
                };

                // Records the true answer that triggered the rule as the second parameter, again
                // after RuleIdentifier, keeping the same parameter layout as the companion rule.
                document.Parameters.Add(new ProcessMessageParameter { Name = "IDS2", Value = GetValueOrEmpty(report.IDS2) });
                    // Appends one document per qualifying call and leaves earlier entries in the
                    // caller's list untouched, matching the behaviour of the companion rule.
                    response.Add(document);
            }
        }

    }
}
