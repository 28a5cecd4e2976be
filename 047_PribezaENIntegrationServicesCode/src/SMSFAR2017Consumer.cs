/*
 * Helpers for a partial consumer class that turns an SBR document into an SMSFAR2017 object.
 * Static methods parse loosely formatted booleans and dates, render nullable values as text, test
 * nullable fields against regular expressions, and build XPath-style locations of SBR elements by
 * walking up their tuple parents. A one-argument Consume overload forwards to a three-argument
 * overload, and a virtual hook lets subclasses add validation errors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR;
using DataContracts;
using EN = Pribeza.EN.IntegrationServices;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2017Consumer
    {
        /// <summary>
        /// Trims the input, then maps "0" and "1" to false and true; other text goes through
        /// Boolean.TryParse, which accepts "true" or "false" in any case. Anything else, including
        /// null, returns null; for example " 1 " gives true and "yes" gives null.
        /// </summary>
        private static Boolean? ToBoolean(string str){
          string s = str == null ? "" : str.Trim();
          if(s=="0" || s=="1"){
            return Convert.ToBoolean(Convert.ToInt32(s));
          }
          else{
            bool ret;
            if(Boolean.TryParse(s, out ret)){
              return ret;
            }
          }
          return null;
        }
        
        private static string GetValueOrEmpty(bool? val)
        {
          if(val == null){
            return string.Empty;
          }
          // Nullable bool formats as "True" or "False".
          return val.ToString();
        }
        
        private static string GetValueOrEmpty(DateTime? val)
        {
          if(val == null){
            return string.Empty;
          }
          // Formatting follows the current culture's date and time pattern.
          return val.ToString();
        }
        
        /// <summary>
        /// Recursive: each enclosing tuple prefixes its own path, always with an occurrence index.
        /// Example: element p:x, inside tuple p:t with OccurrenceIndex 0 and no parent tuple, gives
        /// "/xbrli:xbrl/p:t[1]/p:x". A null element gives just the root.
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            if (sbrElement == null)
            {
                return "/xbrli:xbrl";
            }
                        
            // Adding one turns OccurrenceIndex 0 into the predicate [1].
            int occurenceNumber = sbrElement.OccurrenceIndex + 1;
            
            string path = null;
            
            if(addOccurrenceIndex){
                path = string.Concat(new object[] { "/", sbrElement.NamespacePrefix, ":", sbrElement.Name, "[", occurenceNumber, "]" });
            }else{
                path = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
            }       
                
            if (sbrElement.IsInTuple)
            {
               path = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + path;
            }
            else
            {
               path = "/xbrli:xbrl" + path;
            }
            
            return path;
        }
        
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
            {
                return false;
            }
            // The number is converted to text before matching; the pattern is not anchored, so a
            // match anywhere in the text counts.
            return Regex.IsMatch(Convert.ToString(field), expression, options);
        }
        
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
            {
                return false;
            }
            return Regex.IsMatch(field, expression, options);
        }
        
        public DateTime AsDate(string dateAsString)
        {
            DateTime date = DateTime.MinValue;
            DateTime parsedDate;
            // Null or unparseable text returns DateTime.MinValue, and parsing follows the current
            // culture.
            if (DateTime.TryParse(dateAsString, out parsedDate))
            {
                date = parsedDate;
            }
            return date;
        }
        
        // Invokes Consume, throwing away error and warning messages
         public SMSFAR2017 Consume(SBRDocument sbrDocument)
        {
            List<DataContracts.ProcessMessageDocument> ignoredWarnings;
            return Consume(sbrDocument, false, out ignoredWarnings);
        }
              
        // Extension point to allow subclasses to conclude validation of un-supported rules.
        // Sub-classes can add (and should call base method) to add their own validation.
        protected virtual void ValidateUnsupportedRules(
            SBRDocument sbrDocument,
            IDictionary<string, SBRElement> populatedReportElementsMap,
            SBRContext[] contextArray,
            List<ProcessMessageDocument> errors)
        {
        }       
    }
}
