/*
 * Turns a parsed SBR XBRL document into a TRTAMI2018 object. It sorts the document's contexts by
 * period type and dimension members and copies the facts reported in each kind of context into
 * numbered properties. Consume runs a fixed series of independent sections over one array of
 * contexts. Each section filters that array, records the first match's identity, period and
 * position, then groups the matching contexts' top-level facts by a "{namespace}name" key and
 * reads the wanted keys from that map. Text facts are copied as they are, while indicators,
 * amounts, counts and dates are converted with ToBoolean and the framework parsers. In validation
 * mode an overridable hook runs first and may add entries to the error list that Consume hands
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;


namespace Pribeza.EN.IntegrationServices.CodeGenerationTRTAMI
{
    /// <summary>
    /// Keeps no per-document state in fields: each Consume call builds its own result, error list
    /// and element maps. Subclasses change behaviour only through the virtual
    /// ValidateUnsupportedRules hook.
    /// </summary>
    public class TRTAMI2018Consumer
    {
        private static Regex StripWhitespace = new Regex(@"\s*");

        /// <summary>
        /// Reads an XBRL boolean text. "1" and "0" become true and false, "true" and "false" in any
        /// letter case are accepted, and every other input, including null and empty, gives null
        /// rather than false. Callers can therefore tell an unreadable indicator from a false one.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            // Null becomes an empty string so the comparisons below never see null, and trimming
            // lets " 1 " count as "1".
            var normalisedInput = (str ?? "").Trim();
            // Only these two digit strings take this path. "2" or "01" fall through to TryParse,
            // which rejects them and returns null.
            if (normalisedInput == "0" || normalisedInput == "1")
            {
                // "1" parses to 1 and Convert.ToBoolean(1) is true; "0" gives 0 and false.
                return Convert.ToBoolean(Convert.ToInt32(normalisedInput));
            }
            bool result;
            // bool.TryParse accepts "True", "false", "TRUE" and so on. An empty string or text
            // such as "yes" fails, and the nullable null is returned instead of the parser's
            // default false.
            return bool.TryParse(normalisedInput, out result) ? (bool?)result : null;
        }

        /// <summary>
        /// Null gives an empty string; otherwise Boolean's own text, "True" or "False", with a
        /// capital letter.
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            if (!val.HasValue) { return string.Empty; }
            else { return val.ToString(); }
        }

        /// <summary>
        /// Null gives an empty string; otherwise DateTime's default ToString, which formats with
        /// the current culture's date and time patterns.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            if (!val.HasValue) { return string.Empty; }
            else { return val.ToString(); }
        }

        /// <summary>
        /// Derives the location of an SBR element based on the xpath syntax.
        /// </summary>
        /// <param name="sbrElement">The SBR element.</param>
        /// <param name="addOccurrenceIndex">If set to <c>true</c> [add occurrence index].</param>
        /// <returns>The xpath location of the SBR element.</returns>
        private static string DeriveSbrElementLocation(Au.Gov.Sbr.Xbrl.Metadata.SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            // The root step is the prefix for every top-level element. It is also returned as-is
            // for a null element, which ends the recursion when an element in a tuple has no
            // parent tuple.
            const string xbrlDocumentRoot = "/xbrli:xbrl";
            // Retrieve the tuple the element belongs to.
            if (sbrElement == null) { return xbrlDocumentRoot; }
            // NOTE:  OccurrenceIndex is zero based.  Add 1 to get the position of the element as per xpath syntax.
            var sbrElementOccurrencePosn = sbrElement.OccurrenceIndex + 1;
            // Only the steps built by the recursive calls get a position predicate. Those calls
            // pass true, while the outermost call keeps the default false, so the leaf step has no
            // index.
            string elementLocation;
            // When addOccurrenceIndex is true, the step carries a 1-based position predicate built
            // from OccurrenceIndex.
            if (addOccurrenceIndex)
            {
                // Example: prefix "ns", name "Item" and OccurrenceIndex 2 give "/ns:Item[3]",
                // which selects the third such element among its siblings.
                elementLocation = string.Concat("/", sbrElement.NamespacePrefix, ":", sbrElement.Name, "[", sbrElementOccurrencePosn, "]");
            }
            else
            {
                // Without the predicate the step matches every sibling of that name, as used for
                // the element whose own location is being derived.
                elementLocation = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
            }

            // Add the parent location
            if (sbrElement.IsInTuple)
            {
                // Recursively call down the tree
                elementLocation = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + elementLocation;
            }
            else
            {
                // A top-level element hangs directly under the XBRL root, giving for example
                // "/xbrli:xbrl/ns:A".
                elementLocation = xbrlDocumentRoot + elementLocation;
            }
            // Trace for fact ns:B inside top-level tuple ns:T with OccurrenceIndex 0. The leaf
            // step is "/ns:B". The parent call returns "/xbrli:xbrl/ns:T[1]", so the result is
            // "/xbrli:xbrl/ns:T[1]/ns:B". Deeper nesting adds one indexed step per tuple level.
            return elementLocation;
        }

        #region helper methods
        /// <summary>
        /// Determines whether the string representation of the field matches the regular expression specified within.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            // A null value never matches, even under a pattern such as ".*" that would match an
            // empty string.
            if (field == null) { return false; }
            // The integer is turned into its digit string first, so 2018 is tested as "2018".
            // Regex.IsMatch finds a match anywhere in the text unless the pattern is anchored, so
            // a prefix test needs "^20" rather than "20".
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        /// <summary>
        /// Determines whether the string representation of the field matches the regular expression specified within.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            // Null short-circuits to false before the regex runs, so callers need no separate null
            // check.
            if (field == null) { return false; }
            // The options are passed through unchanged. RegexOptions.IgnoreCase, for example, lets
            // "abc" match the pattern "ABC"; the default None compares case-sensitively.
            return Regex.IsMatch(field, expression, options);
        }

        /// <summary>
        /// TryParses the date straight from the output into a DateTime datatype object
        /// </summary>
        /// <param name="dateAsString"></param>
        /// <returns></returns>
        public DateTime AsDate(string dateAsString)
        {
            // DateTime.MinValue is the fallback. A null, empty or unparseable string all come back
            // as MinValue, and a caller cannot tell these cases apart from each other.
            var result = DateTime.MinValue;
            DateTime parsedDate;
            // TryParse reads the text with the current culture's date patterns and never throws,
            // unlike the DateTime.Parse calls used in Consume.
            if (DateTime.TryParse(dateAsString, out parsedDate)) { result = parsedDate; }
            return result;
        }
        #endregion

        /// <summary>
        /// Consumes the specified SBR document.
        /// </summary>
        /// <param name="sbrDocument">The SBR document.</param>
        /// <returns></returns>
        public TRTAMI2018 Consume(SBRDocument sbrDocument)
        {
            // Holds the error list that the three-argument overload always assigns; this overload
            // does not return it.
            List<DataContracts.ProcessMessageDocument> errors;
            // With validationMode false the hook never runs, and the extraction adds no entries,
            // so the discarded list is always empty here.
            return Consume(sbrDocument, false, out errors);
        }

        /// <summary>
        /// Before consuming the SBR document for validation mode, this method can be overriden to validate unsupported aspects.  Any errors detected should be added to the errors collection.
        /// </summary>
        /// <param name="sbrDocument">The SBR document.</param>
        /// <param name="populatedReportElementsMap">The populated report elements map.</param>
        /// <param name="contextArray">The context array.</param>
        /// <param name="errors">The errors.</param>
        /// <remarks>This method does nothing and is left to be overriden by Serivce Stubs if necessary.</remarks>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<DataContracts.ProcessMessageDocument> errors)
        {
        }

        /// <summary>
        /// Consumes the specified SBR document.
        /// </summary>
        /// <param name="sbrDocument">The SBR document.</param>
        /// <param name="validationMode">if set to <c>true</c>, perform in validation mode; otherwise perform in consumption mode.</param>
        /// <param name="errors">The collection of errors.  This will be empty if in consumption mode and only populated if validation errors are detected when validating.</param>
        /// <returns></returns>
        public TRTAMI2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<DataContracts.ProcessMessageDocument> errors)
        {
            // A new result is returned even when no context matches. Every property of a section
            // whose contexts are absent keeps its default value.
            var result = new TRTAMI2018();
            // The out list is always a new, non-null list. Nothing in the extraction below adds to
            // it, so only the ValidateUnsupportedRules hook can put entries there.
            errors = new List<DataContracts.ProcessMessageDocument>();
            // Get all contexts for consumption.
            var contextArray = sbrDocument.ContextsMap.Values.ToArray();

            // A document without a populated-element map still hands the hook a non-null, empty
            // dictionary.
            var populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            // The hook runs before any extraction and sees the raw contexts, not the result being
            // built. It only runs when a caller uses this overload with true.
            if (validationMode)
            {
                // Whatever an override appends to errors reaches the caller through the out
                // parameter, because the same list instance is passed.
                ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
            }

            // Shared out target for every TryGetValue below. After a lookup it holds the list for
            // that key, or null when the key is absent. The && in each test stops index [0] being
            // read in that case.
            var sbrElementCollection = (IList<SBRElement>)null;

            #region RPDurationContextId-Code
            /* report */

            var RPContextCollection = (from c in contextArray
                                       where c.Period != null
                                           && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                           && c.Segment != null
                                           && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                                           && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                               && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                               && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
                                       select c);
            // Each section resets this map, so facts gathered for one family of contexts never
            // appear in another family's lookups.
            var elementsMap = new Dictionary<String, IList<SBRElement>>();

            // Matches duration contexts whose segment carries exactly one dimension: the explicit
            // ReportPartyTypeDimension with a domain ending in ReportingParty. The Count == 1 test
            // keeps out contexts that add address, trustee, sequence or declaration dimensions.
            // EndsWith on a "}"-led suffix checks only the local part of a "{namespace}name"
            // string. The query is deferred, so each Count(), First(), Last() and ElementAt()
            // below re-runs the filter over contextArray, always in the array's order.
            if (RPContextCollection != null && RPContextCollection.Count() > 0)
            {
                // set  context properties for RPContext
                var RPContext = RPContextCollection.First();

                // Identity fields describe only the first matching context in contextArray order,
                // even when several match.
                result.RPId = RPContext.Id;
                result.RPIdentifier = RPContext.EntityIdentifier;
                result.RPIdentifierScheme = RPContext.EntityScheme;
                // Count is the number of matching contexts. A value above 1 shows duplicates that
                // the single-valued fields cannot hold.
                result.RPCount = RPContextCollection.Count();
                result.RPExists = true;
                // Positions are 1-based indexes into contextArray, not into the filtered set. With
                // contextArray [A, RP1, B, RP2], RPOccurrenceIndex is 2, RPLastOccurrenceIndex is
                // 4 and RPCount is 2.
                result.RPOccurrenceIndex = Array.IndexOf(contextArray, RPContext) + 1;
                result.RPLastOccurrenceIndex = Array.IndexOf(contextArray, RPContextCollection.Last()) + 1;
                // The identifier is copied to RPIdentifierTFN only when the scheme string matches
                // exactly, case included. Any other scheme leaves that property unset while
                // RPIdentifier still holds the value.
                if (result.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn") { result.RPIdentifierTFN = result.RPIdentifier; }

                // The filter admitted only Duration periods, and this cast relies on that. Start
                // and end dates come from the first matching context alone.
                result.RPStartDate = ((SBRDurationPeriod)RPContext.Period).DurationStartAsDateObject;
                result.RPEndDate = ((SBRDurationPeriod)RPContext.Period).DurationEndAsDateObject;

                #region Fact Extraction for RPContext_LinkableElementId_RP_STARTDATE_10165_485549

                // This map is created once, outside the loop, so it accumulates across contexts.
                // While the i-th context is handled, the map holds the facts of contexts 0 to i,
                // and each key's list keeps them in that order.
                elementsMap = new Dictionary<string, IList<SBRElement>>();

                // Every fact assignment below sits inside this loop and runs once per matching
                // context. The last pass reads a map holding all contexts' facts; with a single
                // context the effect is one read of each fact.
                for (int i = 0; i < RPContextCollection.Count(); i++)
                {
                    RPContext = RPContextCollection.ElementAt(i);
                    // ElementsByContextId is indexed by the context's Id. A null list means the
                    // context has no facts, and only the grouping is skipped; the assignments
                    // still run.
                    var elementCollection = sbrDocument.ElementsByContextId[RPContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            // Facts nested inside a tuple are left out, and so are null slots.
                            // Only top-level facts of the context reach the map.
                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                // Keys use the "{namespace}name" form. The same element reported
                                // in two matching contexts lands in one list, with the earlier
                                // context's fact first.
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                // The first occurrence of a key starts a one-element list. Later
                                // occurrences append to it through the branch above.
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // Report
                    result.TRTAMI2 = result.RPStartDate;
					
                    result.TRTAMI3 = result.RPEndDate;
					
                    // Like TRTAMI2 and TRTAMI3 just above, this value comes from the first
                    // matching context, not from a fact. It is therefore filled even when the
                    // context carries no facts at all.
                    result.TRTAMI4 = result.RPIdentifier;

                    // Every fact below follows the same rule. The key must exist and its first
                    // element must not be nil, and only [0] is read. Later duplicates are ignored,
                    // and a nil first element leaves the property unset even if a later element
                    // holds a value.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Report.TargetFinancial.Year", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // int.Parse uses the current culture and throws on text such as "2018.0"
                        // or an empty value. That exception leaves Consume with no result returned
                        // and nothing added to errors.
                        result.TRTAMI1 = int.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Identifiers.AustralianBusinessNumber.Identifier", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // Text facts are copied verbatim, with no trimming, length check or format
                        // check.
                        result.TRTAMI5 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Report.Amendment.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // ToBoolean maps "true" or "1" to true and "false" or "0" to false, and
                        // gives null for anything else. An unreadable indicator therefore ends up
                        // null rather than false.
                        result.TRTAMI6 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Report.AmendmentType.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI7 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Report.AmendmentReason.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI8 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Report.AmendmentSequence.Number", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // decimal.Parse uses the default NumberStyles.Number and the current
                        // culture. A leading sign, a decimal point and group separators are
                        // allowed, but exponent text such as "1E3" throws.
                        result.TRTAMI9 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}OrganisationNameDetails.OrganisationalName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI10 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.TrustComponentDeficitOffset.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // Amounts are stored as decimal, keeping the reported digits exactly. For
                        // example, "-150.75" becomes -150.75m with no rounding.
                        result.TRTAMI35 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.TrustShortfallIncome.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI36 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.TrustExcessOffset.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI39 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.TrustComponentNotReflected.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI40 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}FinancialInstitutionAccount.BankStateBranch.Number", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI41 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}FinancialInstitutionAccount.FinancialInstitutionAccount.Number", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI42 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}FinancialInstitutionAccount.FinancialInstitutionAccountName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI43 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}OrganisationDetails.MainIncomeActivity.Description", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI44 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}OrganisationDetails.OrganisationIndustry2006Extended.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI45 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Income.Interest.EarlyPaymentCredit.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI46 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}InternationalDealings.RelatedPartiesTransactionsExcessAggregateValue.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI47 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Liabilities.ThinCapitalisation.ProvisionsApplied.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI48 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Expense.Interest.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI49 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Expense.Royalties.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI50 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}InternationalDealings.TransactionsWithTaxHavenCountries.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI137 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}InternationalDealings.TransactionControlTaxHavenCountries.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI138 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Income.TrustEstateIncome.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI73 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.MultiClassTreatment.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI102 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.MultiClassTreatment.Count", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // Counts are parsed as decimal, not int, so "3" becomes 3m and a
                        // fractional text such as "2.5" is also accepted.
                        result.TRTAMI103 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.MultiClassTransfer.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI104 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    // Property numbers do not follow the order of the elements. Each assignment is
                    // tied to its property only by the key string it looks up.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Elections.ManagedInvestmentTrusts.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI32 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.AttributionManagedInvestmentTrustStapledStructure.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI112 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Assets.PropertyPlantAndEquipment.DepreciatingAssets.FirstDeductedSelfAssessedEffectiveLife.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI63 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Assets.PropertyPlantAndEquipment.DepreciatingAssets.EffectiveLifeRecalculation.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI64 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Expense.DepreciationAllowableDeduction.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI118 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Expense.CapitalExpenditureSpecifiedAllowableDeduction.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI71 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Expense.CapitalWorksDeduction.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI140 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Expense.DividendInterestRoyalty.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI121 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Income.TrustDistributions.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI108 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Expense.ReturnsPaidDeduction.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI111 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.Deduction.EligibleInvestmentBusiness.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI113 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.Deduction.CreditsEligibleTotal.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI114 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.RentalSafeHarbour.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI116 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.EligibleInvestmentBusinessSafeHarbour.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI115 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.Deduction.NonEligibleInvestmentBusinessPercentage.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI141 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.AttributionManagedInvestmentTrustRelatedEntitiesPayment.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI117 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.RelatedEntitiesPaymentsReceived.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI142 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Report.Statement.Summary.PaymentRefundOrNil.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI33 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Lodgment.FinalReturn.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI34 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}RegulatoryDisclosures.GeneralInformationAboutFinancialStatements.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI101 = sbrElementCollection[0].Value;
                    }

                    // The last fact of the reporting-party duration family. Parsing errors in any
                    // assignment above stop the whole Consume call, including all later sections.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Report.CompletionHours.Number", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI74 = decimal.Parse(sbrElementCollection[0].Value);
                    }
                }
                #endregion
            }

            #endregion

            #region RPInstantContextId-Code

            /* report */

            var RPInstantContextCollection = (from c in contextArray
                                              where c.Period != null
                                                  && c.Period.PeriodType == SBRPeriod_PeriodType.Instant
                                                  && c.Segment != null
                                                  && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                                                  && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                      && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                      && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))
                                              select c);
            // Reset so the instant section starts without the duration facts gathered above.
            elementsMap = new Dictionary<String, IList<SBRElement>>();

            // The same single-dimension reporting-party test as the duration section, but for
            // Instant periods. A document may carry both kinds of context, and each feeds only its
            // own properties.
            if (RPInstantContextCollection != null && RPInstantContextCollection.Count() > 0)
            {
                // set  context properties for RPInstantContext
                var RPInstantContext = RPInstantContextCollection.First();

                // Identity fields come from the first matching instant context. The same
                // identifier may appear in RPIdentifier when both families exist, but the two are
                // stored separately.
                result.RPInstantId = RPInstantContext.Id;
                result.RPInstantIdentifier = RPInstantContext.EntityIdentifier;
                result.RPInstantIdentifierScheme = RPInstantContext.EntityScheme;
                result.RPInstantCount = RPInstantContextCollection.Count();
                result.RPInstantExists = true;
                // This is a 1-based position in contextArray. For example, an instant context at
                // array index 4 gives RPInstantOccurrenceIndex 5.
                result.RPInstantOccurrenceIndex = Array.IndexOf(contextArray, RPInstantContext) + 1;
                result.RPInstantLastOccurrenceIndex = Array.IndexOf(contextArray, RPInstantContextCollection.Last()) + 1;
                if (result.RPInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn") { result.RPInstantIdentifierTFN = result.RPInstantIdentifier; }

                // Instant contexts carry one date instead of a start and end. The cast relies on
                // the filter's Instant test.
                result.RPInstantInstantDate = ((SBRInstantPeriod)RPInstantContext.Period).InstantAsDateObject;

                // Accumulates across all matching instant contexts, in the same way as the
                // duration map.
                elementsMap = new Dictionary<string, IList<SBRElement>>();

                for (int i = 0; i < RPInstantContextCollection.Count(); i++)
                {
                    RPInstantContext = RPInstantContextCollection.ElementAt(i);
                    var elementCollection = sbrDocument.ElementsByContextId[RPInstantContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // The balance figures TRTAMI57 to TRTAMI60 are read only from instant
                    // contexts. The same elements reported in a duration context would not reach
                    // these properties.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Assets.CurrentTotal.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI57 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Assets.Total.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI58 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Liabilities.CurrentTotal.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI59 = decimal.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Liabilities.Total.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI60 = decimal.Parse(sbrElementCollection[0].Value);
                    }
                }
            }

            #endregion

            #region RPPOSIdentifier-Report-POS-LastFilingAddress

            /* RPPOSIdentifier-Report-POS-LastFilingAddress */

            var RPPOSContextCollection = (from c in contextArray
                                          where c.Period != null
                                              && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                              && c.Segment != null
                                              && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                              && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                  && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                                              && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                  && dd.Dimension.EndsWith("}AddressUsageDimension")
                                                  && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}POS")))
                                          select c);
            // Fresh map for the current-postal-address family.
            elementsMap = new Dictionary<String, IList<SBRElement>>();

            // Requires exactly two dimensions: ReportingParty and the explicit
            // AddressUsageDimension with a domain ending in POS. In each Any lambda the cast to
            // SBRExplicitDimensionDomain is only reached after the DimensionType == Explicit test
            // succeeds, because && stops at the first false operand.
            if (RPPOSContextCollection != null && RPPOSContextCollection.Count() > 0)
            {
                // set  context properties for RPPOSContext
                var RPPOSContext = RPPOSContextCollection.First();

                // The address context gets its own Id, count and positions, kept apart from the
                // plain reporting-party context.
                result.RPPOSId = RPPOSContext.Id;
                result.RPPOSIdentifier = RPPOSContext.EntityIdentifier;
                result.RPPOSIdentifierScheme = RPPOSContext.EntityScheme;
                result.RPPOSCount = RPPOSContextCollection.Count();
                result.RPPOSExists = true;
                // The first and last positions span every two-dimension POS context. With only one
                // match, both values are equal.
                result.RPPOSOccurrenceIndex = Array.IndexOf(contextArray, RPPOSContext) + 1;
                result.RPPOSLastOccurrenceIndex = Array.IndexOf(contextArray, RPPOSContextCollection.Last()) + 1;
                if (result.RPPOSIdentifierScheme == "http://www.pribeza.gov.au/tfn") { result.RPPOSIdentifierTFN = result.RPPOSIdentifier; }

                // Period dates of the first POS context; the filter guarantees a duration period
                // here.
                result.RPPOSStartDate = ((SBRDurationPeriod)RPPOSContext.Period).DurationStartAsDateObject;
                result.RPPOSEndDate = ((SBRDurationPeriod)RPPOSContext.Period).DurationEndAsDateObject;

                // Accumulates the facts of all matching POS contexts, the first context's facts
                // ahead of later ones under each key.
                elementsMap = new Dictionary<string, IList<SBRElement>>();

                for (int i = 0; i < RPPOSContextCollection.Count(); i++)
                {
                    RPPOSContext = RPPOSContextCollection.ElementAt(i);
                    var elementCollection = sbrDocument.ElementsByContextId[RPPOSContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // Address facts use generic element names. Which property they fill depends
                    // only on the context family, so the same Line1 element feeds TRTAMI12 here
                    // and TRTAMI18 in the previous-address section.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Line1.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI12 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Line2.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI13 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.LocalityName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI14 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.StateOrTerritory.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI15 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Postcode.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The postcode is kept as text, so leading zeros such as "0800" survive,
                        // which a numeric parse would drop.
                        result.TRTAMI16 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Country.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The country code is copied as reported; no default is filled when it is
                        // absent.
                        result.TRTAMI17 = sbrElementCollection[0].Value;
                    }
                }
            }

            #endregion

            #region RPPOSPrevIdentifier-Report-POS-PreviousAddress

            /* RPPOSPrevIdentifier-Report-POS-PreviousAddress */

            var RPPOSPrevContextCollection = (from c in contextArray
                                              where c.Period != null
                                                  && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                  && c.Segment != null
                                                  && c.Segment.ExplicitOrTypedDimensionDomains.Count == 3
                                                  && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                      && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                      && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                                                  && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                      && dd.Dimension.EndsWith("}AddressUsageDimension")
                                                      && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}POS")))
                                                  && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                      && dd.Dimension.EndsWith("}DataCurrencyDimension")
                                                      && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Previous")))
                                              select c);
            // Fresh map so previous-address facts never mix with the current-address facts above.
            elementsMap = new Dictionary<String, IList<SBRElement>>();

            // Three dimensions: ReportingParty, POS address usage and DataCurrencyDimension with a
            // domain ending in Previous. The POS filter above demands a count of exactly 2, so a
            // context matched here can never also match there.
            if (RPPOSPrevContextCollection != null && RPPOSPrevContextCollection.Count() > 0)
            {
                // set  context properties for RPPOSPrevContext
                var RPPOSPrevContext = RPPOSPrevContextCollection.First();

                // Identity of the first previous-address context, with its own TFN copy under the
                // same exact-scheme rule.
                result.RPPOSPrevId = RPPOSPrevContext.Id;
                result.RPPOSPrevIdentifier = RPPOSPrevContext.EntityIdentifier;
                result.RPPOSPrevIdentifierScheme = RPPOSPrevContext.EntityScheme;
                result.RPPOSPrevCount = RPPOSPrevContextCollection.Count();
                result.RPPOSPrevExists = true;
                result.RPPOSPrevOccurrenceIndex = Array.IndexOf(contextArray, RPPOSPrevContext) + 1;
                result.RPPOSPrevLastOccurrenceIndex = Array.IndexOf(contextArray, RPPOSPrevContextCollection.Last()) + 1;
                if (result.RPPOSPrevIdentifierScheme == "http://www.pribeza.gov.au/tfn") { result.RPPOSPrevIdentifierTFN = result.RPPOSPrevIdentifier; }

                // A duration period is guaranteed by the filter; the dates are taken from the
                // first match only.
                result.RPPOSPrevStartDate = ((SBRDurationPeriod)RPPOSPrevContext.Period).DurationStartAsDateObject;
                result.RPPOSPrevEndDate = ((SBRDurationPeriod)RPPOSPrevContext.Period).DurationEndAsDateObject;

                // Accumulates the facts of all previous-address contexts before each round of
                // lookups.
                elementsMap = new Dictionary<string, IList<SBRElement>>();

                for (int i = 0; i < RPPOSPrevContextCollection.Count(); i++)
                {
                    RPPOSPrevContext = RPPOSPrevContextCollection.ElementAt(i);
                    var elementCollection = sbrDocument.ElementsByContextId[RPPOSPrevContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // The same element names as the current address, routed to TRTAMI18 to
                    // TRTAMI23 because the facts come from the Previous-tagged contexts.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Line1.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI18 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Line2.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI19 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.LocalityName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI20 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.StateOrTerritory.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI21 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Postcode.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI22 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Country.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The previous country code ends this family; all six address fields are
                        // optional and independent.
                        result.TRTAMI23 = sbrElementCollection[0].Value;
                    }
                }
            }

            #endregion

            #region RPPrevIdentifier-Report-Previously

            /* RPPrevIdentifier-Report-Previously */

            var RPPrevContextCollection = (from c in contextArray
                                           where c.Period != null
                                               && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                               && c.Segment != null
                                               && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                   && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                   && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                                               && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                   && dd.Dimension.EndsWith("}DataCurrencyDimension")
                                                   && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Previous")))
                                           select c);
            // Fresh map for contexts describing earlier details of the reporting party.
            elementsMap = new Dictionary<String, IList<SBRElement>>();

            // Two dimensions: ReportingParty and Previous data currency, with no address usage. A
            // POS context lacks the DataCurrency member, and a previous-address context has three
            // dimensions, so neither matches here.
            if (RPPrevContextCollection != null && RPPrevContextCollection.Count() > 0)
            {
                // set  context properties for RPPrevContext
                var RPPrevContext = RPPrevContextCollection.First();

                // Identity fields of the first previous-details context, used only for its
                // positions and TFN copy.
                result.RPPrevId = RPPrevContext.Id;
                result.RPPrevIdentifier = RPPrevContext.EntityIdentifier;
                result.RPPrevIdentifierScheme = RPPrevContext.EntityScheme;
                result.RPPrevCount = RPPrevContextCollection.Count();
                result.RPPrevExists = true;
                result.RPPrevOccurrenceIndex = Array.IndexOf(contextArray, RPPrevContext) + 1;
                result.RPPrevLastOccurrenceIndex = Array.IndexOf(contextArray, RPPrevContextCollection.Last()) + 1;
                if (result.RPPrevIdentifierScheme == "http://www.pribeza.gov.au/tfn") { result.RPPrevIdentifierTFN = result.RPPrevIdentifier; }

                // Dates of the first matching context; the filter guarantees a duration period.
                result.RPPrevStartDate = ((SBRDurationPeriod)RPPrevContext.Period).DurationStartAsDateObject;
                result.RPPrevEndDate = ((SBRDurationPeriod)RPPrevContext.Period).DurationEndAsDateObject;

                // Accumulates facts across every matching previous-details context.
                elementsMap = new Dictionary<string, IList<SBRElement>>();

                for (int i = 0; i < RPPrevContextCollection.Count(); i++)
                {
                    RPPrevContext = RPPrevContextCollection.ElementAt(i);
                    var elementCollection = sbrDocument.ElementsByContextId[RPPrevContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // The same organisation-name element as TRTAMI10. Here it is read from the
                    // Previous context, so TRTAMI11 holds the name reported for that context and
                    // TRTAMI10 the reporting-party one.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}OrganisationNameDetails.OrganisationalName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI11 = sbrElementCollection[0].Value;
                    }
                }
            }

            #endregion

            #region RPTrusteeIdentifier-Report-Trustee-ReportingTrustee

            /* RPTrusteeIdentifier-Report-Trustee-ReportingTrustee */

            var RPTrusteeContextCollection = (from c in contextArray
                                              where c.Period != null
                                                  && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                  && c.Segment != null
                                                  && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                                  && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                      && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                      && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                                                  && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                      && dd.Dimension.EndsWith("}SecondaryPartyTypeDimension")
                                                      && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Trustee")))
                                              select c);
            // Fresh map for the trustee family.
            elementsMap = new Dictionary<String, IList<SBRElement>>();

            // Two dimensions: ReportingParty and the explicit SecondaryPartyTypeDimension with a
            // domain ending in Trustee.
            if (RPTrusteeContextCollection != null && RPTrusteeContextCollection.Count() > 0)
            {
                // set  context properties for RPTrusteeContext
                var RPTrusteeContext = RPTrusteeContextCollection.First();

                // The trustee context's entity identifier is kept separately from the reporting
                // party's, even when both use the same scheme.
                result.RPTrusteeId = RPTrusteeContext.Id;
                result.RPTrusteeIdentifier = RPTrusteeContext.EntityIdentifier;
                result.RPTrusteeIdentifierScheme = RPTrusteeContext.EntityScheme;
                result.RPTrusteeCount = RPTrusteeContextCollection.Count();
                result.RPTrusteeExists = true;
                result.RPTrusteeOccurrenceIndex = Array.IndexOf(contextArray, RPTrusteeContext) + 1;
                result.RPTrusteeLastOccurrenceIndex = Array.IndexOf(contextArray, RPTrusteeContextCollection.Last()) + 1;
                if (result.RPTrusteeIdentifierScheme == "http://www.pribeza.gov.au/tfn") { result.RPTrusteeIdentifierTFN = result.RPTrusteeIdentifier; }

                // Period dates of the first trustee context, under the filter's duration
                // guarantee.
                result.RPTrusteeStartDate = ((SBRDurationPeriod)RPTrusteeContext.Period).DurationStartAsDateObject;
                result.RPTrusteeEndDate = ((SBRDurationPeriod)RPTrusteeContext.Period).DurationEndAsDateObject;

                // Accumulates facts across all trustee contexts before each lookup pass.
                elementsMap = new Dictionary<string, IList<SBRElement>>();

                for (int i = 0; i < RPTrusteeContextCollection.Count(); i++)
                {
                    RPTrusteeContext = RPTrusteeContextCollection.ElementAt(i);
                    var elementCollection = sbrDocument.ElementsByContextId[RPTrusteeContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // Person-name parts are kept in separate properties and are not joined. A
                    // trustee that is an organisation is expected in TRTAMI28 instead.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonNameDetails.Title.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI24 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonNameDetails.FamilyName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI25 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonNameDetails.GivenName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI26 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonNameDetails.OtherGivenName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI27 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}OrganisationNameDetails.OrganisationalName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI28 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Identifiers.AustralianBusinessNumber.Identifier", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The ABN read here comes only from the trustee context. The reporting
                        // party's ABN, TRTAMI5, uses the same element name in its own context.
                        result.TRTAMI29 = sbrElementCollection[0].Value;
                    }

                    // Contact
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}ElectronicContact.Telephone.Area.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The telephone is split into an area code and a number, both kept as text
                        // so leading zeros remain.
                        result.TRTAMI30 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}ElectronicContact.Telephone.Minimal.Number", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The last trustee fact; none of the trustee properties depend on each
                        // other.
                        result.TRTAMI31 = sbrElementCollection[0].Value;
                    }
                }
            }

            #endregion

            #region RPStapledEntityIdentifier-Report-StapledEntity

            /* RPStapledEntityIdentifier-Report-StapledEntity */

            var RPStapledEntityContextCollection = (from c in contextArray
                                                    where c.Period != null
                                                        && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                        && c.Segment != null
                                                        && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                                        && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                            && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                            && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                                                        && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                            && dd.Dimension.EndsWith("}SecondaryPartyTypeDimension")
                                                            && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}StapledEntity")))
                                                    select c);
            // Fresh map for the stapled-entity family.
            elementsMap = new Dictionary<String, IList<SBRElement>>();

            // Two dimensions: ReportingParty and SecondaryPartyTypeDimension with a domain ending
            // in StapledEntity.
            if (RPStapledEntityContextCollection != null && RPStapledEntityContextCollection.Count() > 0)
            {
                // set  context properties for RPStapledEntityContext
                var RPStapledEntityContext = RPStapledEntityContextCollection.First();

                // Single-valued identity fields still come from the first stapled context,
                // although the ABN list below gathers values from all of them.
                result.RPStapledEntityId = RPStapledEntityContext.Id;
                result.RPStapledEntityIdentifier = RPStapledEntityContext.EntityIdentifier;
                result.RPStapledEntityIdentifierScheme = RPStapledEntityContext.EntityScheme;
                result.RPStapledEntityCount = RPStapledEntityContextCollection.Count();
                result.RPStapledEntityExists = true;
                result.RPStapledEntityOccurrenceIndex = Array.IndexOf(contextArray, RPStapledEntityContext) + 1;
                result.RPStapledEntityLastOccurrenceIndex = Array.IndexOf(contextArray, RPStapledEntityContextCollection.Last()) + 1;
                if (result.RPStapledEntityIdentifierScheme == "http://www.pribeza.gov.au/tfn") { result.RPStapledEntityIdentifierTFN = result.RPStapledEntityIdentifier; }

                // Dates of the first stapled context; duration is guaranteed by the filter.
                result.RPStapledEntityStartDate = ((SBRDurationPeriod)RPStapledEntityContext.Period).DurationStartAsDateObject;
                result.RPStapledEntityEndDate = ((SBRDurationPeriod)RPStapledEntityContext.Period).DurationEndAsDateObject;

                // Accumulates across contexts, and the collection below is rebuilt from the
                // growing map on each pass.
                elementsMap = new Dictionary<string, IList<SBRElement>>();

                for (int i = 0; i < RPStapledEntityContextCollection.Count(); i++)
                {
                    RPStapledEntityContext = RPStapledEntityContextCollection.ElementAt(i);
                    var elementCollection = sbrDocument.ElementsByContextId[RPStapledEntityContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // StapledEntity
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Identifiers.AustralianBusinessNumber.Identifier", out sbrElementCollection))
                    {
                        // The list is recreated on each outer pass, so it ends up built from the
                        // map after the last context, which by then holds every stapled context's
                        // ABN facts in order. No nil test is made on [0] before this point, so a
                        // key whose elements are all nil still yields an empty, non-null list.
                        result.TRTAMI139Collection = new List<string>();

                        // An exception raised while filling the list ends that pass but keeps the
                        // entries already added. The next outer pass, if any, starts again from a
                        // new list.
                        try
                        {
                            // Every element under the key is visited, not just the first. Three
                            // ABN facts across the stapled contexts therefore give three entries,
                            // in map order.
                            foreach (var sbrElement in sbrElementCollection)
                            {
                                // Nil elements are skipped rather than being stored as null or
                                // empty strings.
                                if (!sbrElement.IsNil)
                                {
                                    result.TRTAMI139Collection.Add(sbrElement.Value);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // continue
                        }
                    }
                }
            }

            #endregion

            #region RPSoASeqNumContext-SoASeqNumContext

            /* RPSoASeqNumContext-SoASeqNumContext */

            var RPSoASeqNumContextCollection = (from c in contextArray
                                                where c.Period != null
                                                    && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                    && c.Segment != null
                                                    && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                                    && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                        && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                        && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                                                    && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                                                        && dd.Dimension.EndsWith("}SequenceNumberDimension")))
                                                select c);
            // Fresh map; it is replaced again for every sequence-numbered context below.
            elementsMap = new Dictionary<String, IList<SBRElement>>();

            // Two dimensions: ReportingParty and a typed SequenceNumberDimension. A typed member
            // has no domain, so only the dimension name is tested and no cast is made.
            if (RPSoASeqNumContextCollection != null && RPSoASeqNumContextCollection.Count() > 0)
            {
                // Unlike the single-context sections, each matching context becomes its own item.
                // The list is created only when at least one context matches, and otherwise stays
                // at its default.
                result.RPSoASeqNumContextCollection = new List<TRTAMI2018.RPSoASeqNumContext>();

                for (int i = 0; i < RPSoASeqNumContextCollection.Count(); i++)
                {
                    var RPSoASeqNumContext = RPSoASeqNumContextCollection.ElementAt(i);

                    var RPSoASeqNumContext_item = new TRTAMI2018.RPSoASeqNumContext();
                    // The item is added to the list before its fields are filled, so list order
                    // follows contextArray order.
                    result.RPSoASeqNumContextCollection.Add(RPSoASeqNumContext_item);

                    RPSoASeqNumContext_item.Id = RPSoASeqNumContext.Id;
                    RPSoASeqNumContext_item.Identifier = RPSoASeqNumContext.EntityIdentifier;
                    RPSoASeqNumContext_item.IdentifierScheme = RPSoASeqNumContext.EntityScheme;
                    // Count and LastOccurrenceIndex are the same for every item, while
                    // OccurrenceIndex differs. With contextArray [RP, S1, S2], the items get
                    // OccurrenceIndex 2 and 3, and both get LastOccurrenceIndex 3 and Count 2.
                    RPSoASeqNumContext_item.Count = RPSoASeqNumContextCollection.Count();
                    RPSoASeqNumContext_item.Exists = true;
                    RPSoASeqNumContext_item.OccurrenceIndex = Array.IndexOf(contextArray, RPSoASeqNumContext) + 1;
                    RPSoASeqNumContext_item.LastOccurrenceIndex = Array.IndexOf(contextArray, RPSoASeqNumContextCollection.Last()) + 1;

                    // Each item applies the exact-scheme TFN copy on its own identifier.
                    if (RPSoASeqNumContext_item.IdentifierScheme == "http://www.pribeza.gov.au/tfn") { RPSoASeqNumContext_item.IdentifierTFN = RPSoASeqNumContext_item.Identifier; }
                    // Period dates come from this item's own context, not from the first match.
                    RPSoASeqNumContext_item.StartDate = ((SBRDurationPeriod)RPSoASeqNumContext.Period).DurationStartAsDateObject;
                    RPSoASeqNumContext_item.EndDate = ((SBRDurationPeriod)RPSoASeqNumContext.Period).DurationEndAsDateObject;
                    // The sequence number is read from the segment's raw XML node rather than from
                    // the dimension list used in the filter.
                    var xmlNode = RPSoASeqNumContext.Segment.Segment;
                    // XPath prefixes must be bound explicitly. The xbrldi prefix is mapped to the
                    // XBRL dimension-instance namespace on the node's own document name table.
                    var nsManager = new XmlNamespaceManager(xmlNode.OwnerDocument.NameTable);
                    nsManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
                    // Relative XPath from the segment node. It selects the first
                    // xbrldi:typedMember child whose dimension attribute contains
                    // "SequenceNumberDimension", whatever prefix the attribute value uses.
                    var dom = xmlNode.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'SequenceNumberDimension')]", nsManager);
                    if (dom != null)
                    {
                        // InnerText joins the text of the member's value element, and trimming
                        // turns " 3 " into "3". When no such node exists,
                        // SequenceNumberDimensionValue stays unset.
                        RPSoASeqNumContext_item.SequenceNumberDimensionValue = dom.InnerText.Trim();
                    }

                    // Reset for every item, so each item's lookups see only its own context's
                    // facts and not those of earlier sequence numbers.
                    elementsMap = new Dictionary<string, IList<SBRElement>>();


                    // Facts of this one context only; a null list leaves all of this item's fact
                    // properties unset.
                    var elementCollection = sbrDocument.ElementsByContextId[RPSoASeqNumContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // SoA
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Identifiers.TaxFileNumber.Identifier", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The TFN fact is copied as text, keeping any leading zeros and spacing
                        // exactly as reported.
                        RPSoASeqNumContext_item.TRTAMI75 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonNameDetails.Title.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumContext_item.TRTAMI76 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonNameDetails.FamilyName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumContext_item.TRTAMI77 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonNameDetails.GivenName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumContext_item.TRTAMI78 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonNameDetails.OtherGivenName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumContext_item.TRTAMI79 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonDemographicDetails.Birth.Date", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // DateTime.Parse uses the current culture. An ISO yyyy-MM-dd text parses
                        // with a time of 00:00, and unparseable text throws out of Consume.
                        RPSoASeqNumContext_item.TRTAMI124 = DateTime.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}OrganisationNameDetails.OrganisationalName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumContext_item.TRTAMI80 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}IncomeTax.AssessmentCalculation.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumContext_item.TRTAMI81 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}InternationalDealings.AssessableIncomeNonResidentBeneficiary.Amount", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The amount is parsed as decimal under the same rules as the report-level
                        // amounts.
                        RPSoASeqNumContext_item.TRTAMI82 = decimal.Parse(sbrElementCollection[0].Value);
                    }
                }
            }

            #endregion

            #region RPSoASeqNumBUSContext-SoASeqNumBUSContext

            /* RPSoASeqNumBUSContext-SoASeqNumBUSContext */

            var RPSoASeqNumBUSContextCollection = (from c in contextArray
                                                   where c.Period != null
                                                       && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                       && c.Segment != null
                                                       && c.Segment.ExplicitOrTypedDimensionDomains.Count == 3
                                                       && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                           && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                           && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                                                       && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                                                           && dd.Dimension.EndsWith("}SequenceNumberDimension")))
                                                       && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                           && dd.Dimension.EndsWith("}AddressUsageDimension")
                                                           && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}BUS")))
                                                   select c);
            // Fresh map; it is replaced per item below.
            elementsMap = new Dictionary<String, IList<SBRElement>>();

            // Three dimensions: ReportingParty, the typed sequence number and AddressUsage with a
            // domain ending in BUS. The SoA filter above requires exactly two, so these contexts
            // never become SoA items themselves.
            if (RPSoASeqNumBUSContextCollection != null && RPSoASeqNumBUSContextCollection.Count() > 0)
            {
                // A separate list from the SoA items. Its entries are matched to them only through
                // the sequence value they share.
                result.RPSoASeqNumBUSContextCollection = new List<TRTAMI2018.RPSoASeqNumBUSContext>();

                for (int i = 0; i < RPSoASeqNumBUSContextCollection.Count(); i++)
                {
                    var RPSoASeqNumBUSContext = RPSoASeqNumBUSContextCollection.ElementAt(i);

                    var RPSoASeqNumBUSContext_item = new TRTAMI2018.RPSoASeqNumBUSContext();
                    // Added before filling, so the list order follows contextArray order.
                    result.RPSoASeqNumBUSContextCollection.Add(RPSoASeqNumBUSContext_item);

                    RPSoASeqNumBUSContext_item.Id = RPSoASeqNumBUSContext.Id;
                    RPSoASeqNumBUSContext_item.Identifier = RPSoASeqNumBUSContext.EntityIdentifier;
                    RPSoASeqNumBUSContext_item.IdentifierScheme = RPSoASeqNumBUSContext.EntityScheme;
                    // The same total for every BUS item; OccurrenceIndex alone tells the items
                    // apart by position.
                    RPSoASeqNumBUSContext_item.Count = RPSoASeqNumBUSContextCollection.Count();
                    RPSoASeqNumBUSContext_item.Exists = true;
                    RPSoASeqNumBUSContext_item.OccurrenceIndex = Array.IndexOf(contextArray, RPSoASeqNumBUSContext) + 1;
                    RPSoASeqNumBUSContext_item.LastOccurrenceIndex = Array.IndexOf(contextArray, RPSoASeqNumBUSContextCollection.Last()) + 1;

                    // The TFN copy is again made only on an exact scheme match.
                    if (RPSoASeqNumBUSContext_item.IdentifierScheme == "http://www.pribeza.gov.au/tfn") { RPSoASeqNumBUSContext_item.IdentifierTFN = RPSoASeqNumBUSContext_item.Identifier; }
                    RPSoASeqNumBUSContext_item.StartDate = ((SBRDurationPeriod)RPSoASeqNumBUSContext.Period).DurationStartAsDateObject;
                    RPSoASeqNumBUSContext_item.EndDate = ((SBRDurationPeriod)RPSoASeqNumBUSContext.Period).DurationEndAsDateObject;
                    // The sequence value comes from this context's own segment XML, in the same
                    // way as for the SoA items.
                    var xmlNode = RPSoASeqNumBUSContext.Segment.Segment;
                    var nsManager = new XmlNamespaceManager(xmlNode.OwnerDocument.NameTable);
                    nsManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
                    // The first typed member whose dimension attribute mentions
                    // SequenceNumberDimension; other members of the segment are explicit and are
                    // not selected.
                    var dom = xmlNode.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'SequenceNumberDimension')]", nsManager);
                    if (dom != null)
                    {
                        // A trimmed text such as "2" lets a BUS item be paired with the SoA item
                        // whose SequenceNumberDimensionValue is also "2".
                        RPSoASeqNumBUSContext_item.SequenceNumberDimensionValue = dom.InnerText.Trim();
                    }

                    // Per-item reset, so each business address holds only its own context's facts.
                    elementsMap = new Dictionary<string, IList<SBRElement>>();


                    var elementCollection = sbrDocument.ElementsByContextId[RPSoASeqNumBUSContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // SoA
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Line1.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // Address line facts fill TRTAMI131 and TRTAMI132 for this one sequence
                        // number.
                        RPSoASeqNumBUSContext_item.TRTAMI131 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Line2.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumBUSContext_item.TRTAMI132 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.LocalityName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumBUSContext_item.TRTAMI133 = sbrElementCollection[0].Value;
                    }

                    // This family uses the PostalCode element name, which is distinct from the
                    // Postcode name read in the POS sections.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.PostalCode.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumBUSContext_item.TRTAMI144 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Country.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The country code is copied as text; absence leaves the property unset.
                        RPSoASeqNumBUSContext_item.TRTAMI136 = sbrElementCollection[0].Value;
                    }
                }
            }

            #endregion

            #region RPSoASeqNumRESContext-SoASeqNumRESContext

            /* RPSoASeqNumRESContext-SoASeqNumRESContext */

            var RPSoASeqNumRESContextCollection = (from c in contextArray
                                                   where c.Period != null
                                                       && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                       && c.Segment != null
                                                       && c.Segment.ExplicitOrTypedDimensionDomains.Count == 3
                                                       && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                           && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                           && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                                                       && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Typed
                                                           && dd.Dimension.EndsWith("}SequenceNumberDimension")))
                                                       && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                           && dd.Dimension.EndsWith("}AddressUsageDimension")
                                                           && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}RES")))
                                                   select c);
            // Fresh map; it is replaced per item below.
            elementsMap = new Dictionary<String, IList<SBRElement>>();

            // Identical to the BUS filter except that the address usage domain must end in RES, so
            // a context is never both a BUS and a RES item.
            if (RPSoASeqNumRESContextCollection != null && RPSoASeqNumRESContextCollection.Count() > 0)
            {
                // A separate list, paired with the SoA and BUS items only through
                // SequenceNumberDimensionValue.
                result.RPSoASeqNumRESContextCollection = new List<TRTAMI2018.RPSoASeqNumRESContext>();

                for (int i = 0; i < RPSoASeqNumRESContextCollection.Count(); i++)
                {
                    var RPSoASeqNumRESContext = RPSoASeqNumRESContextCollection.ElementAt(i);

                    var RPSoASeqNumRESContext_item = new TRTAMI2018.RPSoASeqNumRESContext();
                    result.RPSoASeqNumRESContextCollection.Add(RPSoASeqNumRESContext_item);

                    RPSoASeqNumRESContext_item.Id = RPSoASeqNumRESContext.Id;
                    RPSoASeqNumRESContext_item.Identifier = RPSoASeqNumRESContext.EntityIdentifier;
                    RPSoASeqNumRESContext_item.IdentifierScheme = RPSoASeqNumRESContext.EntityScheme;
                    // The same total on every RES item.
                    RPSoASeqNumRESContext_item.Count = RPSoASeqNumRESContextCollection.Count();
                    RPSoASeqNumRESContext_item.Exists = true;
                    RPSoASeqNumRESContext_item.OccurrenceIndex = Array.IndexOf(contextArray, RPSoASeqNumRESContext) + 1;
                    RPSoASeqNumRESContext_item.LastOccurrenceIndex = Array.IndexOf(contextArray, RPSoASeqNumRESContextCollection.Last()) + 1;

                    if (RPSoASeqNumRESContext_item.IdentifierScheme == "http://www.pribeza.gov.au/tfn") { RPSoASeqNumRESContext_item.IdentifierTFN = RPSoASeqNumRESContext_item.Identifier; }
                    RPSoASeqNumRESContext_item.StartDate = ((SBRDurationPeriod)RPSoASeqNumRESContext.Period).DurationStartAsDateObject;
                    RPSoASeqNumRESContext_item.EndDate = ((SBRDurationPeriod)RPSoASeqNumRESContext.Period).DurationEndAsDateObject;
                    // The sequence value is read from the raw segment XML of this item's own
                    // context.
                    var xmlNode = RPSoASeqNumRESContext.Segment.Segment;
                    var nsManager = new XmlNamespaceManager(xmlNode.OwnerDocument.NameTable);
                    nsManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
                    // The same relative XPath as the other sequence-numbered families, using the
                    // xbrldi prefix bound just above.
                    var dom = xmlNode.SelectSingleNode("xbrldi:typedMember[contains(@dimension, 'SequenceNumberDimension')]", nsManager);
                    if (dom != null)
                    {
                        // A trimmed value, left unset when the segment has no matching typed
                        // member.
                        RPSoASeqNumRESContext_item.SequenceNumberDimensionValue = dom.InnerText.Trim();
                    }

                    // Per-item reset of the fact map.
                    elementsMap = new Dictionary<string, IList<SBRElement>>();


                    var elementCollection = sbrDocument.ElementsByContextId[RPSoASeqNumRESContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // SoA
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Line1.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // Residential address lines go to TRTAMI125 and TRTAMI126, keeping them
                        // apart from the business address properties.
                        RPSoASeqNumRESContext_item.TRTAMI125 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Line2.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumRESContext_item.TRTAMI126 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.LocalityName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumRESContext_item.TRTAMI127 = sbrElementCollection[0].Value;
                    }

                    // PostalCode again, stored in TRTAMI143 for the residential address.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.PostalCode.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumRESContext_item.TRTAMI143 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}AddressDetails.Country.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        RPSoASeqNumRESContext_item.TRTAMI130 = sbrElementCollection[0].Value;
                    }
                }
            }

            #endregion

            #region RPTrueAndCorrectIdentifier-Report-TrueAndCorrect

            /* RPTrueAndCorrectIdentifier-Report-TrueAndCorrect */

            var RPTrueAndCorrectContextCollection = (from c in contextArray
                                                     where c.Period != null
                                                         && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                         && c.Segment != null
                                                         && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                                         && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                             && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                             && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")))
                                                         && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                             && dd.Dimension.EndsWith("}DeclarationTypeDimension")
                                                             && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}TrueAndCorrect")))
                                                     select c);
            // Fresh map for the reporting party's declaration.
            elementsMap = new Dictionary<String, IList<SBRElement>>();

            // Two dimensions: ReportingParty and DeclarationTypeDimension with a domain ending in
            // TrueAndCorrect.
            if (RPTrueAndCorrectContextCollection != null && RPTrueAndCorrectContextCollection.Count() > 0)
            {
                // set  context properties for RPTrueAndCorrectContext
                var RPTrueAndCorrectContext = RPTrueAndCorrectContextCollection.First();

                // Declaration identity comes from the first matching context only.
                result.RPTrueAndCorrectId = RPTrueAndCorrectContext.Id;
                result.RPTrueAndCorrectIdentifier = RPTrueAndCorrectContext.EntityIdentifier;
                result.RPTrueAndCorrectIdentifierScheme = RPTrueAndCorrectContext.EntityScheme;
                result.RPTrueAndCorrectCount = RPTrueAndCorrectContextCollection.Count();
                result.RPTrueAndCorrectExists = true;
                result.RPTrueAndCorrectOccurrenceIndex = Array.IndexOf(contextArray, RPTrueAndCorrectContext) + 1;
                result.RPTrueAndCorrectLastOccurrenceIndex = Array.IndexOf(contextArray, RPTrueAndCorrectContextCollection.Last()) + 1;
                if (result.RPTrueAndCorrectIdentifierScheme == "http://www.pribeza.gov.au/tfn") { result.RPTrueAndCorrectIdentifierTFN = result.RPTrueAndCorrectIdentifier; }

                // Period dates of the first declaration context; the filter guarantees a duration
                // period.
                result.RPTrueAndCorrectStartDate = ((SBRDurationPeriod)RPTrueAndCorrectContext.Period).DurationStartAsDateObject;
                result.RPTrueAndCorrectEndDate = ((SBRDurationPeriod)RPTrueAndCorrectContext.Period).DurationEndAsDateObject;

                // Accumulates the facts of all matching declaration contexts.
                elementsMap = new Dictionary<string, IList<SBRElement>>();

                for (int i = 0; i < RPTrueAndCorrectContextCollection.Count(); i++)
                {
                    RPTrueAndCorrectContext = RPTrueAndCorrectContextCollection.ElementAt(i);
                    var elementCollection = sbrDocument.ElementsByContextId[RPTrueAndCorrectContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // Signatory
                    result.TRTAMI93 = result.RPTrueAndCorrectIdentifier;

                    // TRTAMI93, set just above from the context's identifier, is filled on every
                    // pass even when the declaration context has no facts.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonUnstructuredName.FullName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI94 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonNameDetails.Position.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI95 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}ElectronicContact.Telephone.Area.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI96 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}ElectronicContact.Telephone.Minimal.Number", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI97 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Declaration.Signature.Date", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // DateTime.Parse in the current culture; a signature date that cannot be
                        // parsed throws out of Consume.
                        result.TRTAMI98 = DateTime.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Declaration.StatementAccepted.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The acceptance indicator goes through ToBoolean, so unreadable text
                        // leaves null and never false.
                        result.TRTAMI99 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Declaration.SignatoryIdentifier.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The signatory identifier is copied as text, without any check against
                        // the context identifier in TRTAMI93.
                        result.TRTAMI100 = sbrElementCollection[0].Value;
                    }
                }
            }

            #endregion

            #region INTTrueAndCorrectIdentifier-Report-TrueAndCorrect

            /* INTTrueAndCorrectIdentifier-Report-TrueAndCorrect */

            var INTTrueAndCorrectContextCollection = (from c in contextArray
                                                      where c.Period != null
                                                          && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                                          && c.Segment != null
                                                          && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2
                                                          && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                              && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                                              && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Intermediary")))
                                                          && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                                              && dd.Dimension.EndsWith("}DeclarationTypeDimension")
                                                              && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}TrueAndCorrect")))
                                                      select c);
            // Fresh map for the intermediary's declaration.
            elementsMap = new Dictionary<String, IList<SBRElement>>();

            // Selects the Intermediary party instead of ReportingParty, with the same declaration
            // test as the section above. Facts with the same element names therefore fill TRTAMI83
            // to TRTAMI92 here, instead of TRTAMI93 to TRTAMI100.
            if (INTTrueAndCorrectContextCollection != null && INTTrueAndCorrectContextCollection.Count() > 0)
            {
                // set  context properties for INTTrueAndCorrectContext
                var INTTrueAndCorrectContext = INTTrueAndCorrectContextCollection.First();

                // Identity of the first intermediary declaration context.
                result.INTTrueAndCorrectId = INTTrueAndCorrectContext.Id;
                result.INTTrueAndCorrectIdentifier = INTTrueAndCorrectContext.EntityIdentifier;
                result.INTTrueAndCorrectIdentifierScheme = INTTrueAndCorrectContext.EntityScheme;
                result.INTTrueAndCorrectCount = INTTrueAndCorrectContextCollection.Count();
                result.INTTrueAndCorrectExists = true;
                result.INTTrueAndCorrectOccurrenceIndex = Array.IndexOf(contextArray, INTTrueAndCorrectContext) + 1;
                result.INTTrueAndCorrectLastOccurrenceIndex = Array.IndexOf(contextArray, INTTrueAndCorrectContextCollection.Last()) + 1;
                // Here the scheme is compared with the ABN scheme string, filling
                // INTTrueAndCorrectIdentifierABN; this family makes no TFN copy.
                if (result.INTTrueAndCorrectIdentifierScheme == "http://www.abr.gov.au/abn") { result.INTTrueAndCorrectIdentifierABN = result.INTTrueAndCorrectIdentifier; }

                // Period dates of the first intermediary context.
                result.INTTrueAndCorrectStartDate = ((SBRDurationPeriod)INTTrueAndCorrectContext.Period).DurationStartAsDateObject;
                result.INTTrueAndCorrectEndDate = ((SBRDurationPeriod)INTTrueAndCorrectContext.Period).DurationEndAsDateObject;

                // Accumulates the facts of all intermediary declaration contexts.
                elementsMap = new Dictionary<string, IList<SBRElement>>();

                for (int i = 0; i < INTTrueAndCorrectContextCollection.Count(); i++)
                {
                    INTTrueAndCorrectContext = INTTrueAndCorrectContextCollection.ElementAt(i);
                    var elementCollection = sbrDocument.ElementsByContextId[INTTrueAndCorrectContext.Id];
                    if (elementCollection != null)
                    {
                        for (int j = 0; j < elementCollection.Count(); j++)
                        {
                            var element = elementCollection[j];

                            if (element == null || element.IsInTuple)
                            {
                                continue;
                            }

                            // add the string to the dictionary
                            if (elementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                elementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                elementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() { element });
                            }
                        }
                    }

                    // Signatory
                    result.TRTAMI92 = result.INTTrueAndCorrectIdentifier;

                    // TRTAMI92 above holds the intermediary context identifier, kept apart from
                    // the reporting party's TRTAMI93.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonUnstructuredName.FullName.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI83 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}PersonNameDetails.Position.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI84 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}ElectronicContact.Telephone.Area.Code", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI85 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}ElectronicContact.Telephone.Minimal.Number", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI86 = sbrElementCollection[0].Value;
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Declaration.Signature.Date", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        // The same DateTime.Parse rules as the reporting party's signature date.
                        result.TRTAMI87 = DateTime.Parse(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Declaration.StatementAccepted.Indicator", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI88 = ToBoolean(sbrElementCollection[0].Value);
                    }

                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Declaration.SignatoryIdentifier.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI89 = sbrElementCollection[0].Value;
                    }

                    // The client reference is copied as free text.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Identifiers.TaxAgentClientReference.Text", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI90 = sbrElementCollection[0].Value;
                    }

                    // The agent number is copied as text, keeping its digits exactly as reported.
                    if (elementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/trtami}Identifiers.TaxAgentNumber.Identifier", out sbrElementCollection) && !sbrElementCollection[0].IsNil)
                    {
                        result.TRTAMI91 = sbrElementCollection[0].Value;
                    }
                }
            }
            #endregion

            // Returned whether or not any section matched. A family with no matching context keeps
            // its Exists flag and fields at their defaults, and its collection properties are left
            // unset rather than empty.
            return result;
        }
    }
}
