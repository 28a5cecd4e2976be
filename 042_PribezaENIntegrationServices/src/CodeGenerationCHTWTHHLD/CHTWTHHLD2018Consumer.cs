/*
 * Converts a parsed SBR/XBRL document into a flat CHTWTHHLD2018 data object. It finds contexts by
 * their segment dimensions and copies the facts reported in them into numbered fields. Consume
 * searches the document's contexts five times, once for each group: reporting party, reporting
 * party postal address, trustee, intermediary declaration and reporting party declaration. For
 * each group it records the first matching context's id, entity identifier, scheme, period and
 * 1-based array positions. It then gathers the non-tuple elements of every matching context into a
 * dictionary keyed "{namespace}name" and reads fields from it. In validation mode a virtual hook
 * runs first and may add messages to the returned error list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLD
{
    #pragma warning disable 1591

    /// <summary>
    /// Holds no instance fields, and each Consume call creates a new result object and a new error
    /// list, so one instance can serve many documents.
    /// </summary>
    public class CHTWTHHLD2018Consumer
    {
        /// <summary>
        /// The pattern \s* matches zero or more whitespace characters, so it also matches an empty
        /// run at every position; with Regex.Replace and an empty replacement it would remove all
        /// whitespace.
        /// </summary>
        private static Regex StripWhitespace = new System.Text.RegularExpressions.Regex(@"\s*");

        #region private helpers

        /// <summary>
        /// Accepts the numeric and word forms of a boolean. "0" and "1" are checked first, and then
        /// Boolean.TryParse, which ignores case, covers "true" and "false". Example: " 1 " trims to
        /// "1" and returns true, "TRUE" returns true, and "yes" or null returns null instead of
        /// throwing.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            // Null becomes an empty string so Trim cannot throw; an empty or all-whitespace input
            // ends up returning null.
            string trimmedStr = (str ?? "").Trim();

            bool boolValue;

            if (trimmedStr == "0" || trimmedStr == "1")
            {
                // Convert.ToInt32 turns "1" into 1, and Convert.ToBoolean maps any non-zero int to
                // true, so "0" gives false and "1" gives true.
                return Convert.ToBoolean(Convert.ToInt32(trimmedStr));
            }
            if (Boolean.TryParse(trimmedStr, out boolValue)) return boolValue;
            // Neither form matched, so the caller's nullable field receives null rather than an
            // exception being raised.
            return null;
        }

        private static string GetValueOrEmpty(bool? val)
        {
            // Null maps to an empty string rather than to the nullable's own empty ToString, which
            // keeps the rule explicit.
            if (!val.HasValue) return String.Empty;
            // A present value prints as "True" or "False", with a capital first letter.
            return val.ToString();
        }

        private static string GetValueOrEmpty(DateTime? val)
        {
            if (!val.HasValue) return String.Empty;
            // The text follows the current culture's default date and time format, so the same
            // date can print differently on machines set to different cultures.
            return val.ToString();
        }

        /// <summary>
        /// Builds an XPath-like location for an element by walking up through its parent tuples to
        /// the xbrli:xbrl root. The element itself gets a position only when addOccurrenceIndex is
        /// true, but every parent tuple is always given one. Example: tns:Amount inside a top-level
        /// tuple tns:Group whose OccurrenceIndex is 0 gives "/xbrli:xbrl/tns:Group[1]/tns:Amount".
        /// A null element yields the root path alone.
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            // This could also be implemented so that sbrElement only has to be IXBRLElement.
            if (sbrElement == null) return "/xbrli:xbrl";

            // OccurrenceIndex counts from 0, while XPath positions start at 1; hence the +1.
            int occurrenceIndex1Based = sbrElement.OccurrenceIndex + 1;

            string local = addOccurrenceIndex
                                ? "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrenceIndex1Based + "]"
                                : "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;

            if (sbrElement.IsInTuple)
            {
                // Recursion puts the parent's path in front of this step. It stops at the first
                // tuple that is not itself in a tuple, where the root is added, or at a null
                // ParentTuple, which returns the root path.
                local = DeriveSbrElementLocation(sbrElement.ParentTuple, addOccurrenceIndex: true) + local;
            }
            else
            {
                // Element directly under the root: only the root step goes in front.
                local = "/xbrli:xbrl" + local;
            }

            return local;
        }

        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue) return false;
            // The integer is turned into its decimal text before matching. Example: 2018 against
            // "^20" is a match, and a null value never matches.
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null) return false;
            // Null never matches, but an empty string is passed on and matches any pattern that
            // accepts empty input.
            return Regex.IsMatch(field, expression, options);
        }

        #endregion

        // PUBLISHED METHODS

        public DateTime AsDate(string dateAsString)
        {
            // Returns DateTime.MinValue when the text cannot be parsed, including for null, so
            // callers test for that value instead of catching an exception. Parsing follows the
            // current culture.
            DateTime theDate = DateTime.MinValue;
            DateTime dateConverted;
            if (DateTime.TryParse(dateAsString, out dateConverted))
            {
                theDate = dateConverted;
            }
            // Either the parsed date or MinValue; the method never throws on bad input.
            return theDate;
        }

        /// <summary>
        /// Runs the full Consume with validation off and drops the error list. That list stays
        /// empty here, because the validation hook is the only code that adds to it.
        /// </summary>
        public CHTWTHHLD2018 Consume(SBRDocument sbrDocument)
        {
            List<ProcessMessageDocument> errors;
            // Named arguments select the three-parameter overload explicitly.
            return Consume(sbrDocument, validationMode: false, errors: out errors);
        }

        /// <summary>
        /// Extension point called only in validation mode, before any field is mapped. The base
        /// version adds nothing, so derived classes override it to append messages to errors. It
        /// receives the same context array that Consume searches and the populated-element map,
        /// which Consume itself does not read.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
        {
        }

        /// <summary>
        /// Main mapping routine. Each of the five sections follows the same steps: filter the
        /// contexts by dimensions, record metadata from the first match, build a name-to-elements
        /// dictionary from all matches, and copy values into the result. A section with no matching
        /// contexts leaves its fields at their defaults and its Exists flag false. Parse failures
        /// in Decimal.Parse or DateTime.Parse escape as exceptions, and no error message is
        /// recorded for them.
        /// </summary>
        public CHTWTHHLD2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
        {
            CHTWTHHLD2018 CHTWTHHLD2018 = new CHTWTHHLD2018();
            // errors is assigned before any other work, so the out parameter is always a non-null
            // list even when no validation runs.
            errors = new List<ProcessMessageDocument>();

            // The array order follows the order in which the contexts map is enumerated, and
            // positions in this array become the 1-based occurrence indexes set below.
            SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();
            // A document without populated elements still gets an empty map, so the validation
            // hook never receives null.
            IDictionary<string, SBRElement> populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            if (validationMode)
            {
                // Runs before mapping, so any messages it adds describe the raw document and not
                // the filled result.
                ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
            }

            // Shared out target for every TryGetValue below. It is overwritten on each lookup and
            // read only right after a successful one.
            IList<SBRElement> potentialElement = null;

            IEnumerable<SBRContext> mtchCntxtForContainer_RPContainer = null;
            // Reporting party contexts need a duration period and exactly one dimension, an
            // explicit ReportPartyTypeDimension whose domain ends in ReportingParty. The Explicit
            // test comes before the cast, so && short-circuits and typed dimensions never reach
            // the SBRExplicitDimensionDomain cast. EndsWith on the text after "}" accepts any
            // namespace URI in front.
            SBRContext theContext_RPContainer = null;


            //Find a reporting party information
            mtchCntxtForContainer_RPContainer = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                                        && c.Segment != null
                                                                        && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                                                                        && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                                            && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty") ));
            // Ends up as the union of the element lists of every matching context, keyed
            // "{namespace}name".
            Dictionary<string, IList<SBRElement>> RPContainer_SBRElements = new Dictionary<string, IList<SBRElement>>();

            // The Where query is lazy, so Count, First, Last and ElementAt each run the filter
            // again. The results agree because contextArray does not change in between.
            if (mtchCntxtForContainer_RPContainer != null && mtchCntxtForContainer_RPContainer.Count() > 0)
            {
                theContext_RPContainer = mtchCntxtForContainer_RPContainer.First();
                CHTWTHHLD2018.RPId = theContext_RPContainer.Id;
                CHTWTHHLD2018.RPIdentifier = theContext_RPContainer.EntityIdentifier;
                CHTWTHHLD2018.RPIdentifierScheme = theContext_RPContainer.EntityScheme;
                // Counts matching contexts, not elements.
                CHTWTHHLD2018.RPCount = mtchCntxtForContainer_RPContainer.Count();

                CHTWTHHLD2018.RPExists = true;
                // Positions are 1-based indexes into the full contextArray. Example: with matches
                // at array positions 2 and 5, RPOccurrenceIndex is 3 and RPLastOccurrenceIndex is
                // 6.
                CHTWTHHLD2018.RPOccurrenceIndex = (Array.IndexOf(contextArray, theContext_RPContainer)) + 1;
                CHTWTHHLD2018.RPLastOccurrenceIndex = (Array.IndexOf(contextArray, mtchCntxtForContainer_RPContainer.Last())) + 1;

                // The identifier is copied into the TFN field only when the scheme equals that URI
                // exactly; any other scheme leaves the field unset.
                if (CHTWTHHLD2018.RPIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    CHTWTHHLD2018.RPIdentifierTFN = CHTWTHHLD2018.RPIdentifier;
                }

                // The cast holds because the filter required a Duration period type. The dates
                // come from the first match only.
                CHTWTHHLD2018.RPStartDate = ((SBRDurationPeriod)theContext_RPContainer.Period).DurationStartAsDateObject;
                CHTWTHHLD2018.RPEndDate = ((SBRDurationPeriod)theContext_RPContainer.Period).DurationEndAsDateObject;

                RPContainer_SBRElements = new Dictionary<string, IList<SBRElement>>();
                // Each pass adds one context's elements to the shared dictionary and then reads
                // all the fields again, so the assignments run once per matching context.
                for (int i = 0; i < mtchCntxtForContainer_RPContainer.Count(); i++)
                {
                    theContext_RPContainer = mtchCntxtForContainer_RPContainer.ElementAt(i);

                    IList<SBRElement> listSbrElements = sbrDocument.ElementsByContextId[theContext_RPContainer.Id];
                    if (listSbrElements != null)
                    {
                        for (int ii = 0; ii < listSbrElements.Count(); ii++)
                        {
                            SBRElement theElement = listSbrElements[ii];
                            // Tuple members are skipped; only facts that sit directly under the
                            // root feed the name lookup.
                            if (theElement != null && !theElement.IsInTuple)
                            {
                                // A repeated name is appended in document order, so index 0 stays
                                // the first element seen across all matching contexts.
                                if (RPContainer_SBRElements.ContainsKey("{" + theElement.Namespace + "}" + theElement.Name))
                                {
                                    RPContainer_SBRElements["{" + theElement.Namespace + "}" + theElement.Name].Add(theElement);
                                }
                                else
                                {
                                    RPContainer_SBRElements.Add("{" + theElement.Namespace + "}" + theElement.Name, new List<SBRElement> { theElement });
                                }
                            }
                        }
                    }


                    //Reporting Party TYPE
                    CHTWTHHLD2018.CHTWTHHLD55 = CHTWTHHLD2018.RPStartDate;
                    // The period and identifier fields come from the first matched context and get
                    // the same value on every pass.
                    CHTWTHHLD2018.CHTWTHHLD56 = CHTWTHHLD2018.RPEndDate;
                    CHTWTHHLD2018.CHTWTHHLD68 = CHTWTHHLD2018.RPIdentifier;
                    // Only element [0] is read and tested for nil. If the first occurrence is nil
                    // the field stays unset even when a later duplicate has a value. Because the
                    // dictionary grows across passes, a later context can only fill names not seen
                    // before.
                    if (RPContainer_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}OrganisationNameDetails.OrganisationalName.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD2 = potentialElement[0].Value; }
                    if (RPContainer_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Identifiers.AustralianBusinessNumber.Identifier", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD80 = potentialElement[0].Value; }
                    // Decimal.Parse uses the current culture and throws FormatException on text
                    // such as "12abc", which ends Consume without a result.
                    if (RPContainer_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD10 = Decimal.Parse(potentialElement[0].Value); }
                    if (RPContainer_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}IncomeTax.PayAsYouGoWithholding.PaymentGross.Amount", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD9 = Decimal.Parse(potentialElement[0].Value); }
                }
            }



            IEnumerable<SBRContext> mtchCntxtForContainer_RPContainer2 = null;
            // Postal address contexts need a duration period and exactly two explicit dimensions:
            // party type ReportingParty and address usage POS. The two-dimension count keeps these
            // apart from the one-dimension reporting party contexts above, although both carry the
            // ReportingParty domain.
            SBRContext theContext_RPContainer2 = null;

            //Find a report party house postal addess information
            mtchCntxtForContainer_RPContainer2 = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                                        && c.Segment != null
                                                                        && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                                                        && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                                            && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
                                                                            && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd2 => dd2.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                                            && dd2.Dimension.EndsWith("}AddressUsageDimension") && ((SBRExplicitDimensionDomain)dd2).Domain.EndsWith("}POS") )
                                                                        ));


            Dictionary<string, IList<SBRElement>> RPContainer_SBRElements2 = new Dictionary<string, IList<SBRElement>>();

            if (mtchCntxtForContainer_RPContainer2 != null && mtchCntxtForContainer_RPContainer2.Count() > 0)
            {
                theContext_RPContainer2 = mtchCntxtForContainer_RPContainer2.First();
                CHTWTHHLD2018.RPPostalId = theContext_RPContainer2.Id;
                CHTWTHHLD2018.RPPostalIdentifier = theContext_RPContainer2.EntityIdentifier;
                CHTWTHHLD2018.RPPostalIdentifierScheme = theContext_RPContainer2.EntityScheme;
                CHTWTHHLD2018.RPPostalCount = mtchCntxtForContainer_RPContainer2.Count();

                CHTWTHHLD2018.RPPostalExists = true;
                // Same 1-based positions as in the reporting party section, counted against the
                // full context array rather than against postal contexts only.
                CHTWTHHLD2018.RPPostalOccurrenceIndex = (Array.IndexOf(contextArray, theContext_RPContainer2)) + 1;
                CHTWTHHLD2018.RPPostalLastOccurrenceIndex = (Array.IndexOf(contextArray, mtchCntxtForContainer_RPContainer2.Last())) + 1;

                if (CHTWTHHLD2018.RPPostalIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    CHTWTHHLD2018.RPPostalIdentifierTFN = CHTWTHHLD2018.RPPostalIdentifier;
                }

                CHTWTHHLD2018.RPPostalStartDate = ((SBRDurationPeriod)theContext_RPContainer2.Period).DurationStartAsDateObject;
                // The cast is valid for the same Duration filter reason as above.
                CHTWTHHLD2018.RPPostalEndDate = ((SBRDurationPeriod)theContext_RPContainer2.Period).DurationEndAsDateObject;

                RPContainer_SBRElements2 = new Dictionary<string, IList<SBRElement>>();
                // Same gather-and-read loop, but with its own dictionary, so postal elements never
                // mix with the reporting party's one-dimension facts.
                for (int i = 0; i < mtchCntxtForContainer_RPContainer2.Count(); i++)
                {
                    theContext_RPContainer2 = mtchCntxtForContainer_RPContainer2.ElementAt(i);

                    IList<SBRElement> listSbrElements = sbrDocument.ElementsByContextId[theContext_RPContainer2.Id];
                    if (listSbrElements != null)
                    {
                        for (int ii = 0; ii < listSbrElements.Count(); ii++)
                        {
                            SBRElement theElement = listSbrElements[ii];
                            if (theElement != null && !theElement.IsInTuple)
                            {
                                if (RPContainer_SBRElements2.ContainsKey("{" + theElement.Namespace + "}" + theElement.Name))
                                {
                                    RPContainer_SBRElements2["{" + theElement.Namespace + "}" + theElement.Name].Add(theElement);
                                }
                                else
                                {
                                    RPContainer_SBRElements2.Add("{" + theElement.Namespace + "}" + theElement.Name, new List<SBRElement> { theElement });
                                }
                            }
                        }
                    }

                    //Reporting Party House /Street Number and Street Name
                    if (RPContainer_SBRElements2.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.Line1.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD3 = potentialElement[0].Value; }
                    // Each address element is optional; a name that is missing leaves its field
                    // untouched.
                    if (RPContainer_SBRElements2.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.Line2.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD4 = potentialElement[0].Value; }
                    if (RPContainer_SBRElements2.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.LocalityName.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD5 = potentialElement[0].Value; }
                    if (RPContainer_SBRElements2.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.StateOrTerritory.Code", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD6 = potentialElement[0].Value; }
                    if (RPContainer_SBRElements2.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.Postcode.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD7 = potentialElement[0].Value; }
                    if (RPContainer_SBRElements2.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}AddressDetails.Country.Code", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD8 = potentialElement[0].Value; }
                }
            }




            IEnumerable<SBRContext> mtchCntxtForContainer_Trustee = null;
            // Trustee contexts need one explicit ReportPartyTypeDimension whose domain ends in
            // Trustee, in a duration period.
            SBRContext theContext_Trustee = null;

            //Find a trustee  information
            mtchCntxtForContainer_Trustee = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                                        && c.Segment != null
                                                                        && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                                                                        && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                                            && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Trustee")));
            Dictionary<string, IList<SBRElement>> Trustee_SBRElements = new Dictionary<string, IList<SBRElement>>();

            if (mtchCntxtForContainer_Trustee != null && mtchCntxtForContainer_Trustee.Count() > 0)
            {
                theContext_Trustee = mtchCntxtForContainer_Trustee.First();
                CHTWTHHLD2018.TrusteeId = theContext_Trustee.Id;
                CHTWTHHLD2018.TrusteeIdentifier = theContext_Trustee.EntityIdentifier;
                CHTWTHHLD2018.TrusteeIdentifierScheme = theContext_Trustee.EntityScheme;
                CHTWTHHLD2018.TrusteeCount = mtchCntxtForContainer_Trustee.Count();

                CHTWTHHLD2018.TrusteeExists = true;
                CHTWTHHLD2018.TrusteeOccurrenceIndex = (Array.IndexOf(contextArray, theContext_Trustee)) + 1;
                // Last index points at the final matching trustee context in array order.
                CHTWTHHLD2018.TrusteeLastOccurrenceIndex = (Array.IndexOf(contextArray, mtchCntxtForContainer_Trustee.Last())) + 1;

                // Trustee identifiers are checked against a different scheme URI from the
                // reporting party's, and only that scheme fills TrusteeIdentifierID.
                if (CHTWTHHLD2018.TrusteeIdentifierScheme == @"http://www.sbr.gov.au/id")
                {
                    CHTWTHHLD2018.TrusteeIdentifierID = CHTWTHHLD2018.TrusteeIdentifier;
                }

                CHTWTHHLD2018.TrusteeStartDate = ((SBRDurationPeriod)theContext_Trustee.Period).DurationStartAsDateObject;
                // End date of the first trustee context; any later matching contexts do not change
                // it.
                CHTWTHHLD2018.TrusteeEndDate = ((SBRDurationPeriod)theContext_Trustee.Period).DurationEndAsDateObject;

                Trustee_SBRElements = new Dictionary<string, IList<SBRElement>>();
                for (int i = 0; i < mtchCntxtForContainer_Trustee.Count(); i++)
                {
                    theContext_Trustee = mtchCntxtForContainer_Trustee.ElementAt(i);

                    IList<SBRElement> listSbrElements = sbrDocument.ElementsByContextId[theContext_Trustee.Id];
                    if (listSbrElements != null)
                    {
                        for (int ii = 0; ii < listSbrElements.Count(); ii++)
                        {
                            SBRElement theElement = listSbrElements[ii];
                            if (theElement != null && !theElement.IsInTuple)
                            {
                                if (Trustee_SBRElements.ContainsKey("{" + theElement.Namespace + "}" + theElement.Name))
                                {
                                    Trustee_SBRElements["{" + theElement.Namespace + "}" + theElement.Name].Add(theElement);
                                }
                                else
                                {
                                    Trustee_SBRElements.Add("{" + theElement.Namespace + "}" + theElement.Name, new List<SBRElement> { theElement });
                                }
                            }
                        }
                    }

                    //Trustee’s general information
                    if (Trustee_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Area.Code", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD18 = potentialElement[0].Value; }
                    // Phone, name and ABN element names also occur in other sections, but here
                    // they are read from Trustee_SBRElements, so the same name feeds different
                    // fields depending on its context.
                    if (Trustee_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Minimal.Number", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD19 = potentialElement[0].Value; }
                    if (Trustee_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.Title.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD11 = potentialElement[0].Value; }
                    if (Trustee_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.FamilyName.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD12 = potentialElement[0].Value; }
                    if (Trustee_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.NameSuffix.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD13 = potentialElement[0].Value; }
                    if (Trustee_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.GivenName.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD14 = potentialElement[0].Value; }
                    if (Trustee_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.OtherGivenName.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD15 = potentialElement[0].Value; }
                    if (Trustee_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}OrganisationNameDetails.OrganisationalName.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD16 = potentialElement[0].Value; }
                    if (Trustee_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Identifiers.AustralianBusinessNumber.Identifier", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD17 = potentialElement[0].Value; }
                }
            }

            IEnumerable<SBRContext> mtchCntxtForContainer_INT = null;
            // Intermediary declaration contexts need two explicit dimensions: a party type ending
            // in Intermediary and a declaration type ending in TrueAndCorrect.
            SBRContext theContext_INT = null;
            //Find a intermediary declaration information
            mtchCntxtForContainer_INT = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                                        && c.Segment != null
                                                                        && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                                                        && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                                            && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Intermediary"))
                                                                            && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd2 => dd2.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                                            && dd2.Dimension.EndsWith("}DeclarationTypeDimension") && ((SBRExplicitDimensionDomain)dd2).Domain.EndsWith("}TrueAndCorrect") )
                                                                        ));


            Dictionary<string, IList<SBRElement>> INT_SBRElements = new Dictionary<string, IList<SBRElement>>();

            if (mtchCntxtForContainer_INT != null && mtchCntxtForContainer_INT.Count() > 0)
            {
                theContext_INT = mtchCntxtForContainer_INT.First();
                CHTWTHHLD2018.INTTrueAndCorrectId = theContext_INT.Id;
                CHTWTHHLD2018.INTTrueAndCorrectIdentifier = theContext_INT.EntityIdentifier;
                CHTWTHHLD2018.INTTrueAndCorrectIdentifierScheme = theContext_INT.EntityScheme;
                CHTWTHHLD2018.INTTrueAndCorrectCount = mtchCntxtForContainer_INT.Count();

                CHTWTHHLD2018.INTTrueAndCorrectExists = true;
                CHTWTHHLD2018.INTTrueAndCorrectOccurrenceIndex = (Array.IndexOf(contextArray, theContext_INT)) + 1;
                CHTWTHHLD2018.INTTrueAndCorrectLastOccurrenceIndex = (Array.IndexOf(contextArray, mtchCntxtForContainer_INT.Last())) + 1;

                // Only an exact match with the ABN scheme URI fills the ABN field.
                if (CHTWTHHLD2018.INTTrueAndCorrectIdentifierScheme == @"http://www.abr.gov.au/abn")
                {
                    CHTWTHHLD2018.INTTrueAndCorrectIdentifierABN = CHTWTHHLD2018.INTTrueAndCorrectIdentifier;
                }

                CHTWTHHLD2018.INTTrueAndCorrectStartDate = ((SBRDurationPeriod)theContext_INT.Period).DurationStartAsDateObject;
                // Declaration periods come from the first intermediary context, like the other
                // sections.
                CHTWTHHLD2018.INTTrueAndCorrectEndDate = ((SBRDurationPeriod)theContext_INT.Period).DurationEndAsDateObject;

                INT_SBRElements = new Dictionary<string, IList<SBRElement>>();
                for (int i = 0; i < mtchCntxtForContainer_INT.Count(); i++)
                {
                    theContext_INT = mtchCntxtForContainer_INT.ElementAt(i);

                    IList<SBRElement> listSbrElements = sbrDocument.ElementsByContextId[theContext_INT.Id];
                    if (listSbrElements != null)
                    {
                        for (int ii = 0; ii < listSbrElements.Count(); ii++)
                        {
                            SBRElement theElement = listSbrElements[ii];
                            if (theElement != null && !theElement.IsInTuple)
                            {
                                if (INT_SBRElements.ContainsKey("{" + theElement.Namespace + "}" + theElement.Name))
                                {
                                    INT_SBRElements["{" + theElement.Namespace + "}" + theElement.Name].Add(theElement);
                                }
                                else
                                {
                                    INT_SBRElements.Add("{" + theElement.Namespace + "}" + theElement.Name, new List<SBRElement> { theElement });
                                }
                            }
                        }
                    }

                    //Intermediary Declaration
                    CHTWTHHLD2018.CHTWTHHLD83 = CHTWTHHLD2018.INTTrueAndCorrectIdentifier;
                    // CHTWTHHLD83 just above takes the context's entity identifier, not an element
                    // value.
                    if (INT_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonUnstructuredName.FullName.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD84 = potentialElement[0].Value; }
                    if (INT_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.Position.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD85 = potentialElement[0].Value; }
                    if (INT_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Area.Code", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD86 = potentialElement[0].Value; }
                    if (INT_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Minimal.Number", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD87 = potentialElement[0].Value; }
                    if (INT_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Identifiers.TaxAgentNumber.Identifier", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD88 = potentialElement[0].Value; }
                    // DateTime.Parse throws on text it cannot read, unlike AsDate, which returns
                    // MinValue. It parses with the current culture.
                    if (INT_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.Signature.Date", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD89 = DateTime.Parse(potentialElement[0].Value); }
                    // ToBoolean gives null for text other than 0, 1, true or false, so the field
                    // can be null even when the element is present and not nil.
                    if (INT_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.StatementAccepted.Indicator", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD90 = ToBoolean(potentialElement[0].Value); }
                    if (INT_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.SignatoryIdentifier.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD91 = potentialElement[0].Value; }
                }
            }





            IEnumerable<SBRContext> mtchCntxtForContainer_RP = null;
            // Reporting party declaration contexts use the same dimension pair as the intermediary
            // section, but with ReportingParty. They differ from the postal contexts only in the
            // second dimension, TrueAndCorrect instead of POS.
            SBRContext theContext_RP = null;
            //Find a reporting party declaration information
            mtchCntxtForContainer_RP = contextArray.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                                        && c.Segment != null
                                                                        && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                                                        && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                                            && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
                                                                            && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd2 => dd2.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                                            && dd2.Dimension.EndsWith("}DeclarationTypeDimension") && ((SBRExplicitDimensionDomain)dd2).Domain.EndsWith("}TrueAndCorrect") )
                                                                        ));


            Dictionary<string, IList<SBRElement>> RP_SBRElements = new Dictionary<string, IList<SBRElement>>();

            if (mtchCntxtForContainer_RP != null && mtchCntxtForContainer_RP.Count() > 0)
            {
                theContext_RP = mtchCntxtForContainer_RP.First();
                // These metadata fields describe the first declaration context only.
                CHTWTHHLD2018.RPTrueAndCorrectId = theContext_RP.Id;
                CHTWTHHLD2018.RPTrueAndCorrectIdentifier = theContext_RP.EntityIdentifier;
                CHTWTHHLD2018.RPTrueAndCorrectIdentifierScheme = theContext_RP.EntityScheme;
                CHTWTHHLD2018.RPTrueAndCorrectCount = mtchCntxtForContainer_RP.Count();

                CHTWTHHLD2018.RPTrueAndCorrectExists = true;
                CHTWTHHLD2018.RPTrueAndCorrectOccurrenceIndex = (Array.IndexOf(contextArray, theContext_RP)) + 1;
                CHTWTHHLD2018.RPTrueAndCorrectLastOccurrenceIndex = (Array.IndexOf(contextArray, mtchCntxtForContainer_RP.Last())) + 1;

                if (CHTWTHHLD2018.RPTrueAndCorrectIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
                {
                    CHTWTHHLD2018.RPTrueAndCorrectIdentifierTFN = CHTWTHHLD2018.RPTrueAndCorrectIdentifier;
                }

                CHTWTHHLD2018.RPTrueAndCorrectStartDate = ((SBRDurationPeriod)theContext_RP.Period).DurationStartAsDateObject;
                CHTWTHHLD2018.RPTrueAndCorrectEndDate = ((SBRDurationPeriod)theContext_RP.Period).DurationEndAsDateObject;

                RP_SBRElements = new Dictionary<string, IList<SBRElement>>();
                // Same accumulating loop as the earlier sections, with its own dictionary.
                for (int i = 0; i < mtchCntxtForContainer_RP.Count(); i++)
                {
                    theContext_RP = mtchCntxtForContainer_RP.ElementAt(i);

                    IList<SBRElement> listSbrElements = sbrDocument.ElementsByContextId[theContext_RP.Id];
                    if (listSbrElements != null)
                    {
                        for (int ii = 0; ii < listSbrElements.Count(); ii++)
                        {
                            SBRElement theElement = listSbrElements[ii];
                            if (theElement != null && !theElement.IsInTuple)
                            {
                                if (RP_SBRElements.ContainsKey("{" + theElement.Namespace + "}" + theElement.Name))
                                {
                                    RP_SBRElements["{" + theElement.Namespace + "}" + theElement.Name].Add(theElement);
                                }
                                else
                                {
                                    RP_SBRElements.Add("{" + theElement.Namespace + "}" + theElement.Name, new List<SBRElement> { theElement });
                                }
                            }
                        }
                    }

                    //Reporting Party Declaration
                    CHTWTHHLD2018.CHTWTHHLD82 = CHTWTHHLD2018.RPTrueAndCorrectIdentifier;
                    // Field numbers here do not follow the element order: the phone number goes to
                    // CHTWTHHLD79, the tax agent number to CHTWTHHLD76 and the signatory to
                    // CHTWTHHLD81. Check the target field when adding or moving a line.
                    if (RP_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonUnstructuredName.FullName.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD73 = potentialElement[0].Value; }
                    if (RP_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}PersonNameDetails.Position.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD74 = potentialElement[0].Value; }
                    if (RP_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Area.Code", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD75 = potentialElement[0].Value; }
                    if (RP_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}ElectronicContact.Telephone.Minimal.Number", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD79 = potentialElement[0].Value; }
                    if (RP_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Identifiers.TaxAgentNumber.Identifier", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD76 = potentialElement[0].Value; }
                    // Same DateTime.Parse behaviour as the intermediary date: culture-dependent,
                    // and it throws on unreadable text.
                    if (RP_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.Signature.Date", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD77 = DateTime.Parse(potentialElement[0].Value); }
                    if (RP_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.StatementAccepted.Indicator", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD78 = ToBoolean(potentialElement[0].Value); }
                    if (RP_SBRElements.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhld}Declaration.SignatoryIdentifier.Text", out potentialElement) && !potentialElement[0].IsNil) { CHTWTHHLD2018.CHTWTHHLD81 = potentialElement[0].Value; }
                }
            }

            // Returned whether or not any context matched; callers check the Exists flags to see
            // which sections were found.
            return CHTWTHHLD2018;
        }
    }
}
