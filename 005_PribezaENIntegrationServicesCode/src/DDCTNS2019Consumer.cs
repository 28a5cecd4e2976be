/*
 * Converts a parsed XBRL instance into a populated DDCTNS2019 result object. Consume runs the
 * optional ValidateUnsupportedRules hook first, then makes one pass per context kind over the
 * document's contexts. Each pass picks the duration contexts tagged with the ReportingParty member
 * of ReportPartyTypeDimension, plus exactly one typed sequence dimension for the repeating kinds,
 * and indexes each chosen context's facts by "{namespace}name". It then copies the first non-nil
 * fact for each known concept into a DDCTNS field, parsing amounts as decimal, one indicator as a
 * nullable bool and one date as DateTime. The single RP context fills scalar fields on the result,
 * and each sequence context adds one item to its own collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using Au.Gov.Sbr.Xbrl.Util;

namespace Pribeza.EN.IntegrationServices.CodeGenerationDDCTNS
{
   /// <summary>
   /// Holds no instance fields, and Consume builds a new result and a new error list on every call,
   /// so one consumer instance can be used for many documents. The only shared member is the static
   /// StripWhitespace regex, which is never modified after type initialisation.
   /// </summary>
   public class DDCTNS2019Consumer
   {
      #region Helper Methods
      /// <summary>
      /// Accepts both the XML Schema lexical forms of a boolean, "0"/"1" and "true"/"false", and
      /// returns null for anything else instead of throwing. Worked cases: " 1 " gives true,
      /// "False" gives false, "yes" gives null, and null gives null because it is first turned into
      /// an empty string.
      /// </summary>
      private static bool? ToBoolean(string str)
      {
         // Coalescing to "" before Trim means a null argument falls through both branches and
         // reaches the final return null, with no NullReferenceException.
         string boolStr = (str ?? "").Trim();
         // The digit forms are handled separately because bool.TryParse only accepts the words
         // true and false and would reject "0" and "1".
         if (boolStr == "0" || boolStr == "1")
         {
            // Convert.ToInt32 turns "1" into 1, and Convert.ToBoolean maps any non-zero int to
            // true and 0 to false. Only "0" and "1" reach this line, so the result is exactly
            // false or true.
            return Convert.ToBoolean(Convert.ToInt32(boolStr));
         }
         else
         {
            bool resultVal;
            // bool.TryParse ignores case and surrounding whitespace, so "TRUE" and "true" both
            // succeed. On failure it leaves resultVal false, but that value is discarded and the
            // method returns null instead.
            if (bool.TryParse(boolStr, out resultVal))
            {
               return resultVal;
            }
         }
         // Reached for every unrecognised input, including an empty or whitespace-only string, so
         // a caller can tell "absent or invalid" apart from an explicit false.
         return null;
      }
      /// <summary>
      /// Formats a nullable bool for text output. bool.ToString yields "True"/"False", and ToLower
      /// turns this into the lowercase "true"/"false" forms that ToBoolean accepts back. Null
      /// becomes an empty string, not the text "null".
      /// </summary>
      private static string GetValueOrEmpty(bool? val)
      {
            if (val == null)
            {
               return string.Empty;
            }
            return val.ToString().ToLower();
      }
      /// <summary>
      /// Null gives an empty string. Otherwise the value is formatted with DateTime.ToString(),
      /// whose pattern depends on the current thread culture, so the same date can produce
      /// different text on differently configured machines.
      /// </summary>
      private static string GetValueOrEmpty(DateTime? val)
      {
            if (val == null)
            {
               return string.Empty;
            }
            return val.ToString();
      }
      /// <summary>
      /// Whitespace-only input such as "   " is folded to string.Empty along with null and "". Any
      /// other string is returned exactly as given, without trimming, so " abc " stays " abc ".
      /// </summary>
      private static string GetValueOrEmpty(string val)
      {
         if (string.IsNullOrWhiteSpace(val))
         {
            return string.Empty;
         }
         return val;
      }
      /// <summary>
      /// Null gives an empty string. Otherwise decimal.ToString() is used, which follows the
      /// current culture's decimal separator and keeps trailing zeros, so 12.50m becomes "12.50"
      /// under a culture that uses a dot.
      /// </summary>
      private static string GetValueOrEmpty(decimal? val)
      {
         if (val == null)
         {
            return string.Empty;
         }
         return val.ToString();
      }
      /// <summary>
      /// Null gives an empty string. Otherwise the int is formatted with the current culture, for
      /// example 42 becomes "42".
      /// </summary>
      private static string GetValueOrEmpty(int? val)
      {
         if (val == null)
         {
            return string.Empty;
         }
         return val.ToString();
      }
      /// <summary>
      /// Builds an XPath-like location string for an element by walking up its chain of parent
      /// tuples and prefixing each level, with the instance root "/xbrli:xbrl" at the start. Only
      /// tuple ancestors carry a 1-based position predicate, because the recursive call always
      /// passes addOccurrenceIndex true. For example, element ns:Amount inside tuple ns:Group whose
      /// OccurrenceIndex is 0 gives "/xbrli:xbrl/ns:Group[1]/ns:Amount".
      /// </summary>
      private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
      {
         // A null element stands for the document root, so the bare root path is returned. This
         // also ends the recursion if a tuple chain yields a null parent.
         if (sbrElement == null)
         {
            return "/xbrli:xbrl";
         }
         // OccurrenceIndex is zero-based, while XPath positions start at 1, so 0 becomes [1] and 2
         // becomes [3].
         var index = sbrElement.OccurrenceIndex + 1;
         string location;
         // The caller decides whether the leaf carries a position. Ancestors always do, because
         // the same element name can repeat under one parent, and a path to a tuple without an
         // index would be ambiguous.
         if (addOccurrenceIndex)
         {
            location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + index + "]";
         }
         else
         {
            location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
         }
         // Elements inside a tuple get their parent's full path placed before their own step.
         // Top-level elements are attached straight under the root instead.
         if (sbrElement.IsInTuple)
         {
            // Each recursion level adds one "/prefix:name[n]" step in front, so the nesting depth
            // of tuples decides how many steps the final path has.
            location = DeriveSbrElementLocation(sbrElement.ParentTuple, addOccurrenceIndex: true) + location;
         }
         else
         {
            location = "/xbrli:xbrl" + location;
         }
         return location;
      }
      /// <summary>
      /// The pattern \s* matches zero or more whitespace characters, including a zero-length match
      /// at every position. Used with Regex.Replace and an empty replacement, it removes all
      /// whitespace, so "a b\tc" becomes "abc". Being static, it is built once and shared by all
      /// instances.
      /// </summary>
      private static Regex StripWhitespace = new Regex(@"\s*");
      /// <summary>
      /// Returns false for a missing value instead of testing a pattern against it. A present int
      /// is formatted as text and then tested, so with an unanchored pattern "2" matches 42.
      /// Patterns must use ^ and $ to require a whole-value match.
      /// </summary>
      private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
      {
         if (field == null)
         {
            return false;
         }
         return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
      }
      /// <summary>
      /// Null gives false, and an empty string is still passed to the regex, so a pattern such as
      /// ^$ or .* matches "". The options argument defaults to RegexOptions.None, which means a
      /// case-sensitive match unless the caller passes IgnoreCase.
      /// </summary>
      private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
      {
         if (field == null)
         {
            return false;
         }
         return Regex.IsMatch(field, expression, options);
      }
      #endregion Helper Methods
      /// <summary>
      /// Parses with DateTime.TryParse and the current culture, and never throws. Unparseable or
      /// null input yields DateTime.MinValue, so a caller that needs to detect failure must compare
      /// against MinValue. For example, "not a date" returns 0001-01-01.
      /// </summary>
      public DateTime AsDate(string dateAsString)
      {
         var resultVal = DateTime.MinValue;
         DateTime parsedDate;
         if (DateTime.TryParse(dateAsString, out parsedDate))
         {
            resultVal = parsedDate;
         }
         return resultVal;
      }
      /// <summary>
      /// Convenience overload that runs extraction without validation. validationMode false means
      /// ValidateUnsupportedRules is skipped, and the out error list it receives is discarded, so
      /// any errors are invisible to this caller.
      /// </summary>
      public DDCTNS2019 Consume(Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument)
      {
         List<ProcessMessageDocument> errors;
         return Consume(sbrDocument, false, out errors);
      }
      /// <summary>
      /// Extension point that derived consumers override to add rule checks not covered by the
      /// extraction below. It receives the same context array and populated-element map that
      /// Consume builds, and appends findings to the shared errors list. The base implementation
      /// adds nothing.
      /// </summary>
      protected virtual void ValidateUnsupportedRules(Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
      {
      }
      /// <summary>
      /// Walks the document one context kind at a time, in a fixed order: RP first, then car,
      /// education, managing tax affairs, superannuation contribution, travel, project pool,
      /// forestry investment, gift/donation, interest, dividend, other work-related, clothing and
      /// other-deductions sequences. Kinds are independent, so their order only affects when a
      /// parse exception would be raised. A malformed amount or date makes decimal.Parse or
      /// DateTime.Parse throw, and the exception leaves this method without returning a partial
      /// result.
      /// </summary>
      public DDCTNS2019 Consume(Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
      {
         // The result starts empty. Any context kind with no matching contexts leaves its fields
         // and collection unassigned here, so callers must expect missing sections.
         var resultVal = new DDCTNS2019();
         // Created before anything else so the out parameter is always assigned, even if a later
         // step throws. Only ValidateUnsupportedRules writes to it in this method.
         errors = new List<ProcessMessageDocument>();

         // A snapshot array of all contexts is taken once. Every filter below scans it, and
         // Array.IndexOf on it gives the 1-based OccurrenceIndex values, so its order, which is
         // the enumeration order of ContextsMap.Values, decides those positions.
         var contextArray = sbrDocument.ContextsMap.Values.ToArray();

         // Falls back to an empty dictionary so the validation hook never receives null when the
         // document has no populated child elements.
         IDictionary<string, SBRElement> populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
         // Validation runs before any field is extracted, so overrides see only the raw document,
         // contexts and element map, and not the partly built result.
         if (validationMode)
         {
            ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
         }
         // Shared scratch variables reused by every section. tempElementList is the out target of
         // every TryGetValue, and the namespace manager and XML node are replaced for each
         // sequence context, so nothing in them carries over between iterations.
         IList<SBRElement> tempElementList = null;
         System.Xml.XmlNamespaceManager xmlNamespaceManager;
         System.Xml.XmlNode xmlNode;

         #region RPContext Context

         // Selects the plain reporting-party contexts: duration periods whose segment has exactly
         // one dimension, and that dimension is the explicit ReportPartyTypeDimension set to
         // ReportingParty. Contexts with any extra dimension, such as the sequence contexts below,
         // fail the Count == 1 test and are not picked up here.
         IEnumerable<SBRContext> rPContextSet = null;
         SBRContext rPContext = null;
         // Where is deferred, so each later Count(), First(), ElementAt() and Last() call re-runs
         // this predicate over contextArray. The results stay the same across calls because
         // contextArray is never changed.
         rPContextSet = contextArray.Where(c =>
            {
               // The checks run left to right with short-circuit &&, so Period and Segment are
               // known to be non-null before their members are read, and contexts without a
               // segment are skipped without an exception.
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  // Dimension names are compared by suffix, "}ReportPartyTypeDimension", which
                  // matches the "{namespace}localName" form whatever the namespace. The cast to
                  // SBRExplicitDimensionDomain is reached only after DimensionType has been
                  // confirmed Explicit.
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               });
            });

         // Initialised here so the variable exists even when no RP context matches. In that case
         // the block below is skipped and the dictionary stays empty.
         var tempRPDictionary = new Dictionary<string, IList<SBRElement>>();
         // The null test never fails because Where always returns an enumerable. Count() > 0 is
         // what actually decides whether the RP section is filled.
         if (rPContextSet != null && rPContextSet.Count() > 0)
         {
            // The first matching context supplies the identifier, scheme and period for the whole
            // RP section. Later RP contexts contribute only facts, not these values.
            rPContext = rPContextSet.First();

            resultVal.RPId = rPContext.Id;
            resultVal.RPIdentifier = rPContext.EntityIdentifier;
            resultVal.RPIdentifierScheme = rPContext.EntityScheme;
            // RPCount records how many contexts matched, so a document with more than one plain RP
            // context can be detected downstream even though only the first one's metadata is
            // kept.
            resultVal.RPCount = rPContextSet.Count();
            resultVal.RPExists = true;
            // Positions are 1-based within contextArray. For contexts [A, RP1, B, RP2],
            // RPOccurrenceIndex is 2 (RP1), RPLastOccurrenceIndex is 4 (RP2) and RPCount is 2.
            resultVal.RPOccurrenceIndex = Array.IndexOf(contextArray, rPContext) + 1;
            resultVal.RPLastOccurrenceIndex = Array.IndexOf(contextArray, rPContextSet.Last()) + 1;

            // RPIdentifierTFN is copied only when the scheme equals this exact string, with a
            // case-sensitive ordinal comparison. Any other scheme leaves it unassigned while
            // RPIdentifier still holds the value.
            if (resultVal.RPIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
            {
               resultVal.RPIdentifierTFN = resultVal.RPIdentifier;
            }

            // The cast to SBRDurationPeriod holds because the filter only admitted contexts whose
            // PeriodType is Duration.
            resultVal.RPStartDate = ((SBRDurationPeriod)rPContext.Period).DurationStartAsDateObject;
            resultVal.RPEndDate = ((SBRDurationPeriod)rPContext.Period).DurationEndAsDateObject;

            // This dictionary is created once, before the loop over RP contexts, so facts from
            // every matching RP context pile up in it. Index [0] of each list is therefore the
            // first such fact in context order, and a fact in a later RP context cannot replace
            // one found earlier.
            tempRPDictionary = new Dictionary<string, IList<SBRElement>>();
            // Iterates over every matching RP context so that a fact reported only in the second
            // or a later RP context is still found.
            for (int rPContextOccurrenceIndex = 0; rPContextOccurrenceIndex < rPContextSet.Count(); rPContextOccurrenceIndex++)
            {
               // ElementAt on the deferred query restarts the filter each time, so this loop is
               // quadratic in the number of contexts. It still visits the matches in contextArray
               // order.
               rPContext = rPContextSet.ElementAt(rPContextOccurrenceIndex);


               #region RP Element Iteration

               // Facts are looked up by context id through the document's own index, not by
               // scanning all elements.
               var elementList = sbrDocument.ElementsByContextId[rPContext.Id];
               // A null list means the context has no facts, and then only the period and
               // identifier fields below are set.
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPContext*/
                  {
                     // Tuple members are skipped because this code reads only top-level facts.
                     // Null entries are skipped as well, so a sparse list does not throw.
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        // The key is "{namespace}name", the same form as the string literals in
                        // the TryGetValue calls below. Any mismatch in namespace or name means the
                        // concept is never found.
                        if (tempRPDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RP Element Iteration

               // DDCTNS300 through 302 are re-assigned on every pass with values taken from the
               // first RP context, so the result is the same whether there is one RP context or
               // several.
               resultVal.DDCTNS300 = resultVal.RPStartDate;

               resultVal.DDCTNS301 = resultVal.RPEndDate;

               resultVal.DDCTNS302 = resultVal.RPIdentifier;

               // Only the first fact for each concept is used. Duplicates are kept in the list but
               // ignored, and if that first fact is nil the field stays unassigned even when a
               // later duplicate has a value.
               if (tempRPDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.EducationCircumstances.Code", out tempElementList) && !tempElementList[0].IsNil)
               {
                  resultVal.DDCTNS200 = tempElementList[0].Value;
               }

               // decimal.Parse uses the current culture and throws FormatException on text such as
               // "12,5x" or an empty value, and that aborts the whole Consume call. A value such
               // as "1500.00" becomes 1500.00m.
               if (tempRPDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Election.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  resultVal.DDCTNS417 = decimal.Parse(tempElementList[0].Value);
               }

               // The three low-value-pool amounts follow the same rule: the first non-nil fact is
               // parsed as a decimal, and an absent concept leaves the field unassigned.
               if (tempRPDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.LowValuePoolFinancialInvestments.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  resultVal.DDCTNS310 = decimal.Parse(tempElementList[0].Value);
               }

               if (tempRPDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.LowValuePoolRentalProperties.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  resultVal.DDCTNS311 = decimal.Parse(tempElementList[0].Value);
               }

               if (tempRPDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.LowValuePoolOther.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  resultVal.DDCTNS312 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPContextOccurrenceIndex loop
         }

         #endregion RPContext Context

         #region RPCarSeqNumContext Context

         // Car contexts need exactly two dimensions: the explicit ReportingParty member, and a
         // typed CarSequenceDimension whose content tells the cars apart. A context with a third
         // dimension, or with the typed dimension but no reporting-party member, is not matched.
         IEnumerable<SBRContext> rPCarSeqNumContextSet = null;
         SBRContext rPCarSeqNumContext = null;
         rPCarSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  // Typed dimensions are matched only by name suffix. Their value is not in the
                  // dimension object and is read later from the segment XML.
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}CarSequenceDimension");
               }));
            });

         // Unlike the RP dictionary, this one is replaced by a fresh instance for each car context
         // below, so facts from different cars never mix.
         var tempRPCarSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         if (rPCarSeqNumContextSet != null && rPCarSeqNumContextSet.Count() > 0)
         {
            // The collection is created only when at least one car context exists. With none,
            // RPCarSeqNumContextCollection is left unassigned instead of set to an empty list.
            resultVal.RPCarSeqNumContextCollection = new List<DDCTNS2019.RPCarSeqNumContext>();
            for (int rPCarSeqNumContextOccurrenceIndex = 0; rPCarSeqNumContextOccurrenceIndex < rPCarSeqNumContextSet.Count(); rPCarSeqNumContextOccurrenceIndex++)
            {
               rPCarSeqNumContext = rPCarSeqNumContextSet.ElementAt(rPCarSeqNumContextOccurrenceIndex);

               // The item is added to the collection before its fields are filled. This works
               // because the list holds a reference, so later assignments show through.
               DDCTNS2019.RPCarSeqNumContext rPCarSeqNumContextCollectionItem = new DDCTNS2019.RPCarSeqNumContext();
               resultVal.RPCarSeqNumContextCollection.Add(rPCarSeqNumContextCollectionItem);
               rPCarSeqNumContextCollectionItem.Id = rPCarSeqNumContext.Id;
               rPCarSeqNumContextCollectionItem.Identifier = rPCarSeqNumContext.EntityIdentifier;
               rPCarSeqNumContextCollectionItem.IdentifierScheme = rPCarSeqNumContext.EntityScheme;
               // Count and LastOccurrenceIndex describe the whole set, so every car item carries
               // the same values. OccurrenceIndex differs per item and gives that context's own
               // 1-based position in contextArray.
               rPCarSeqNumContextCollectionItem.Count = rPCarSeqNumContextSet.Count();
               rPCarSeqNumContextCollectionItem.Exists = true;
               rPCarSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPCarSeqNumContext) + 1;
               rPCarSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPCarSeqNumContextSet.Last()) + 1;

               // The same exact, case-sensitive scheme comparison as in the RP section. Here it
               // fills IdentifierTFN on the car item.
               if (rPCarSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPCarSeqNumContextCollectionItem.IdentifierTFN = rPCarSeqNumContextCollectionItem.Identifier;
               }

               // The cast holds because the car filter also requires a Duration period.
               rPCarSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPCarSeqNumContext.Period).DurationStartAsDateObject;
               rPCarSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPCarSeqNumContext.Period).DurationEndAsDateObject;

               // The raw XML segment node is used because the typed dimension's content, the
               // sequence value, is element text and is not exposed by the dimension object.
               var rPCarSeqNumContextSegment = rPCarSeqNumContext.Segment.Segment;
               // The namespace manager is bound to the segment's own document NameTable and maps
               // the prefix "xbrldi", which the XPath below needs. Without this mapping
               // SelectSingleNode would throw on an undeclared prefix.
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPCarSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // contains() matches the text anywhere inside the dimension attribute value, so
               // "ns:CarSequenceDimension" matches whatever prefix it uses. Only the first such
               // typedMember is returned.
               xmlNode = rPCarSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'CarSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  // Whitespace around the typed value is trimmed, so a member written on its own
                  // indented line still yields a value such as "1".
                  rPCarSeqNumContextCollectionItem.CarSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // A fresh dictionary for each car context means a car with no make/model fact has
               // that field left unassigned, and does not inherit the previous car's value.
               tempRPCarSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPCarSeqNum Element Iteration

               // Facts are found through the same context-id index as in the RP section, so only
               // facts that point to this car context are read.
               var elementList = sbrDocument.ElementsByContextId[rPCarSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPCarSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPCarSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPCarSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPCarSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPCarSeqNum Element Iteration


               // DDCTNS100 copies the typed sequence value. If no typedMember was found in the
               // segment, the value is not set, and DDCTNS100 receives whatever default that
               // property holds.
               rPCarSeqNumContextCollectionItem.DDCTNS100 = rPCarSeqNumContextCollectionItem.CarSequenceDimensionValue;

               // Text concepts are copied as given, with no trimming. Nil facts are skipped, so a
               // nil make/model leaves DDCTNS101 unassigned.
               if (tempRPCarSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Assets.CarMakeModel.Description", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPCarSeqNumContextCollectionItem.DDCTNS101 = tempElementList[0].Value;
               }

               if (tempRPCarSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarCalculationMethod.Code", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPCarSeqNumContextCollectionItem.DDCTNS102 = tempElementList[0].Value;
               }

               // Kilometres are parsed as decimal, not int, so a value such as "1234.5" is
               // accepted. Non-numeric text throws and stops the whole consume.
               if (tempRPCarSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarBusinessKilometres.Number", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPCarSeqNumContextCollectionItem.DDCTNS103 = decimal.Parse(tempElementList[0].Value);
               }

               // The business-use percentage is stored as the number written, for example "75"
               // becomes 75m. No scaling to a fraction takes place here.
               if (tempRPCarSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethodBusinessUseRecorded.Percent", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPCarSeqNumContextCollectionItem.DDCTNS104 = decimal.Parse(tempElementList[0].Value);
               }

               // The log-book amount and depreciation are parsed the same way, each on its own, so
               // one can be present while the other is left unassigned.
               if (tempRPCarSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethod.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPCarSeqNumContextCollectionItem.DDCTNS105 = decimal.Parse(tempElementList[0].Value);
               }

               if (tempRPCarSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethodDepreciation.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPCarSeqNumContextCollectionItem.DDCTNS106 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPCarSeqNumContextOccurrenceIndex loop
         }

         #endregion RPCarSeqNumContext Context

         #region RPEduSeqNumContext Context

         // Education contexts use the same two-dimension rule as cars: the ReportingParty member
         // plus a typed EducationSequenceDimension. Each matching context becomes one
         // RPEduSeqNumContext item.
         IEnumerable<SBRContext> rPEduSeqNumContextSet = null;
         SBRContext rPEduSeqNumContext = null;
         rPEduSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}EducationSequenceDimension");
               }));
            });

         var tempRPEduSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // When no education context exists, RPEduSeqNumContextCollection is left unassigned and
         // the loop never runs.
         if (rPEduSeqNumContextSet != null && rPEduSeqNumContextSet.Count() > 0)
         {
            resultVal.RPEduSeqNumContextCollection = new List<DDCTNS2019.RPEduSeqNumContext>();
            for (int rPEduSeqNumContextOccurrenceIndex = 0; rPEduSeqNumContextOccurrenceIndex < rPEduSeqNumContextSet.Count(); rPEduSeqNumContextOccurrenceIndex++)
            {
               rPEduSeqNumContext = rPEduSeqNumContextSet.ElementAt(rPEduSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPEduSeqNumContext rPEduSeqNumContextCollectionItem = new DDCTNS2019.RPEduSeqNumContext();
               resultVal.RPEduSeqNumContextCollection.Add(rPEduSeqNumContextCollectionItem);
               rPEduSeqNumContextCollectionItem.Id = rPEduSeqNumContext.Id;
               rPEduSeqNumContextCollectionItem.Identifier = rPEduSeqNumContext.EntityIdentifier;
               rPEduSeqNumContextCollectionItem.IdentifierScheme = rPEduSeqNumContext.EntityScheme;
               // As with cars, Count and LastOccurrenceIndex are the same for every education
               // item, while OccurrenceIndex is each context's own 1-based position.
               rPEduSeqNumContextCollectionItem.Count = rPEduSeqNumContextSet.Count();
               rPEduSeqNumContextCollectionItem.Exists = true;
               rPEduSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPEduSeqNumContext) + 1;
               rPEduSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPEduSeqNumContextSet.Last()) + 1;

               if (rPEduSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPEduSeqNumContextCollectionItem.IdentifierTFN = rPEduSeqNumContextCollectionItem.Identifier;
               }

               // The casts hold because the education filter admitted only Duration periods.
               rPEduSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPEduSeqNumContext.Period).DurationStartAsDateObject;
               rPEduSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPEduSeqNumContext.Period).DurationEndAsDateObject;

               var rPEduSeqNumContextSegment = rPEduSeqNumContext.Segment.Segment;
               // A new namespace manager is built for each context because each segment node may
               // belong to its own owner document and NameTable.
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPEduSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // Reads the first typedMember whose dimension attribute contains
               // "EducationSequenceDimension". A missing node leaves
               // EducationSequenceDimensionValue unset.
               xmlNode = rPEduSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'EducationSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPEduSeqNumContextCollectionItem.EducationSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // Reset for each education context so facts are kept to the context they were
               // reported under.
               tempRPEduSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPEduSeqNum Element Iteration

               // Facts come from the context-id index, and null lists are skipped in the same way
               // as in the other sections.
               var elementList = sbrDocument.ElementsByContextId[rPEduSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPEduSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPEduSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPEduSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPEduSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPEduSeqNum Element Iteration


               // The sequence value is copied into DDCTNS201 even when it was not found, so
               // DDCTNS201 and EducationSequenceDimensionValue always agree.
               rPEduSeqNumContextCollectionItem.DDCTNS201 = rPEduSeqNumContextCollectionItem.EducationSequenceDimensionValue;

               // The self-education code and the other-category description are stored as raw
               // text, with no check against a code list.
               if (tempRPEduSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.SelfEducation.Code", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPEduSeqNumContextCollectionItem.DDCTNS202 = tempElementList[0].Value;
               }

               if (tempRPEduSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.EducationCategoryOther.Description", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPEduSeqNumContextCollectionItem.DDCTNS203 = tempElementList[0].Value;
               }

               // The education amount is parsed with decimal.Parse, and the current culture
               // decides which decimal separator is accepted.
               if (tempRPEduSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Education.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPEduSeqNumContextCollectionItem.DDCTNS204 = decimal.Parse(tempElementList[0].Value);
               }

               // The car concepts are also read within each education context and go to
               // DDCTNS120-125, separate from DDCTNS101-106 on the car items. A fact counts here
               // only if it is reported against this education context.
               if (tempRPEduSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Assets.CarMakeModel.Description", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPEduSeqNumContextCollectionItem.DDCTNS120 = tempElementList[0].Value;
               }

               if (tempRPEduSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarCalculationMethod.Code", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPEduSeqNumContextCollectionItem.DDCTNS121 = tempElementList[0].Value;
               }

               // Kilometres, percentage and the two amounts are parsed as decimals in the same way
               // as in the car section, and malformed text throws.
               if (tempRPEduSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarBusinessKilometres.Number", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPEduSeqNumContextCollectionItem.DDCTNS122 = decimal.Parse(tempElementList[0].Value);
               }

               if (tempRPEduSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethodBusinessUseRecorded.Percent", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPEduSeqNumContextCollectionItem.DDCTNS123 = decimal.Parse(tempElementList[0].Value);
               }

               if (tempRPEduSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethod.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPEduSeqNumContextCollectionItem.DDCTNS124 = decimal.Parse(tempElementList[0].Value);
               }

               if (tempRPEduSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.CarLogBookMethodDepreciation.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPEduSeqNumContextCollectionItem.DDCTNS125 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPEduSeqNumContextOccurrenceIndex loop
         }

         #endregion RPEduSeqNumContext Context

         #region RPMangTaxAffSeqNumContext Context

         // Managing-tax-affairs contexts require the ReportingParty member plus a typed
         // ManagingTaxAffairSequenceDimension, with exactly two dimensions in all.
         IEnumerable<SBRContext> rPMangTaxAffSeqNumContextSet = null;
         SBRContext rPMangTaxAffSeqNumContext = null;
         rPMangTaxAffSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}ManagingTaxAffairSequenceDimension");
               }));
            });

         var tempRPMangTaxAffSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // RPMangTaxAffSeqNumContextCollection is created only when at least one such context
         // exists, and gets one item per context in contextArray order.
         if (rPMangTaxAffSeqNumContextSet != null && rPMangTaxAffSeqNumContextSet.Count() > 0)
         {
            resultVal.RPMangTaxAffSeqNumContextCollection = new List<DDCTNS2019.RPMangTaxAffSeqNumContext>();
            for (int rPMangTaxAffSeqNumContextOccurrenceIndex = 0; rPMangTaxAffSeqNumContextOccurrenceIndex < rPMangTaxAffSeqNumContextSet.Count(); rPMangTaxAffSeqNumContextOccurrenceIndex++)
            {
               rPMangTaxAffSeqNumContext = rPMangTaxAffSeqNumContextSet.ElementAt(rPMangTaxAffSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPMangTaxAffSeqNumContext rPMangTaxAffSeqNumContextCollectionItem = new DDCTNS2019.RPMangTaxAffSeqNumContext();
               resultVal.RPMangTaxAffSeqNumContextCollection.Add(rPMangTaxAffSeqNumContextCollectionItem);
               rPMangTaxAffSeqNumContextCollectionItem.Id = rPMangTaxAffSeqNumContext.Id;
               rPMangTaxAffSeqNumContextCollectionItem.Identifier = rPMangTaxAffSeqNumContext.EntityIdentifier;
               rPMangTaxAffSeqNumContextCollectionItem.IdentifierScheme = rPMangTaxAffSeqNumContext.EntityScheme;
               // Each item's Count is the total number of managing-tax-affairs contexts, not its
               // own position in the set.
               rPMangTaxAffSeqNumContextCollectionItem.Count = rPMangTaxAffSeqNumContextSet.Count();
               rPMangTaxAffSeqNumContextCollectionItem.Exists = true;
               rPMangTaxAffSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPMangTaxAffSeqNumContext) + 1;
               rPMangTaxAffSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPMangTaxAffSeqNumContextSet.Last()) + 1;

               if (rPMangTaxAffSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPMangTaxAffSeqNumContextCollectionItem.IdentifierTFN = rPMangTaxAffSeqNumContextCollectionItem.Identifier;
               }

               // Start and end dates come from the context period and do not depend on any fact.
               rPMangTaxAffSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPMangTaxAffSeqNumContext.Period).DurationStartAsDateObject;
               rPMangTaxAffSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPMangTaxAffSeqNumContext.Period).DurationEndAsDateObject;

               var rPMangTaxAffSeqNumContextSegment = rPMangTaxAffSeqNumContext.Segment.Segment;
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPMangTaxAffSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // The typed-member XPath uses substring matching on the dimension attribute, so any
               // dimension whose qualified name contains "ManagingTaxAffairSequenceDimension"
               // qualifies.
               xmlNode = rPMangTaxAffSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'ManagingTaxAffairSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPMangTaxAffSeqNumContextCollectionItem.ManagingTaxAffairSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // A new dictionary for each context keeps one sequence item's facts apart from the
               // next one's.
               tempRPMangTaxAffSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPMangTaxAffSeqNum Element Iteration

               // Looked up by context id, with null lists and tuple members skipped in the same
               // way as in the other sections.
               var elementList = sbrDocument.ElementsByContextId[rPMangTaxAffSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPMangTaxAffSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPMangTaxAffSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPMangTaxAffSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPMangTaxAffSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPMangTaxAffSeqNum Element Iteration


               // DDCTNS303 holds the trimmed typed sequence value that tells this item apart from
               // the others.
               rPMangTaxAffSeqNumContextCollectionItem.DDCTNS303 = rPMangTaxAffSeqNumContextCollectionItem.ManagingTaxAffairSequenceDimensionValue;

               // The adjustment reason code and the description are copied as raw text. A nil
               // first fact leaves the field unassigned.
               if (tempRPMangTaxAffSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.TaxAffairManagementAdjustmentReason.Code", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPMangTaxAffSeqNumContextCollectionItem.DDCTNS304 = tempElementList[0].Value;
               }

               if (tempRPMangTaxAffSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.TaxAffairManagement.Description", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPMangTaxAffSeqNumContextCollectionItem.DDCTNS305 = tempElementList[0].Value;
               }

               // The adjustment amount is parsed with decimal.Parse, and invalid text throws out
               // of Consume.
               if (tempRPMangTaxAffSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.TaxAffairManagement.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPMangTaxAffSeqNumContextCollectionItem.DDCTNS306 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPMangTaxAffSeqNumContextOccurrenceIndex loop
         }

         #endregion RPMangTaxAffSeqNumContext Context

         #region RPSCSeqNumContext Context

         // Superannuation contribution contexts are chosen by the ReportingParty member plus a
         // typed SuperannuationContributionSequenceDimension.
         IEnumerable<SBRContext> rPSCSeqNumContextSet = null;
         SBRContext rPSCSeqNumContext = null;
         rPSCSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}SuperannuationContributionSequenceDimension");
               }));
            });

         var tempRPSCSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // With no matching contexts, RPSCSeqNumContextCollection is not assigned. Otherwise it
         // gets one item per context.
         if (rPSCSeqNumContextSet != null && rPSCSeqNumContextSet.Count() > 0)
         {
            resultVal.RPSCSeqNumContextCollection = new List<DDCTNS2019.RPSCSeqNumContext>();
            for (int rPSCSeqNumContextOccurrenceIndex = 0; rPSCSeqNumContextOccurrenceIndex < rPSCSeqNumContextSet.Count(); rPSCSeqNumContextOccurrenceIndex++)
            {
               rPSCSeqNumContext = rPSCSeqNumContextSet.ElementAt(rPSCSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPSCSeqNumContext rPSCSeqNumContextCollectionItem = new DDCTNS2019.RPSCSeqNumContext();
               resultVal.RPSCSeqNumContextCollection.Add(rPSCSeqNumContextCollectionItem);
               rPSCSeqNumContextCollectionItem.Id = rPSCSeqNumContext.Id;
               rPSCSeqNumContextCollectionItem.Identifier = rPSCSeqNumContext.EntityIdentifier;
               rPSCSeqNumContextCollectionItem.IdentifierScheme = rPSCSeqNumContext.EntityScheme;
               // Count and LastOccurrenceIndex are shared by all superannuation items, while
               // OccurrenceIndex is per item.
               rPSCSeqNumContextCollectionItem.Count = rPSCSeqNumContextSet.Count();
               rPSCSeqNumContextCollectionItem.Exists = true;
               rPSCSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPSCSeqNumContext) + 1;
               rPSCSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPSCSeqNumContextSet.Last()) + 1;

               if (rPSCSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPSCSeqNumContextCollectionItem.IdentifierTFN = rPSCSeqNumContextCollectionItem.Identifier;
               }

               rPSCSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPSCSeqNumContext.Period).DurationStartAsDateObject;
               rPSCSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPSCSeqNumContext.Period).DurationEndAsDateObject;

               var rPSCSeqNumContextSegment = rPSCSeqNumContext.Segment.Segment;
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPSCSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // Extracts the sequence value from the first typedMember whose dimension attribute
               // contains "SuperannuationContributionSequenceDimension".
               xmlNode = rPSCSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'SuperannuationContributionSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPSCSeqNumContextCollectionItem.SuperannuationContributionSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // A per-context dictionary, so identifiers and amounts from different contributions
               // cannot mix.
               tempRPSCSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPSCSeqNum Element Iteration

               // Facts are fetched from the context-id index, and a null list leaves all
               // DDCTNS401-407 fields unassigned for this item.
               var elementList = sbrDocument.ElementsByContextId[rPSCSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPSCSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPSCSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPSCSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPSCSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPSCSeqNum Element Iteration


               // DDCTNS400 receives the typed sequence value, or the property's default when no
               // typedMember was found.
               rPSCSeqNumContextCollectionItem.DDCTNS400 = rPSCSeqNumContextCollectionItem.SuperannuationContributionSequenceDimensionValue;

               // The indicator goes through ToBoolean, which never throws. "1" or "true" gives
               // true, "0" or "false" gives false, and any other text gives null. So a present but
               // unrecognised value reads the same as an absent one.
               if (tempRPSCSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}SuperannuationContribution.NOIProvidedAcknowledgmentReceived.Indicator", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPSCSeqNumContextCollectionItem.DDCTNS401 = ToBoolean(tempElementList[0].Value);
               }

               if (tempRPSCSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}OrganisationNameDetails.OrganisationalName.Text", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPSCSeqNumContextCollectionItem.DDCTNS402 = tempElementList[0].Value;
               }

               // DateTime.Parse uses the current culture and throws FormatException on text it
               // cannot read. An ISO date such as "2019-06-30" parses under most cultures.
               if (tempRPSCSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.SuperannuationContributionEligible.Date", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPSCSeqNumContextCollectionItem.DDCTNS403 = DateTime.Parse(tempElementList[0].Value);
               }

               // The member account, ABN and tax file number identifiers are copied as text as
               // given, with no format or check-digit validation here.
               if (tempRPSCSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}SuperannuationFundDetails.MemberAccount.Identifier", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPSCSeqNumContextCollectionItem.DDCTNS404 = tempElementList[0].Value;
               }

               if (tempRPSCSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Identifiers.AustralianBusinessNumber.Identifier", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPSCSeqNumContextCollectionItem.DDCTNS405 = tempElementList[0].Value;
               }

               if (tempRPSCSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Identifiers.TaxFileNumber.Identifier", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPSCSeqNumContextCollectionItem.DDCTNS406 = tempElementList[0].Value;
               }

               // The contribution amount is parsed with decimal.Parse, and an empty or non-numeric
               // value aborts the whole consume.
               if (tempRPSCSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.SuperannuationContribution.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPSCSeqNumContextCollectionItem.DDCTNS407 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPSCSeqNumContextOccurrenceIndex loop
         }

         #endregion RPSCSeqNumContext Context

         #region RPTrvlSeqNumContext Context

         // Travel contexts require the ReportingParty member and a typed TravelSequenceDimension,
         // with exactly two dimensions.
         IEnumerable<SBRContext> rPTrvlSeqNumContextSet = null;
         SBRContext rPTrvlSeqNumContext = null;
         rPTrvlSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}TravelSequenceDimension");
               }));
            });

         var tempRPTrvlSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // RPTrvlSeqNumContextCollection is created only when at least one travel context exists.
         if (rPTrvlSeqNumContextSet != null && rPTrvlSeqNumContextSet.Count() > 0)
         {
            resultVal.RPTrvlSeqNumContextCollection = new List<DDCTNS2019.RPTrvlSeqNumContext>();
            for (int rPTrvlSeqNumContextOccurrenceIndex = 0; rPTrvlSeqNumContextOccurrenceIndex < rPTrvlSeqNumContextSet.Count(); rPTrvlSeqNumContextOccurrenceIndex++)
            {
               rPTrvlSeqNumContext = rPTrvlSeqNumContextSet.ElementAt(rPTrvlSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPTrvlSeqNumContext rPTrvlSeqNumContextCollectionItem = new DDCTNS2019.RPTrvlSeqNumContext();
               resultVal.RPTrvlSeqNumContextCollection.Add(rPTrvlSeqNumContextCollectionItem);
               rPTrvlSeqNumContextCollectionItem.Id = rPTrvlSeqNumContext.Id;
               rPTrvlSeqNumContextCollectionItem.Identifier = rPTrvlSeqNumContext.EntityIdentifier;
               rPTrvlSeqNumContextCollectionItem.IdentifierScheme = rPTrvlSeqNumContext.EntityScheme;
               // The shared Count lets any one travel item report how many travel entries the
               // document holds.
               rPTrvlSeqNumContextCollectionItem.Count = rPTrvlSeqNumContextSet.Count();
               rPTrvlSeqNumContextCollectionItem.Exists = true;
               rPTrvlSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPTrvlSeqNumContext) + 1;
               rPTrvlSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPTrvlSeqNumContextSet.Last()) + 1;

               if (rPTrvlSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPTrvlSeqNumContextCollectionItem.IdentifierTFN = rPTrvlSeqNumContextCollectionItem.Identifier;
               }

               rPTrvlSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPTrvlSeqNumContext.Period).DurationStartAsDateObject;
               rPTrvlSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPTrvlSeqNumContext.Period).DurationEndAsDateObject;

               var rPTrvlSeqNumContextSegment = rPTrvlSeqNumContext.Segment.Segment;
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPTrvlSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // The travel sequence value is read from the first typedMember whose dimension
               // attribute contains "TravelSequenceDimension", and is then trimmed.
               xmlNode = rPTrvlSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'TravelSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPTrvlSeqNumContextCollectionItem.TravelSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // A fresh dictionary for each travel context, so a missing reason in one entry is
               // not filled from another.
               tempRPTrvlSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPTrvlSeqNum Element Iteration

               // The facts for this travel context are fetched by its id.
               var elementList = sbrDocument.ElementsByContextId[rPTrvlSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPTrvlSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPTrvlSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPTrvlSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPTrvlSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPTrvlSeqNum Element Iteration


               // DDCTNS408 mirrors TravelSequenceDimensionValue.
               rPTrvlSeqNumContextCollectionItem.DDCTNS408 = rPTrvlSeqNumContextCollectionItem.TravelSequenceDimensionValue;

               // The reason is stored as raw text, and the amount below is parsed as a decimal
               // that must be valid.
               if (tempRPTrvlSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.TravelReason.Description", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPTrvlSeqNumContextCollectionItem.DDCTNS409 = tempElementList[0].Value;
               }

               if (tempRPTrvlSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Travel.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPTrvlSeqNumContextCollectionItem.DDCTNS410 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPTrvlSeqNumContextOccurrenceIndex loop
         }

         #endregion RPTrvlSeqNumContext Context

         #region RPProjPoolSeqNumContext Context

         // Project pool contexts require the ReportingParty member plus a typed
         // ProjectPoolSequenceDimension, and nothing else.
         IEnumerable<SBRContext> rPProjPoolSeqNumContextSet = null;
         SBRContext rPProjPoolSeqNumContext = null;
         rPProjPoolSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}ProjectPoolSequenceDimension");
               }));
            });

         var tempRPProjPoolSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // With no project pool contexts, the collection and all DDCTNS210-212 values are left
         // unassigned.
         if (rPProjPoolSeqNumContextSet != null && rPProjPoolSeqNumContextSet.Count() > 0)
         {
            resultVal.RPProjPoolSeqNumContextCollection = new List<DDCTNS2019.RPProjPoolSeqNumContext>();
            for (int rPProjPoolSeqNumContextOccurrenceIndex = 0; rPProjPoolSeqNumContextOccurrenceIndex < rPProjPoolSeqNumContextSet.Count(); rPProjPoolSeqNumContextOccurrenceIndex++)
            {
               rPProjPoolSeqNumContext = rPProjPoolSeqNumContextSet.ElementAt(rPProjPoolSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPProjPoolSeqNumContext rPProjPoolSeqNumContextCollectionItem = new DDCTNS2019.RPProjPoolSeqNumContext();
               resultVal.RPProjPoolSeqNumContextCollection.Add(rPProjPoolSeqNumContextCollectionItem);
               rPProjPoolSeqNumContextCollectionItem.Id = rPProjPoolSeqNumContext.Id;
               rPProjPoolSeqNumContextCollectionItem.Identifier = rPProjPoolSeqNumContext.EntityIdentifier;
               rPProjPoolSeqNumContextCollectionItem.IdentifierScheme = rPProjPoolSeqNumContext.EntityScheme;
               // Count and LastOccurrenceIndex are the same on every project pool item.
               rPProjPoolSeqNumContextCollectionItem.Count = rPProjPoolSeqNumContextSet.Count();
               rPProjPoolSeqNumContextCollectionItem.Exists = true;
               rPProjPoolSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPProjPoolSeqNumContext) + 1;
               rPProjPoolSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPProjPoolSeqNumContextSet.Last()) + 1;

               if (rPProjPoolSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPProjPoolSeqNumContextCollectionItem.IdentifierTFN = rPProjPoolSeqNumContextCollectionItem.Identifier;
               }

               rPProjPoolSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPProjPoolSeqNumContext.Period).DurationStartAsDateObject;
               rPProjPoolSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPProjPoolSeqNumContext.Period).DurationEndAsDateObject;

               var rPProjPoolSeqNumContextSegment = rPProjPoolSeqNumContext.Segment.Segment;
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPProjPoolSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // The pool sequence value comes from the first matching typedMember's trimmed inner
               // text.
               xmlNode = rPProjPoolSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'ProjectPoolSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPProjPoolSeqNumContextCollectionItem.ProjectPoolSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // Reset for each pool context so descriptions and amounts stay with their own pool.
               tempRPProjPoolSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPProjPoolSeqNum Element Iteration

               // The facts for this project pool context are fetched by its id.
               var elementList = sbrDocument.ElementsByContextId[rPProjPoolSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPProjPoolSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPProjPoolSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPProjPoolSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPProjPoolSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPProjPoolSeqNum Element Iteration


               // DDCTNS210 holds the pool's sequence value.
               rPProjPoolSeqNumContextCollectionItem.DDCTNS210 = rPProjPoolSeqNumContextCollectionItem.ProjectPoolSequenceDimensionValue;

               if (tempRPProjPoolSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.ProjectPool.Description", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPProjPoolSeqNumContextCollectionItem.DDCTNS211 = tempElementList[0].Value;
               }

               // The pool amount is parsed with decimal.Parse, and malformed text throws.
               if (tempRPProjPoolSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.ProjectPool.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPProjPoolSeqNumContextCollectionItem.DDCTNS212 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPProjPoolSeqNumContextOccurrenceIndex loop
         }

         #endregion RPProjPoolSeqNumContext Context

         #region RPForestManInvSeqNumContext Context

         // Forestry managed-investment contexts are matched by the ReportingParty member and a
         // typed ForestryManagedInvestmentSequenceDimension.
         IEnumerable<SBRContext> rPForestManInvSeqNumContextSet = null;
         SBRContext rPForestManInvSeqNumContext = null;
         rPForestManInvSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}ForestryManagedInvestmentSequenceDimension");
               }));
            });

         var tempRPForestManInvSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // One RPForestManInvSeqNumContext item is created per matching context, in contextArray
         // order.
         if (rPForestManInvSeqNumContextSet != null && rPForestManInvSeqNumContextSet.Count() > 0)
         {
            resultVal.RPForestManInvSeqNumContextCollection = new List<DDCTNS2019.RPForestManInvSeqNumContext>();
            for (int rPForestManInvSeqNumContextOccurrenceIndex = 0; rPForestManInvSeqNumContextOccurrenceIndex < rPForestManInvSeqNumContextSet.Count(); rPForestManInvSeqNumContextOccurrenceIndex++)
            {
               rPForestManInvSeqNumContext = rPForestManInvSeqNumContextSet.ElementAt(rPForestManInvSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPForestManInvSeqNumContext rPForestManInvSeqNumContextCollectionItem = new DDCTNS2019.RPForestManInvSeqNumContext();
               resultVal.RPForestManInvSeqNumContextCollection.Add(rPForestManInvSeqNumContextCollectionItem);
               rPForestManInvSeqNumContextCollectionItem.Id = rPForestManInvSeqNumContext.Id;
               rPForestManInvSeqNumContextCollectionItem.Identifier = rPForestManInvSeqNumContext.EntityIdentifier;
               rPForestManInvSeqNumContextCollectionItem.IdentifierScheme = rPForestManInvSeqNumContext.EntityScheme;
               // Every item in this collection gets the same Count, the size of the whole matching
               // set.
               rPForestManInvSeqNumContextCollectionItem.Count = rPForestManInvSeqNumContextSet.Count();
               rPForestManInvSeqNumContextCollectionItem.Exists = true;
               rPForestManInvSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPForestManInvSeqNumContext) + 1;
               rPForestManInvSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPForestManInvSeqNumContextSet.Last()) + 1;

               if (rPForestManInvSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPForestManInvSeqNumContextCollectionItem.IdentifierTFN = rPForestManInvSeqNumContextCollectionItem.Identifier;
               }

               rPForestManInvSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPForestManInvSeqNumContext.Period).DurationStartAsDateObject;
               rPForestManInvSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPForestManInvSeqNumContext.Period).DurationEndAsDateObject;

               var rPForestManInvSeqNumContextSegment = rPForestManInvSeqNumContext.Segment.Segment;
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPForestManInvSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // The XPath substring test looks for "ForestryManagedInvestmentSequenceDimension"
               // anywhere in the dimension attribute.
               xmlNode = rPForestManInvSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'ForestryManagedInvestmentSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPForestManInvSeqNumContextCollectionItem.ForestryManagedInvestmentSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // A per-context dictionary keeps each investment's facts apart.
               tempRPForestManInvSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPForestManInvSeqNum Element Iteration

               // The facts for this forestry context are fetched by its id.
               var elementList = sbrDocument.ElementsByContextId[rPForestManInvSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPForestManInvSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPForestManInvSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPForestManInvSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPForestManInvSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPForestManInvSeqNum Element Iteration


               // DDCTNS307 records the investment's sequence value.
               rPForestManInvSeqNumContextCollectionItem.DDCTNS307 = rPForestManInvSeqNumContextCollectionItem.ForestryManagedInvestmentSequenceDimensionValue;

               // These concepts sit under the Expense group rather than IncomeTax.Deduction, so
               // the lookup keys differ in their middle part. Any typo in a key means the field is
               // never filled.
               if (tempRPForestManInvSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Expense.ForestryManagedInvestmentSchemeDeduction.Description", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPForestManInvSeqNumContextCollectionItem.DDCTNS308 = tempElementList[0].Value;
               }

               // The scheme deduction amount is parsed as a decimal.
               if (tempRPForestManInvSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Expense.ForestryManagedInvestmentSchemeDeduction.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPForestManInvSeqNumContextCollectionItem.DDCTNS309 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPForestManInvSeqNumContextOccurrenceIndex loop
         }

         #endregion RPForestManInvSeqNumContext Context

         #region RPGiftDonSeqNumContext Context

         // Gift and donation contexts require the ReportingParty member plus a typed
         // GiftDonationSequenceDimension.
         IEnumerable<SBRContext> rPGiftDonSeqNumContextSet = null;
         SBRContext rPGiftDonSeqNumContext = null;
         rPGiftDonSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}GiftDonationSequenceDimension");
               }));
            });

         var tempRPGiftDonSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // RPGiftDonSeqNumContextCollection exists only when at least one such context is present.
         if (rPGiftDonSeqNumContextSet != null && rPGiftDonSeqNumContextSet.Count() > 0)
         {
            resultVal.RPGiftDonSeqNumContextCollection = new List<DDCTNS2019.RPGiftDonSeqNumContext>();
            for (int rPGiftDonSeqNumContextOccurrenceIndex = 0; rPGiftDonSeqNumContextOccurrenceIndex < rPGiftDonSeqNumContextSet.Count(); rPGiftDonSeqNumContextOccurrenceIndex++)
            {
               rPGiftDonSeqNumContext = rPGiftDonSeqNumContextSet.ElementAt(rPGiftDonSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPGiftDonSeqNumContext rPGiftDonSeqNumContextCollectionItem = new DDCTNS2019.RPGiftDonSeqNumContext();
               resultVal.RPGiftDonSeqNumContextCollection.Add(rPGiftDonSeqNumContextCollectionItem);
               rPGiftDonSeqNumContextCollectionItem.Id = rPGiftDonSeqNumContext.Id;
               rPGiftDonSeqNumContextCollectionItem.Identifier = rPGiftDonSeqNumContext.EntityIdentifier;
               rPGiftDonSeqNumContextCollectionItem.IdentifierScheme = rPGiftDonSeqNumContext.EntityScheme;
               // Count and LastOccurrenceIndex are shared across all gift items, while
               // OccurrenceIndex is each item's own position.
               rPGiftDonSeqNumContextCollectionItem.Count = rPGiftDonSeqNumContextSet.Count();
               rPGiftDonSeqNumContextCollectionItem.Exists = true;
               rPGiftDonSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPGiftDonSeqNumContext) + 1;
               rPGiftDonSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPGiftDonSeqNumContextSet.Last()) + 1;

               if (rPGiftDonSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPGiftDonSeqNumContextCollectionItem.IdentifierTFN = rPGiftDonSeqNumContextCollectionItem.Identifier;
               }

               rPGiftDonSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPGiftDonSeqNumContext.Period).DurationStartAsDateObject;
               rPGiftDonSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPGiftDonSeqNumContext.Period).DurationEndAsDateObject;

               var rPGiftDonSeqNumContextSegment = rPGiftDonSeqNumContext.Segment.Segment;
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPGiftDonSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // The gift sequence value comes from the first typedMember whose dimension
               // attribute contains "GiftDonationSequenceDimension".
               xmlNode = rPGiftDonSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'GiftDonationSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPGiftDonSeqNumContextCollectionItem.GiftDonationSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // A fresh dictionary for each gift context.
               tempRPGiftDonSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPGiftDonSeqNum Element Iteration

               // Only facts that point to this gift context's id are read.
               var elementList = sbrDocument.ElementsByContextId[rPGiftDonSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPGiftDonSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPGiftDonSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPGiftDonSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPGiftDonSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPGiftDonSeqNum Element Iteration


               // DDCTNS411 holds the trimmed sequence value for this gift.
               rPGiftDonSeqNumContextCollectionItem.DDCTNS411 = rPGiftDonSeqNumContextCollectionItem.GiftDonationSequenceDimensionValue;

               if (tempRPGiftDonSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.GiftDonation.Description", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPGiftDonSeqNumContextCollectionItem.DDCTNS412 = tempElementList[0].Value;
               }

               // The gift amount is parsed with decimal.Parse, and a value such as "250" becomes
               // 250m.
               if (tempRPGiftDonSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.GiftDonation.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPGiftDonSeqNumContextCollectionItem.DDCTNS413 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPGiftDonSeqNumContextOccurrenceIndex loop
         }

         #endregion RPGiftDonSeqNumContext Context

         #region RPIntDedSeqNumContext Context

         // Interest deduction contexts are matched by the ReportingParty member and a typed
         // InterestDeductionsSequenceDimension.
         IEnumerable<SBRContext> rPIntDedSeqNumContextSet = null;
         SBRContext rPIntDedSeqNumContext = null;
         rPIntDedSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}InterestDeductionsSequenceDimension");
               }));
            });

         var tempRPIntDedSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // When none match, RPIntDedSeqNumContextCollection stays unassigned.
         if (rPIntDedSeqNumContextSet != null && rPIntDedSeqNumContextSet.Count() > 0)
         {
            resultVal.RPIntDedSeqNumContextCollection = new List<DDCTNS2019.RPIntDedSeqNumContext>();
            for (int rPIntDedSeqNumContextOccurrenceIndex = 0; rPIntDedSeqNumContextOccurrenceIndex < rPIntDedSeqNumContextSet.Count(); rPIntDedSeqNumContextOccurrenceIndex++)
            {
               rPIntDedSeqNumContext = rPIntDedSeqNumContextSet.ElementAt(rPIntDedSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPIntDedSeqNumContext rPIntDedSeqNumContextCollectionItem = new DDCTNS2019.RPIntDedSeqNumContext();
               resultVal.RPIntDedSeqNumContextCollection.Add(rPIntDedSeqNumContextCollectionItem);
               rPIntDedSeqNumContextCollectionItem.Id = rPIntDedSeqNumContext.Id;
               rPIntDedSeqNumContextCollectionItem.Identifier = rPIntDedSeqNumContext.EntityIdentifier;
               rPIntDedSeqNumContextCollectionItem.IdentifierScheme = rPIntDedSeqNumContext.EntityScheme;
               // Every interest item records the total count and the position of the last interest
               // context.
               rPIntDedSeqNumContextCollectionItem.Count = rPIntDedSeqNumContextSet.Count();
               rPIntDedSeqNumContextCollectionItem.Exists = true;
               rPIntDedSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPIntDedSeqNumContext) + 1;
               rPIntDedSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPIntDedSeqNumContextSet.Last()) + 1;

               if (rPIntDedSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPIntDedSeqNumContextCollectionItem.IdentifierTFN = rPIntDedSeqNumContextCollectionItem.Identifier;
               }

               rPIntDedSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPIntDedSeqNumContext.Period).DurationStartAsDateObject;
               rPIntDedSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPIntDedSeqNumContext.Period).DurationEndAsDateObject;

               var rPIntDedSeqNumContextSegment = rPIntDedSeqNumContext.Segment.Segment;
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPIntDedSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // The interest sequence value is read from the segment's first matching
               // typedMember.
               xmlNode = rPIntDedSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'InterestDeductionsSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPIntDedSeqNumContextCollectionItem.InterestDeductionsSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // A new dictionary for each interest context.
               tempRPIntDedSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPIntDedSeqNum Element Iteration

               // The facts for this interest context are fetched by its id.
               var elementList = sbrDocument.ElementsByContextId[rPIntDedSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPIntDedSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPIntDedSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPIntDedSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPIntDedSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPIntDedSeqNum Element Iteration


               // DDCTNS316 mirrors InterestDeductionsSequenceDimensionValue.
               rPIntDedSeqNumContextCollectionItem.DDCTNS316 = rPIntDedSeqNumContextCollectionItem.InterestDeductionsSequenceDimensionValue;

               if (tempRPIntDedSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Interest.Description", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPIntDedSeqNumContextCollectionItem.DDCTNS317 = tempElementList[0].Value;
               }

               // The interest amount is parsed as a decimal, and invalid text throws.
               if (tempRPIntDedSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Interest.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPIntDedSeqNumContextCollectionItem.DDCTNS318 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPIntDedSeqNumContextOccurrenceIndex loop
         }

         #endregion RPIntDedSeqNumContext Context

         #region RPDivDedSeqNumContext Context

         // Dividend deduction contexts require the ReportingParty member plus a typed
         // DividendDeductionsSequenceDimension.
         IEnumerable<SBRContext> rPDivDedSeqNumContextSet = null;
         SBRContext rPDivDedSeqNumContext = null;
         rPDivDedSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}DividendDeductionsSequenceDimension");
               }));
            });

         var tempRPDivDedSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // RPDivDedSeqNumContextCollection is created only if at least one dividend context is
         // present.
         if (rPDivDedSeqNumContextSet != null && rPDivDedSeqNumContextSet.Count() > 0)
         {
            resultVal.RPDivDedSeqNumContextCollection = new List<DDCTNS2019.RPDivDedSeqNumContext>();
            for (int rPDivDedSeqNumContextOccurrenceIndex = 0; rPDivDedSeqNumContextOccurrenceIndex < rPDivDedSeqNumContextSet.Count(); rPDivDedSeqNumContextOccurrenceIndex++)
            {
               rPDivDedSeqNumContext = rPDivDedSeqNumContextSet.ElementAt(rPDivDedSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPDivDedSeqNumContext rPDivDedSeqNumContextCollectionItem = new DDCTNS2019.RPDivDedSeqNumContext();
               resultVal.RPDivDedSeqNumContextCollection.Add(rPDivDedSeqNumContextCollectionItem);
               rPDivDedSeqNumContextCollectionItem.Id = rPDivDedSeqNumContext.Id;
               rPDivDedSeqNumContextCollectionItem.Identifier = rPDivDedSeqNumContext.EntityIdentifier;
               rPDivDedSeqNumContextCollectionItem.IdentifierScheme = rPDivDedSeqNumContext.EntityScheme;
               // Count and LastOccurrenceIndex are the same for all dividend items.
               rPDivDedSeqNumContextCollectionItem.Count = rPDivDedSeqNumContextSet.Count();
               rPDivDedSeqNumContextCollectionItem.Exists = true;
               rPDivDedSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPDivDedSeqNumContext) + 1;
               rPDivDedSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPDivDedSeqNumContextSet.Last()) + 1;

               if (rPDivDedSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPDivDedSeqNumContextCollectionItem.IdentifierTFN = rPDivDedSeqNumContextCollectionItem.Identifier;
               }

               rPDivDedSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPDivDedSeqNumContext.Period).DurationStartAsDateObject;
               rPDivDedSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPDivDedSeqNumContext.Period).DurationEndAsDateObject;

               var rPDivDedSeqNumContextSegment = rPDivDedSeqNumContext.Segment.Segment;
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPDivDedSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // The dividend sequence value is read from the first typedMember whose dimension
               // attribute contains "DividendDeductionsSequenceDimension".
               xmlNode = rPDivDedSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'DividendDeductionsSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPDivDedSeqNumContextCollectionItem.DividendDeductionsSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // Reset for each dividend context so facts stay with their own entry.
               tempRPDivDedSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPDivDedSeqNum Element Iteration

               // The facts for this dividend context are fetched by its id.
               var elementList = sbrDocument.ElementsByContextId[rPDivDedSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPDivDedSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPDivDedSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPDivDedSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPDivDedSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPDivDedSeqNum Element Iteration


               // DDCTNS130 holds this entry's sequence value.
               rPDivDedSeqNumContextCollectionItem.DDCTNS130 = rPDivDedSeqNumContextCollectionItem.DividendDeductionsSequenceDimensionValue;

               if (tempRPDivDedSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Dividend.Description", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPDivDedSeqNumContextCollectionItem.DDCTNS131 = tempElementList[0].Value;
               }

               // The dividend amount is parsed with decimal.Parse.
               if (tempRPDivDedSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Dividend.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPDivDedSeqNumContextCollectionItem.DDCTNS132 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPDivDedSeqNumContextOccurrenceIndex loop
         }

         #endregion RPDivDedSeqNumContext Context

         #region RPOTHWRSeqNumContext Context

         // Other work-related contexts are matched by the ReportingParty member and a typed
         // OtherWorkRelatedSequenceDimension.
         IEnumerable<SBRContext> rPOTHWRSeqNumContextSet = null;
         SBRContext rPOTHWRSeqNumContext = null;
         rPOTHWRSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}OtherWorkRelatedSequenceDimension");
               }));
            });

         var tempRPOTHWRSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // With no matching contexts, RPOTHWRSeqNumContextCollection is left unassigned.
         if (rPOTHWRSeqNumContextSet != null && rPOTHWRSeqNumContextSet.Count() > 0)
         {
            resultVal.RPOTHWRSeqNumContextCollection = new List<DDCTNS2019.RPOTHWRSeqNumContext>();
            for (int rPOTHWRSeqNumContextOccurrenceIndex = 0; rPOTHWRSeqNumContextOccurrenceIndex < rPOTHWRSeqNumContextSet.Count(); rPOTHWRSeqNumContextOccurrenceIndex++)
            {
               rPOTHWRSeqNumContext = rPOTHWRSeqNumContextSet.ElementAt(rPOTHWRSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPOTHWRSeqNumContext rPOTHWRSeqNumContextCollectionItem = new DDCTNS2019.RPOTHWRSeqNumContext();
               resultVal.RPOTHWRSeqNumContextCollection.Add(rPOTHWRSeqNumContextCollectionItem);
               rPOTHWRSeqNumContextCollectionItem.Id = rPOTHWRSeqNumContext.Id;
               rPOTHWRSeqNumContextCollectionItem.Identifier = rPOTHWRSeqNumContext.EntityIdentifier;
               rPOTHWRSeqNumContextCollectionItem.IdentifierScheme = rPOTHWRSeqNumContext.EntityScheme;
               // All other work-related items share the same Count and LastOccurrenceIndex.
               rPOTHWRSeqNumContextCollectionItem.Count = rPOTHWRSeqNumContextSet.Count();
               rPOTHWRSeqNumContextCollectionItem.Exists = true;
               rPOTHWRSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPOTHWRSeqNumContext) + 1;
               rPOTHWRSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPOTHWRSeqNumContextSet.Last()) + 1;

               if (rPOTHWRSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPOTHWRSeqNumContextCollectionItem.IdentifierTFN = rPOTHWRSeqNumContextCollectionItem.Identifier;
               }

               rPOTHWRSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPOTHWRSeqNumContext.Period).DurationStartAsDateObject;
               rPOTHWRSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPOTHWRSeqNumContext.Period).DurationEndAsDateObject;

               var rPOTHWRSeqNumContextSegment = rPOTHWRSeqNumContext.Segment.Segment;
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPOTHWRSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // The sequence value is read from the first typedMember whose dimension attribute
               // contains "OtherWorkRelatedSequenceDimension".
               xmlNode = rPOTHWRSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'OtherWorkRelatedSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPOTHWRSeqNumContextCollectionItem.OtherWorkRelatedSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // A fresh dictionary for each context.
               tempRPOTHWRSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPOTHWRSeqNum Element Iteration

               // The facts for this context are fetched by its id.
               var elementList = sbrDocument.ElementsByContextId[rPOTHWRSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPOTHWRSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPOTHWRSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPOTHWRSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPOTHWRSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPOTHWRSeqNum Element Iteration


               // DDCTNS313 holds the sequence value.
               rPOTHWRSeqNumContextCollectionItem.DDCTNS313 = rPOTHWRSeqNumContextCollectionItem.OtherWorkRelatedSequenceDimensionValue;

               // The reason description and the amount use different concept names,
               // WorkRelatedReasonOther and WorkRelatedOther, so each key must be kept exactly as
               // written.
               if (tempRPOTHWRSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.WorkRelatedReasonOther.Description", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPOTHWRSeqNumContextCollectionItem.DDCTNS314 = tempElementList[0].Value;
               }

               // The amount is parsed as a decimal, and malformed text throws.
               if (tempRPOTHWRSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.WorkRelatedOther.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPOTHWRSeqNumContextCollectionItem.DDCTNS315 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPOTHWRSeqNumContextOccurrenceIndex loop
         }

         #endregion RPOTHWRSeqNumContext Context

         #region RPClthngSeqNumContext Context

         // Clothing contexts require the ReportingParty member plus a typed
         // ClothingSequenceDimension.
         IEnumerable<SBRContext> rPClthngSeqNumContextSet = null;
         SBRContext rPClthngSeqNumContext = null;
         rPClthngSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}ClothingSequenceDimension");
               }));
            });

         var tempRPClthngSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // RPClthngSeqNumContextCollection is created only when at least one clothing context
         // exists.
         if (rPClthngSeqNumContextSet != null && rPClthngSeqNumContextSet.Count() > 0)
         {
            resultVal.RPClthngSeqNumContextCollection = new List<DDCTNS2019.RPClthngSeqNumContext>();
            for (int rPClthngSeqNumContextOccurrenceIndex = 0; rPClthngSeqNumContextOccurrenceIndex < rPClthngSeqNumContextSet.Count(); rPClthngSeqNumContextOccurrenceIndex++)
            {
               rPClthngSeqNumContext = rPClthngSeqNumContextSet.ElementAt(rPClthngSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPClthngSeqNumContext rPClthngSeqNumContextCollectionItem = new DDCTNS2019.RPClthngSeqNumContext();
               resultVal.RPClthngSeqNumContextCollection.Add(rPClthngSeqNumContextCollectionItem);
               rPClthngSeqNumContextCollectionItem.Id = rPClthngSeqNumContext.Id;
               rPClthngSeqNumContextCollectionItem.Identifier = rPClthngSeqNumContext.EntityIdentifier;
               rPClthngSeqNumContextCollectionItem.IdentifierScheme = rPClthngSeqNumContext.EntityScheme;
               // Count and LastOccurrenceIndex are the same for all clothing items.
               rPClthngSeqNumContextCollectionItem.Count = rPClthngSeqNumContextSet.Count();
               rPClthngSeqNumContextCollectionItem.Exists = true;
               rPClthngSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPClthngSeqNumContext) + 1;
               rPClthngSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPClthngSeqNumContextSet.Last()) + 1;

               if (rPClthngSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPClthngSeqNumContextCollectionItem.IdentifierTFN = rPClthngSeqNumContextCollectionItem.Identifier;
               }

               rPClthngSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPClthngSeqNumContext.Period).DurationStartAsDateObject;
               rPClthngSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPClthngSeqNumContext.Period).DurationEndAsDateObject;

               var rPClthngSeqNumContextSegment = rPClthngSeqNumContext.Segment.Segment;
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPClthngSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // The clothing sequence value comes from the first matching typedMember's trimmed
               // text.
               xmlNode = rPClthngSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'ClothingSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPClthngSeqNumContextCollectionItem.ClothingSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // A per-context dictionary for each clothing entry.
               tempRPClthngSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPClthngSeqNum Element Iteration

               // The facts for this clothing context are fetched by its id.
               var elementList = sbrDocument.ElementsByContextId[rPClthngSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPClthngSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPClthngSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPClthngSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPClthngSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPClthngSeqNum Element Iteration


               // DDCTNS414 holds the clothing entry's sequence value.
               rPClthngSeqNumContextCollectionItem.DDCTNS414 = rPClthngSeqNumContextCollectionItem.ClothingSequenceDimensionValue;

               // The clothing type code is stored as raw text, and the amount below is parsed as a
               // decimal.
               if (tempRPClthngSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.ClothingType.Code", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPClthngSeqNumContextCollectionItem.DDCTNS415 = tempElementList[0].Value;
               }

               if (tempRPClthngSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}IncomeTax.Deduction.Clothing.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPClthngSeqNumContextCollectionItem.DDCTNS416 = decimal.Parse(tempElementList[0].Value);
               }

            }//End of rPClthngSeqNumContextOccurrenceIndex loop
         }

         #endregion RPClthngSeqNumContext Context

         #region RPOthDedSeqNumContext Context

         // Other-deduction contexts are matched by the ReportingParty member and a typed
         // OtherDeductionsSequenceDimension. This is the last section before the result is
         // returned.
         IEnumerable<SBRContext> rPOthDedSeqNumContextSet = null;
         SBRContext rPOthDedSeqNumContext = null;
         rPOthDedSeqNumContextSet = contextArray.Where(c =>
            {
               return c.Period != null
               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
               && c.Segment != null
               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty");
               })
               && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
               {
                  return dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                  && dd.Dimension.EndsWith("}OtherDeductionsSequenceDimension");
               }));
            });

         var tempRPOthDedSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();
         // With no matching contexts, RPOthDedSeqNumContextCollection stays unassigned.
         if (rPOthDedSeqNumContextSet != null && rPOthDedSeqNumContextSet.Count() > 0)
         {
            resultVal.RPOthDedSeqNumContextCollection = new List<DDCTNS2019.RPOthDedSeqNumContext>();
            for (int rPOthDedSeqNumContextOccurrenceIndex = 0; rPOthDedSeqNumContextOccurrenceIndex < rPOthDedSeqNumContextSet.Count(); rPOthDedSeqNumContextOccurrenceIndex++)
            {
               rPOthDedSeqNumContext = rPOthDedSeqNumContextSet.ElementAt(rPOthDedSeqNumContextOccurrenceIndex);

               DDCTNS2019.RPOthDedSeqNumContext rPOthDedSeqNumContextCollectionItem = new DDCTNS2019.RPOthDedSeqNumContext();
               resultVal.RPOthDedSeqNumContextCollection.Add(rPOthDedSeqNumContextCollectionItem);
               rPOthDedSeqNumContextCollectionItem.Id = rPOthDedSeqNumContext.Id;
               rPOthDedSeqNumContextCollectionItem.Identifier = rPOthDedSeqNumContext.EntityIdentifier;
               rPOthDedSeqNumContextCollectionItem.IdentifierScheme = rPOthDedSeqNumContext.EntityScheme;
               // All other-deduction items share the same Count and LastOccurrenceIndex.
               rPOthDedSeqNumContextCollectionItem.Count = rPOthDedSeqNumContextSet.Count();
               rPOthDedSeqNumContextCollectionItem.Exists = true;
               rPOthDedSeqNumContextCollectionItem.OccurrenceIndex = Array.IndexOf(contextArray, rPOthDedSeqNumContext) + 1;
               rPOthDedSeqNumContextCollectionItem.LastOccurrenceIndex = Array.IndexOf(contextArray, rPOthDedSeqNumContextSet.Last()) + 1;

               if (rPOthDedSeqNumContextCollectionItem.IdentifierScheme == @"http://www.pribeza.gov.au/tfn")
               {
                  rPOthDedSeqNumContextCollectionItem.IdentifierTFN = rPOthDedSeqNumContextCollectionItem.Identifier;
               }

               rPOthDedSeqNumContextCollectionItem.StartDate = ((SBRDurationPeriod)rPOthDedSeqNumContext.Period).DurationStartAsDateObject;
               rPOthDedSeqNumContextCollectionItem.EndDate = ((SBRDurationPeriod)rPOthDedSeqNumContext.Period).DurationEndAsDateObject;

               var rPOthDedSeqNumContextSegment = rPOthDedSeqNumContext.Segment.Segment;
               xmlNamespaceManager = new System.Xml.XmlNamespaceManager(rPOthDedSeqNumContextSegment.OwnerDocument.NameTable);
               xmlNamespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
               // The sequence value comes from the first typedMember whose dimension attribute
               // contains "OtherDeductionsSequenceDimension".
               xmlNode = rPOthDedSeqNumContextSegment.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'OtherDeductionsSequenceDimension')]", xmlNamespaceManager);
               if (xmlNode != null)
               {
                  rPOthDedSeqNumContextCollectionItem.OtherDeductionsSequenceDimensionValue = xmlNode.InnerText.Trim();
               }

               // A fresh dictionary for each other-deduction context.
               tempRPOthDedSeqNumDictionary = new Dictionary<string, IList<SBRElement>>();


               #region RPOthDedSeqNum Element Iteration

               // The facts for this other-deduction context are fetched by its id.
               var elementList = sbrDocument.ElementsByContextId[rPOthDedSeqNumContext.Id];
               if (elementList != null)
               {
                  for (int elementOccurrenceIndex = 0; elementOccurrenceIndex < elementList.Count(); elementOccurrenceIndex++) /*RPOthDedSeqNumContext*/
                  {
                     var element = elementList[elementOccurrenceIndex];
                     // Exclude elements in tuples.  Tuple is in its own context.
                     if (element != null && !element.IsInTuple)
                     {
                        if (tempRPOthDedSeqNumDictionary.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        {
                           tempRPOthDedSeqNumDictionary["{" + element.Namespace + "}" + element.Name].Add(element);
                        }
                        else
                        {
                           tempRPOthDedSeqNumDictionary.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                        }
                     }
                  }//End of elementOccurrenceIndex loop
               }

               #endregion RPOthDedSeqNum Element Iteration


               // DDCTNS135 holds the sequence value for this entry.
               rPOthDedSeqNumContextCollectionItem.DDCTNS135 = rPOthDedSeqNumContextCollectionItem.OtherDeductionsSequenceDimensionValue;

               if (tempRPOthDedSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Expense.DeductibleOther.Code", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPOthDedSeqNumContextCollectionItem.DDCTNS136 = tempElementList[0].Value;
               }

               // DDCTNS138 is filled before DDCTNS137. Each lookup uses its own key and only
               // writes its own field, so the order of these two blocks does not change the
               // result.
               if (tempRPOthDedSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Expense.DeductibleOther.Amount", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPOthDedSeqNumContextCollectionItem.DDCTNS138 = decimal.Parse(tempElementList[0].Value);
               }

               // The free-text description is copied as given.
               if (tempRPOthDedSeqNumDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ddctns}Expense.DeductibleOther.Text", out tempElementList) && !tempElementList[0].IsNil)
               {
                  rPOthDedSeqNumContextCollectionItem.DDCTNS137 = tempElementList[0].Value;
               }

            }//End of rPOthDedSeqNumContextOccurrenceIndex loop
         }

         #endregion RPOthDedSeqNumContext Context

         // Returned only if no parse step threw. Sections with no matching contexts are left
         // unassigned, and any validation findings are in the out errors list, not in the result.
         return resultVal;
      }

   }
}
