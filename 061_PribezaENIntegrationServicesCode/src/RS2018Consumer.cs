/*
 * Maps an SBR (XBRL) document into a flat RS2018 object. Consume picks every duration context
 * whose single explicit dimension is ReportPartyTypeDimension with the ReportingParty domain. It
 * takes identity and period details from the first of those contexts and pools the non-tuple
 * elements of all of them under their namespace-qualified names. Each RS field is then set from
 * the first pooled occurrence of one fixed element name, read as text, decimal, date or boolean.
 * In validation mode an overridable hook may add errors before extraction, and the private helpers
 * build element paths and test values against patterns.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationRS
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Au.Gov.Sbr.Xbrl;
    using Au.Gov.Sbr.Xbrl.Document;
    using Au.Gov.Sbr.Xbrl.Metadata;


    public class RS2018Consumer
    {
        /// <summary>
        /// Matches runs of zero or more whitespace characters, so it also matches the empty string
        /// at every position; replacing its matches with "" removes all whitespace.
        /// </summary>
        private static readonly Regex StripWhitespace = new Regex(@"\s*");

        /// <summary>
        /// Accepts "0" or "1" after trimming, then anything bool.TryParse takes (true or false in
        /// any letter case). Null, blank or other text yields null rather than an exception.
        /// Example: " 1 " gives true and "yes" gives null.
        /// </summary>
        private static bool? ToBoolean(string str)
        {
            bool boolValResult;

            var trimmedInput = (str ?? string.Empty).Trim();
            if (trimmedInput == "0" || trimmedInput == "1")
                return Convert.ToBoolean(Convert.ToInt32(trimmedInput));

            if (Boolean.TryParse(trimmedInput, out boolValResult))
                return boolValResult;

            return null;
        }

        /// <summary>
        /// Returns the empty string when no value is set, otherwise bool's ToString, which is
        /// "True" or "False".
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            return !val.HasValue ? string.Empty : val.ToString();
        }

        /// <summary>
        /// Returns the empty string when no value is set, otherwise DateTime's default ToString,
        /// whose format follows the current culture.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            return !val.HasValue ? string.Empty : val.ToString();
        }

        /// <summary>
        /// Builds an XPath-style location from the document root down to the element by recursing
        /// through parent tuples. Tuple steps always carry an occurrence index, but the element
        /// itself carries one only when addOccurrenceIndex is true. Example: element rs:X inside
        /// tuple rs:T with OccurrenceIndex 0 gives "/xbrli:xbrl/rs:T[1]/rs:X". A null element
        /// yields just the root.
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
        {
            if (sbrElement == null)
                return "/xbrli:xbrl";

            // Adds 1, so an OccurrenceIndex of 0 is written as [1].
            var occurrenceIndex = (sbrElement.OccurrenceIndex) + 1;
            string location;

            if (addOccurrenceIndex)
                location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrenceIndex + "]";
            else
                location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;

            // Nested tuples recurse until an element outside any tuple is reached, and only that
            // outermost step is prefixed with the root.
            if (sbrElement.IsInTuple)
                location = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location;
            else
                location = "/xbrli:xbrl" + location;

            return location;
        }

        /// <summary>
        /// Returns false when there is no value; otherwise it tests the decimal text of the number.
        /// The pattern is unanchored, so "5" matches 15 unless ^ and $ are used.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (!field.HasValue)
                return false;

            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }

        /// <summary>
        /// Follows the same rule for text: null never matches, and an unanchored pattern matches
        /// anywhere in the string.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if (field == null)
                return false;

            return Regex.IsMatch(field, expression, options);
        }

        #region Custom code

        /// <summary>
        /// Parses with the current culture and returns DateTime.MinValue for null or unparsable
        /// text. Callers must therefore compare the result against MinValue rather than catch an
        /// exception.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            var newDate = DateTime.MinValue;
            DateTime dateValResult;

            if (DateTime.TryParse(dateAsString, out dateValResult))
                newDate = dateValResult;

            return newDate;
        }

        #endregion

/// <summary>
/// Extraction-only overload: validation mode is off, so ValidateUnsupportedRules is not called, and
/// the error list is discarded.
/// </summary>
public RS2018 Consume(SBRDocument sbrDocument)
{
            List<DataContracts.ProcessMessageDocument> errors;
            return Consume(sbrDocument, false, out errors);
}

        /// <summary>
        /// Empty hook that subclasses override to append validation errors. It runs only in
        /// validation mode, before any field is extracted, and always receives a non-null element
        /// map.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<DataContracts.ProcessMessageDocument> errors) { }

        /// <summary>
        /// Fills a new RS2018 from the document. errors is always a new list, and only the
        /// validation hook adds to it; extraction records no errors, and a failed parse throws
        /// instead.
        /// </summary>
        public RS2018 Consume(SBRDocument sbrDocument,
        bool validationMode, out List<DataContracts.ProcessMessageDocument> errors)
        {
            var result = new RS2018();
            errors = new List<DataContracts.ProcessMessageDocument>();

            // The array order of the ContextsMap values defines the 1-based RP occurrence indexes
            // set below.
            var sbrContextArray = sbrDocument.ContextsMap.Values.ToArray();
            // A null map is replaced with an empty one, so the hook never receives null.
            var populatedChildElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();

            if (true == validationMode)
            {
                ValidateUnsupportedRules(sbrDocument, populatedChildElementsMap, sbrContextArray, errors);
            }

            IList<SBRElement> elementOccurrences = null;

            // A context qualifies only if it has a duration period and a segment holding exactly
            // one dimension, which must be the explicit ReportPartyTypeDimension with the
            // ReportingParty domain. The && ordering means the explicit-domain cast runs only
            // after DimensionType is checked. EndsWith on "}…" matches the local name in any
            // namespace. The query is lazy, so each Count(), First() and ElementAt() below re-runs
            // the filter over the array.
            var extractedRPContexts = sbrContextArray.Where(c => c.Period != null
                                && c.Period.PeriodType == SBRPeriod_PeriodType.Duration
                                && c.Segment != null
                                && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1
                                && c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                    dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit
                                    && dd.Dimension.EndsWith("}ReportPartyTypeDimension")
                                    && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")));

            // Keys are "{namespace}name", and each maps to its occurrences in the order they were
            // met. The map stays empty when no context qualifies.
            var reportPartyContextElementOccurrences = new Dictionary<string, IList<SBRElement>>();

            // When nothing qualifies, the result keeps its defaults: RPExists is false, RPCount is
            // 0 and every RS field is null.
            if (extractedRPContexts != null && extractedRPContexts.Count() > 0)
            {
                var extractedRPContext = extractedRPContexts.First();
                result.RPId = extractedRPContext.Id;
                result.RPIdentifier = extractedRPContext.EntityIdentifier;
                result.RPIdentifierScheme = extractedRPContext.EntityScheme;
                result.RPCount = extractedRPContexts.Count();
                result.RPExists = true;
                // Example: with contexts [A, B, C, D] where B and D qualify, RPCount is 2,
                // RPOccurrenceIndex is 2 and RPLastOccurrenceIndex is 4.
                result.RPOccurrenceIndex = Array.IndexOf(sbrContextArray, extractedRPContext) + 1;
                result.RPLastOccurrenceIndex = Array.IndexOf(sbrContextArray, extractedRPContexts.Last()) + 1;

                // RPIdentifierTFN is set only for this one exact scheme string; any other scheme
                // leaves it null.
                if (result.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn")
                {
                    result.RPIdentifierTFN = result.RPIdentifier;
                }
                // The cast relies on the filter having required a Duration period type.
                result.RPStartDate = ((SBRDurationPeriod)extractedRPContext.Period).DurationStartAsDateObject;
                result.RPEndDate = ((SBRDurationPeriod)extractedRPContext.Period).DurationEndAsDateObject;

                reportPartyContextElementOccurrences = new Dictionary<string, IList<SBRElement>>();
                // Pools elements from every qualifying context, not just the first, so an item
                // reported in several contexts gets several occurrences.
                for (int i = 0; i < extractedRPContexts.Count(); i++)
                {
                    extractedRPContext = extractedRPContexts.ElementAt(i);
                    var elements = sbrDocument.ElementsByContextId[extractedRPContext.Id];
                    if (elements != null)
                    {
                        for (int j = 0; j < elements.Count(); j++)
                        {
                            var element = elements[j];
                            // Elements inside tuples are left out, so only top-level items feed
                            // the flat fields.
                            if (element != null && element.IsInTuple == false)
                            {
                                if (reportPartyContextElementOccurrences.ContainsKey(
                                        "{" + element.Namespace + "}" + element.Name))
                                {
                                    reportPartyContextElementOccurrences["{" + element.Namespace + "}" + element.Name]
                                            .Add(element);
                                }
                                else
                                {
                                    reportPartyContextElementOccurrences.Add(
                                            "{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                                }
                            }
                        }
                    }
                }
                // RS11 is the entity identifier of the first qualifying context, not an element
                // value.
                result.RS11 = result.RPIdentifier;

                // Each mapping reads only the first occurrence of its name and ignores later ones.
                // A nil first occurrence leaves the field null even if a later occurrence has a
                // value.
                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Party.Type.Code", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS12 = elementOccurrences.First().Value;
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}AddressDetails.Line1.Text", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS17 = elementOccurrences.First().Value;
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}AddressDetails.Line2.Text", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS18 = elementOccurrences.First().Value;
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}AddressDetails.LocalityName.Text", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS19 = elementOccurrences.First().Value;
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}AddressDetails.Postcode.Text", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS20 = elementOccurrences.First().Value;
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}AddressDetails.StateOrTerritory.Code", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS21 = elementOccurrences.First().Value;
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}RealEstateProperty.RentalIncomeFirstEarned.Date", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    // Dates use DateTime.Parse with the current culture, so unparsable text throws
                    // out of Consume rather than leaving the field null.
                    result.RS24 = DateTime.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}RealEstateProperty.RentalWeeks.Count", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    // Numeric items, including counts and percentages, use decimal.Parse with the
                    // current culture. For example, "1234.50" gives 1234.50 where the decimal
                    // separator is ".", and text that does not parse throws FormatException.
                    result.RS25 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}RealEstateProperty.RentalWeeksAvailable.Count", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS27 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}RealEstateProperty.Ownership.Percent", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS28 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}RealEstateProperty.Acquisition.Date", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS29 = DateTime.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Assets.Investment.RealEstatePropertyPurchase.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS30 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}RealEstateProperty.Disposal.Date", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS31 = DateTime.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Assets.Investment.RealEstatePropertySale.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS32 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Income.RealEstateProperty.CapitalGainsNet.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS33 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.PlantRecoupedDepreciationOnSale.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS34 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.CapitalWorksDeductionRecouped.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS35 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}RealEstateProperty.LoanRenegotiated.Indicator", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    // Unlike the parses above, unrecognised indicator text does not throw:
                    // ToBoolean returns null and the field stays null.
                    result.RS36 = ToBoolean(elementOccurrences.First().Value);
                }

                // RS14 is filled here, between RS36 and RS38, but each mapping is independent, so
                // the order has no effect.
                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}OrganisationNameDetails.OrganisationalName.Text", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS14 = elementOccurrences.First().Value;
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Income.RealEstateProperty.Rental.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS38 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Income.RealEstateProperty.RentalRelatedOther.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS39 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.Marketing.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS40 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.BodyCorporate.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS41 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.Borrowing.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS42 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.Cleaning.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS43 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.CouncilRates.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS44 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.DepreciationandAmortisation.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS45 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.Gardening.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS46 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.Insurance.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS47 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.LoanInterest.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS48 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.LandTax.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS49 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.LegalFees.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS50 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.PestControl.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS51 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.AgentFeesCommission.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS52 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.RepairsAndMaintenance.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS53 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.CapitalWorksDeduction.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS54 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.OfficeSupplies.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS55 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.Travel.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS56 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.Water.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS57 = decimal.Parse(elementOccurrences.First().Value);
                }

                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Expense.RealEstateProperty.Sundry.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS58 = decimal.Parse(elementOccurrences.First().Value);
                }

                // The net amount is read as reported; the code does not compute it from the income
                // and expense fields above.
                if (reportPartyContextElementOccurrences.TryGetValue("{http://www.sbr.gov.au/pribeza/rs}Income.RealEstateProperty.RentalNet.Amount", out elementOccurrences) && !elementOccurrences.First().IsNil)
                {
                    result.RS59 = decimal.Parse(elementOccurrences.First().Value);
                }

            }
            // The result is returned even without a qualifying context, so callers check RPExists
            // rather than testing for null.
            return result;
        }

}
}
