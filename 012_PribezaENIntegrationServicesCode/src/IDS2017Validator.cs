/*
 * Part of a validator that checks an IDS2017 report and reports each rule breach as a
 * ProcessMessageDocument added to a list the caller supplies. Each rule method takes that shared
 * response list and the report, reads only the report, and appends at most one error per call
 * without clearing, sorting or returning anything. The two working rules compare the nullable flag
 * report.IDS2 with two context collections, whose items carry the nullable values IDS5/IDS6 and
 * IDS7/IDS8. One rule fires only when the flag is not true and the other only when it is true, so
 * a single report can trigger at most one of the two. The rules do not depend on each other, so
 * the order in which they are called does not change the result.
 */
using System.Collections.Generic;
using DataContracts;
using DocumentInterfaces;
using System.Linq;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2017Validator
    {      
        private int _maxParameterNameLength;
        private int _maxParameterValueLength;
        private string _emptyParameterValue;

        #region Vr Validation Logic

        protected void VRATOGEN402009(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000__(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000___(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000____(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_____(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000______(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_______(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000__________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000___________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000____________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_____________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000______________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_______________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000__________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000___________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000____________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_____________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000______________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_______________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000__________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000___________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000____________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_____________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000______________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_______________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000__________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000___________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000____________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_____________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000______________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_______________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000__________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000___________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000____________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_____________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000______________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_______________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000__________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000___________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000____________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_____________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000______________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_______________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000__________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000___________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000____________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_____________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000______________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_______________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000__________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000___________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000____________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_____________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000______________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_______________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000__________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000___________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000______________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        protected void VRATOGEN438000_______________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }


        protected void VRATOGEN438001(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001__(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001___(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001____(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_____(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001______(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_______(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001__________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001___________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001____________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_____________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001______________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_______________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001__________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001___________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001____________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_____________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001______________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_______________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001__________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001___________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001____________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001______________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001______________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001______________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001______________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001______________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001______________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001__________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001___________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001______________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }
        
        protected void VRATOGEN438001_______________________________________________________________________________(List<ProcessMessageDocument> response, IDS2017 report)
        {
        }

        /// <summary>
        /// Reports error 440003 when the flag is not true but some foreign-country data is filled
        /// in. It leaves the list unchanged in every other case, including when both collections
        /// are null or empty. For example, with IDS2 = null and an activity-code collection holding
        /// one item where IDS5 = 3 and IDS6 = null, the Any test finds a filled item and one error
        /// is appended. With IDS2 = true nothing is added, whatever the collections hold.
        /// </summary>
        protected void VRATOIDS440003(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // The flag counts as not answered yes when it is null or false. The data side is an OR
            // over both collections. A collection counts only when it is non-null and at least one
            // item has either of its two values set, so a null or empty collection adds nothing.
            // Any stops at the first matching item. A null item inside a non-null collection would
            // be dereferenced by the lambda and throw rather than be skipped.
            if ((report.IDS2 == null || report.IDS2 != true) &&
                ((report.RPForeignCountryActivityCodeContextCollection != null && report.RPForeignCountryActivityCodeContextCollection.Any(i => i.IDS5.HasValue || i.IDS6.HasValue)) ||
                (report.RPForeignCountryContextCollection != null && report.RPForeignCountryContextCollection.Any(i => i.IDS7.HasValue || i.IDS8.HasValue))))
            {
                // The message has Error severity. Its Location points at the related-parties
                // indicator element rather than the country codes, because the rule treats the
                // indicator answer as the value in conflict. Code uses the CMN prefix, while the
                // RuleIdentifier parameter carries the same number with the VR prefix, so a reader
                // can match the message back to this method.
                var problem = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440003",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "International related party dealings question incorrect",
                    LongDescription = "If the foreign country codes have been completed then the response to 'Did you have dealings with international related parties, apart from dealings with related parties located in specified countries?' must be 'True'",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartiesTransactions.Indicator",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440003" } }
                };

                // The error is appended to the shared list that every rule writes into. Nothing
                // checks for an existing entry, so calling this method twice on the same report
                // and list adds two identical 440003 messages.
                response.Add(problem);
            }
        }

        /// <summary>
        /// Reports error 440004 when the flag is true but a present collection has no filled-in
        /// values. It is the counterpart of 440003 and can only fire when 440003 cannot, because it
        /// requires IDS2 to equal true. For example, with IDS2 = true, an activity-code collection
        /// holding one item where IDS5 and IDS6 are both null, and a null country collection, the
        /// first branch is true and one error is appended. With IDS2 = true and both collections
        /// null, no error is added.
        /// </summary>
        protected void VRATOIDS440004(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // Each branch needs its collection to be non-null, and then the negated Any must be
            // true. So a null collection never triggers the error, but a non-null empty collection
            // does, since Any over no items is false and its negation is true. The branches are
            // joined by OR. A blank activity-code collection therefore raises the error even when
            // the country collection has filled values, and the reverse holds too.
            if (report.IDS2 != null && report.IDS2 == true &&
                ((report.RPForeignCountryActivityCodeContextCollection != null && !report.RPForeignCountryActivityCodeContextCollection.Any(i => i.IDS5.HasValue || i.IDS6.HasValue)) ||
                (report.RPForeignCountryContextCollection != null && !report.RPForeignCountryContextCollection.Any(i => i.IDS7.HasValue || i.IDS8.HasValue))))
            {
                // This message is built the same way as the 440003 one and uses the same indicator
                // Location. Only the code, the texts and the RuleIdentifier value differ, so
                // callers can tell the two rules apart by Code or by the parameter.
                var problem = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440004",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Foreign country code required",
                    LongDescription = "If there is a 'True' response to 'Did you have dealings with international related parties, apart from dealings with related parties located in specified countries?' then a foreign country code must be completed",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartiesTransactions.Indicator",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440004" } }
                };

                // The error is appended without any check for duplicates, in the same way as in
                // the 440003 rule. The method has no return value, so the caller learns whether
                // the rule fired only by looking at the shared response list.
                response.Add(problem);
            }
        }
        #endregion
        #region Business Identifier Contexts
        #endregion
    }
}
