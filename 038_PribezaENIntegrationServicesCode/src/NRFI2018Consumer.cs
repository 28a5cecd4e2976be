/*
 * Reads an SBR XBRL document into an NRFI2018 object. Consume first keeps the contexts that have a
 * duration period and a single explicit ReportPartyTypeDimension whose domain is ReportingParty.
 * The first of these supplies the RP identity and period values. The non-tuple facts of all such
 * contexts are grouped by "{namespace}name", and each NRFI field is read from that map under a
 * fixed key and then parsed. Validation happens only through the overridable
 * ValidateUnsupportedRules hook, which runs before extraction. The static helpers cover boolean,
 * date, path and regex work.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationNRFI
{
    public class NRFI2018Consumer
    {
        /// <summary>
        /// The pattern also matches empty runs, so Regex.Replace with an empty replacement removes
        /// every whitespace character and changes nothing else.
        /// </summary>
        private static   Regex StripWhitespace = new Regex(@"\s*");
        
        /// <summary>
        /// Null becomes an empty string and is trimmed. "0" and "1" map to false and true through
        /// an integer conversion, bool.TryParse then accepts true or false in any letter case, and
        /// anything else gives null; for example " 1 " gives true and "yes" gives null.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            bool result;

            string trimmed = (str??"").Trim();

            if (trimmed == "0" || trimmed == "1")
            {
                return Convert.ToBoolean(Convert.ToInt32(trimmed));
            }

            if (bool.TryParse(trimmed, out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Gives "True" or "False" from bool.ToString, or an empty string when there is no value,
        /// so callers never get null.
        /// </summary>
        private static string GetValueOrEmpty(bool? val) 
        {
            if (val.HasValue)
            {
                return val.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// The date is formatted with the current culture's default format, so the same value can
        /// print differently on another machine.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val) 
        {
            if (val.HasValue)
            {
                return val.ToString();
            }
            return string.Empty;
        }
        

        /// <summary>
        /// Builds a slash-separated path from the xbrli:xbrl root down to the element. The
        /// element's own step gets a position only when asked, but each parent tuple always gets
        /// one. For example, element x:Amount inside the first occurrence of top-level tuple x:T
        /// gives "/xbrli:xbrl/x:T[1]/x:Amount". A null element yields just the root.
        /// </summary>
        private static string DeriveSbrElementLocation(Au.Gov.Sbr.Xbrl.Metadata.SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            if (sbrElement == null)
                return @"/xbrli:xbrl";

            // OccurrenceIndex counts from zero, while path positions count from one, so occurrence
            // 0 prints as [1].
            int sbrElementOccurrenceIndexPlusOne = sbrElement.OccurrenceIndex + 1;

            string result;

            if (addOccurrenceIndex)
                result = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + sbrElementOccurrenceIndexPlusOne + "]";
            else
                result = @"/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;

            // The recursion climbs the parent tuples until it reaches an element that is not in a
            // tuple; that element's branch adds the root prefix exactly once.
            if (sbrElement.IsInTuple)
            {
                result = DeriveSbrElementLocation(sbrElement.ParentTuple, addOccurrenceIndex: true) + result;
            }
            else
            {
                result = @"/xbrli:xbrl" + result;
            }

            return result;
        }

        /// <summary>
        /// A null number never matches. Otherwise the value is turned into text and tested, so 2018
        /// against "^\d{4}$" gives true.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        /// <summary>
        /// Returns false for null instead of passing null on to Regex.IsMatch.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;
            return Regex.IsMatch(field, expression, options);
        }
        
        /// <summary>
        /// When the text cannot be parsed in the current culture, the result is DateTime.MinValue,
        /// so callers see the same value for a failed parse as for that real date.
        /// </summary>
        public DateTime AsDate(string dateAsString) 
        {
            DateTime result = DateTime.MinValue;
            DateTime convertedDate;
            if (DateTime.TryParse(dateAsString, out convertedDate)) 
            {
                result = convertedDate;
            }
            return result;
        }


    /// <summary>
    /// Runs without validation and throws away the error list, so callers get only the extracted
    /// values.
    /// </summary>
    public NRFI2018 Consume(Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument)
    {
        List<ProcessMessageDocument> _;
        return Consume(sbrDocument, false, out _);
    }

    /// <summary>
    /// Hook that is empty here. An override gets the same document, populated-element map and
    /// context array that Consume uses, and reports problems by adding to errors before any
    /// extraction takes place.
    /// </summary>
    protected virtual void ValidateUnsupportedRules(Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument, System.Collections.Generic.IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedReportElementsMap, Au.Gov.Sbr.Xbrl.Metadata.SBRContext[] contextArray, List<ProcessMessageDocument> errors)
    {
    }

    /// <summary>
    /// Returns a new NRFI2018 on every call. If no context passes the reporting-party filter, the
    /// result keeps its defaults: null references, RPExists false and RPCount 0.
    /// </summary>
    public NRFI2018 Consume(Au.Gov.Sbr.Xbrl.Document.SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
    {
        // declare the result structure which contains all the extracted values
        NRFI2018 result = new NRFI2018();
        // Assigned before any work, so the out list is non-null even when nothing is extracted.
        errors = new List<ProcessMessageDocument>();

        // get all the contexts against which the reportable facts are reported
        Au.Gov.Sbr.Xbrl.Metadata.SBRContext[] contextArray = sbrDocument.ContextsMap.Values.ToArray();

        // get all the populated reportable facts that have not been reported against tuples; create one if none was detected
        IDictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, Au.Gov.Sbr.Xbrl.Metadata.SBRElement>();
        
        // set up the validation context
        if (validationMode)
            ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
               
        // declare value holder
        IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populatedReportElements = null;

        // obtain the occurrences of the reporting party (assumption: at least one reporting party should be populated)
        IEnumerable<Au.Gov.Sbr.Xbrl.Metadata.SBRContext> reportingPartyContexts = contextArray.Where(c => 
            c.Period != null
            && c.Period.PeriodType == Au.Gov.Sbr.Xbrl.Metadata.SBRPeriod_PeriodType.Duration
            && c.Segment != null
            && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
            && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd =>
                dd.DimensionType == Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitOrTypedDimensionDomain_Type.Explicit
                && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                && ((Au.Gov.Sbr.Xbrl.Metadata.SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                )
            );
        
        // initialise helper map
        
        var populatedFrequentlyUsedElementsMap = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();

        // set up reporting entity values
        if (reportingPartyContexts != null && reportingPartyContexts.Count() > 0)
        {
            // The filter is a deferred LINQ query over contextArray. It keeps the order of
            // ContextsMap.Values, and only its first match supplies the identity and period
            // values.
            Au.Gov.Sbr.Xbrl.Metadata.SBRContext reportingPartyContext = reportingPartyContexts.First();
            
            result.RPId = reportingPartyContext.Id;
            result.RPIdentifier = reportingPartyContext.EntityIdentifier;
            result.RPIdentifierScheme = reportingPartyContext.EntityScheme;
            result.RPCount = reportingPartyContexts.Count();
            result.RPExists = true;
            // Array.IndexOf counts from zero, so one is added. For example, matches at array
            // positions 2 and 5 give RPOccurrenceIndex 3, RPLastOccurrenceIndex 6 and RPCount 2.
            result.RPOccurrenceIndex = Array.IndexOf(contextArray, reportingPartyContext) + 1;
            result.RPLastOccurrenceIndex = Array.IndexOf(contextArray, reportingPartyContexts.Last()) + 1;
            // The identifier is copied only when the scheme string matches exactly; any other
            // scheme leaves RPIdentifierTFN null.
            if (result.RPIdentifierScheme == @"http://www.pribeza.gov.au/tfn")
            {
                result.RPIdentifierTFN = result.RPIdentifier;
            }
            
            // This cast depends on the filter having required the Duration period type; both dates
            // are read from that first context.
            result.RPStartDate =  ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)reportingPartyContext.Period).DurationStartAsDateObject;
            result.RPEndDate = ((Au.Gov.Sbr.Xbrl.Metadata.SBRDurationPeriod)reportingPartyContext.Period).DurationEndAsDateObject;
            
            populatedFrequentlyUsedElementsMap = new Dictionary<string, IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>>();
            // Count() and ElementAt(i) each re-run the deferred filter, so every loop pass walks
            // contextArray again.
            for (int i = 0; i < reportingPartyContexts.Count(); i++)
            {
                reportingPartyContext = reportingPartyContexts.ElementAt(i);

                // Holds the facts reported against this context; when the list is null, the merge
                // below is skipped but the field reads still run.
                IList<Au.Gov.Sbr.Xbrl.Metadata.SBRElement> populateReportElementsForContext = sbrDocument.ElementsByContextId[reportingPartyContext.Id];

                if (populateReportElementsForContext != null)
                {
                    for (int j = 0; j < populateReportElementsForContext.Count(); j++)
                    {
                        Au.Gov.Sbr.Xbrl.Metadata.SBRElement reportElement = populateReportElementsForContext[j];
                        // Facts inside tuples are left out. Keying on "{namespace}name" lets facts
                        // for the same concept from several contexts collect in one list, in
                        // context order.
                        if (reportElement != null && !reportElement.IsInTuple)
                        {
                            // set up general helper map (only necessary for frequently used populated reportable facts)
                            if (populatedFrequentlyUsedElementsMap.ContainsKey("{" + reportElement.Namespace + "}" + reportElement.Name))
                                populatedFrequentlyUsedElementsMap["{" + reportElement.Namespace + "}" + reportElement.Name].Add(reportElement);
                            else
                                populatedFrequentlyUsedElementsMap.Add("{" + reportElement.Namespace + "}" + reportElement.Name, new List<Au.Gov.Sbr.Xbrl.Metadata.SBRElement>() { reportElement });
                        }
                    }
                }                
                // The field reads sit inside the context loop, so they repeat after each context
                // is merged in. Because the lists only grow, element [0] of each list always stays
                // the fact from the earliest context that reported that concept.
                result.NRFI29 = result.RPStartDate;
                result.NRFI30 = result.RPEndDate;
                result.NRFI31 = result.RPIdentifier;
                // The collection is built again from the full merged list on every pass. Nil facts
                // are skipped, and the other values keep their order.
                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}AddressDetails.Country.Code",out populatedReportElements))
                {
                    // Repeating
                    // Create a collection for the Country.Code element
                    result.NRFI1Collection = new List<string>();
                    // An exception during the loop is swallowed, which leaves the values added
                    // before it in the collection and lets Consume go on.
                    try
                    {
                        foreach (Au.Gov.Sbr.Xbrl.Metadata.SBRElement element in populatedReportElements) 
                        {
                            if (!element.IsNil)
                            {
                                result.NRFI1Collection.Add(element.Value);
                            }
                        }
                    } 
                    catch (Exception)
                    {
                    }
                }
                

                // Single-valued fields read only the first fact under their key; a nil first fact
                // leaves the field null even if later facts carry values.
                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}PersonDemographicDetails.Occupation.Description",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI33 = populatedReportElements[0].Value;
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}PersonDemographicDetails.Occupation.Code",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI2 = populatedReportElements[0].Value;
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}IncomeTax.NonResidentAssessment.Code",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI3 = populatedReportElements[0].Value;
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}InternationalDealings.ForeignIncomeGross.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        // Parsed with the invariant culture, so "1234.50" gives 1234.50 whatever
                        // the thread culture is; text that is not a number throws out of Consume.
                        result.NRFI4 = decimal.Parse(populatedReportElements[0].Value, CultureInfo.InvariantCulture);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Identifiers.TaxIdentificationNumber.Identifier",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI5 = populatedReportElements[0].Value;
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Residency.TaxPurposesCountry.Code",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI6 = populatedReportElements[0].Value;
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Report.TargetFinancial.Year",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        // "2018" gives 2018; text that is not an integer throws a FormatException
                        // out of Consume.
                        result.NRFI7 = int.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Period.Start.Date",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        // DateTime.Parse reads ISO text such as "2017-07-01" as midnight on that
                        // date; text that cannot be parsed throws.
                        result.NRFI8 = DateTime.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Period.End.Date",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI9 = DateTime.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}InternationalDealings.ForeignEmploymentIncomePaymentSummary.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        // This decimal and the ones after it are parsed with the current culture's
                        // number format and without an explicit culture argument.
                        result.NRFI10 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Income.SalaryOrWages.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI11 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Remuneration.EmploymentAllowances.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI12 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Payment.Government.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI13 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                // Same steps as above: look up the key, check the first fact for nil, parse it. A
                // concept that is missing leaves the field null, not zero.
                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Payment.Taxable.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI14 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Income.Net.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI15 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Income.PersonalServicesIncome.Total.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI16 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Income.Interest.Gross.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI17 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Income.DividendsTotal.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI18 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}InternationalDealings.ForeignSourceCompanyIncomeOther.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI19 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                // A nil first fact and a missing concept both give null, so a maintainer cannot
                // tell them apart from the result.
                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Capital.Gains.Total.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI20 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}InternationalDealings.ForeignRent.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI21 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}InternationalDealings.ForeignEmploymentIncomeOther.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI22 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Expense.DeductionsTotal.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI23 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Expense.DepreciationAllowableDeduction.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI24 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}IncomeTax.Deduction.InterestDividendClaimed.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI25 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                // The key must match the element's namespace and name exactly, including case, or
                // the field stays null.
                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}IncomeTax.Deduction.ForeignPensionAnnuityIncomeUndeductedPurchasePrice.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI26 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}IncomeTax.Deduction.SuperannuationContribution.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI27 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Expense.DeductibleOtherTotal.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        result.NRFI28 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                

                // NRFI32 is read last, after NRFI28, even though its field is declared out of
                // numeric order.
                if (populatedFrequentlyUsedElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/nrfi}Tax.Losses.Deducted.Amount",out populatedReportElements))
                {
                    if (!populatedReportElements[0].IsNil)
                    {
                        // An earlier failed parse would have stopped Consume before this point, so
                        // a filled NRFI32 means every earlier present fact parsed.
                        result.NRFI32 = decimal.Parse(populatedReportElements[0].Value);
                    }
                }
                }
        }

        // return the extracted result
        return result;
    }
}
}
