/*
 * Reads one XBRL instance of the CHTWTHHLDBEN 2018 report and copies its facts into a flat
 * CHTWTHHLDBEN2018 object. Consume sorts the document's contexts into four groups by their
 * dimensions: the beneficiary alone, and the beneficiary with a postal, residential or business
 * address usage. For each group it records context metadata, gathers that group's non-tuple facts
 * into a map keyed by "{namespace}name", and reads known keys into numbered properties. The
 * private helpers cover boolean parsing, empty-string formatting, regex matching on possibly-null
 * values, and element paths. ValidateUnsupportedRules is an overridable hook that runs before any
 * mapping, and only in validation mode.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Au.Gov.Sbr.Xbrl;
using Au.Gov.Sbr.Xbrl.Metadata;
using Au.Gov.Sbr.Xbrl.Document;
using System.Text.RegularExpressions;
using DataContracts;
namespace Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLDBEN {
/// <summary>
/// Holds no instance state besides the hook, so one consumer can serve repeated Consume calls; each
/// call builds its own result object and error list.
/// </summary>
public class CHTWTHHLDBEN2018Consumer 
{
    /// <summary>
    /// Matches any run of whitespace, including an empty run, so replacing its matches with an
    /// empty string removes all whitespace from a value.
    /// </summary>
    private static Regex StripWhitespace = new Regex(@"\s*");
    /// <summary>
    /// Turns a fact's text into a nullable boolean: "0" and "1" are read as numbers, then
    /// bool.TryParse accepts "true" or "false" in any letter case, and any other text gives null.
    /// </summary>
    private static bool? ToBoolean(string str)
    {
        bool boolVal;
        // A null input becomes an empty string here, so it fails both tests below and returns null
        // instead of throwing.
        string trimmedStr = (str ?? "").Trim();
        // The numeric forms are checked first because bool.TryParse rejects "0" and "1"; for
        // example " 1 " trims to "1", converts to 1, and yields true.
        if (trimmedStr == "0" || trimmedStr == "1")
        {
            return Convert.ToBoolean(Convert.ToInt32(trimmedStr));
        }
        if (bool.TryParse(trimmedStr, out boolVal))
        {
            return boolVal;
        }
        return null;
    }

    /// <summary>
    /// Formats an optional flag for output, turning a missing value into an empty string rather
    /// than null.
    /// </summary>
    private static string GetValueOrEmpty(bool? val)
    {
        if (val == null)
        {
            return string.Empty;
        }
        // bool.ToString gives "True" or "False" with a capital letter, not the lowercase XML
        // boolean form.
        return val.ToString();
    }

    /// <summary>
    /// Formats an optional date the same way; a present value is rendered with DateTime.ToString,
    /// so the text follows the current culture.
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
    /// Builds an XPath-style location for an element by walking up through its enclosing tuples
    /// until it reaches a top-level item, which is anchored under /xbrli:xbrl.
    /// </summary>
    private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false)
    {
        // A null element gives just the document root, so callers without an element still get a
        // usable location.
        if (sbrElement == null)
        {
            return "/xbrli:xbrl";
        }
        // OccurrenceIndex is zero-based, but XPath positions start at 1, hence the +1.
        int occurrenceIndex = sbrElement.OccurrenceIndex + 1;
        string location;
        // Only tuple ancestors get a position predicate; the recursive call passes true, so the
        // leaf element itself is not indexed unless the caller asks for it.
        if (addOccurrenceIndex)
        {
            location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name + "[" + occurrenceIndex + "]";
        }
        else
        {
            location = "/" + sbrElement.NamespacePrefix + ":" + sbrElement.Name;
        }

        // For example, a leaf "ns:Amount" inside the first "ns:T" tuple, which is itself top
        // level, becomes "/xbrli:xbrl/ns:T[1]/ns:Amount".
        if (sbrElement.IsInTuple)
        {
            // Prepending the parent's full path keeps the ancestors in order from the root down,
            // however deep the nesting goes.
            location = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + location;
        }
        else
        {
            // Ends the recursion: an element outside any tuple sits directly under the root.
            location = "/" + "xbrli:xbrl" + location;
        }

        return location;
    }

    /// <summary>
    /// Tests a nullable integer against a pattern by first turning it into text; a missing value
    /// counts as no match rather than throwing.
    /// </summary>
    private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
    {
        if (field == null)
        {
            return false;
        }
        // Regex.IsMatch finds the pattern anywhere in the text, so a whole-value check needs ^ and
        // $ in the expression.
        return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
    }

    /// <summary>
    /// Same test for text fields; null gives false, while an empty string is still matched against
    /// the pattern.
    /// </summary>
    private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
    {
        if (field == null)
        {
            return false;
        }
        return Regex.IsMatch(field, expression, options);
    }

    /// <summary>
    /// Parses a date with DateTime.TryParse under the current culture, returning DateTime.MinValue
    /// instead of throwing when the text cannot be read.
    /// </summary>
    public DateTime AsDate(string dateAsString)
    {
        DateTime returnDateTime = DateTime.MinValue;
        DateTime parsedDateTime;
        if (DateTime.TryParse(dateAsString, out parsedDateTime))
        {
            returnDateTime = parsedDateTime;
        }
        return returnDateTime;
    }

    /// <summary>
    /// Convenience overload that maps without validation and discards the error list, so no hook
    /// errors can come back to this caller.
    /// </summary>
    public CHTWTHHLDBEN2018 Consume(SBRDocument sbrDocument)
    {
        List<ProcessMessageDocument> errors;
        return Consume(sbrDocument, false, out errors);
    }

    /// <summary>
    /// Hook for subclasses to add checks; it does nothing here. Overrides should append to the
    /// errors list they receive, because that same list is what Consume hands back to its caller.
    /// </summary>
    protected virtual void ValidateUnsupportedRules(SBRDocument sbrDocument, IDictionary<string, SBRElement> populatedReportElementsMap, SBRContext[] contextArray, List<ProcessMessageDocument> errors)
    {
    }

    /// <summary>
    /// Maps the document into a new result object; errors is always assigned, and ends up empty
    /// unless an override of the hook adds to it.
    /// </summary>
    public CHTWTHHLDBEN2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
    {
        CHTWTHHLDBEN2018 returnVar = new CHTWTHHLDBEN2018();
        errors = new List<ProcessMessageDocument>();
        // The order of this array is what the 1-based occurrence indexes below count positions in.
        SBRContext[] sbrContexts = sbrDocument.ContextsMap.Values.ToArray();
        // A document with no populated child elements yields an empty map here, so the hook never
        // receives null.
        IDictionary<string, SBRElement> sbrElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
        // The hook runs before any mapping, so it sees the raw document and not the partly filled
        // result.
        if (validationMode)
        {
            this.ValidateUnsupportedRules(sbrDocument, sbrElementsMap, sbrContexts, errors);
        }
        // beneficiaryContexts - Beneficiary
        IList<SBRElement> sbrElementList = null;
        IEnumerable<SBRContext> beneficiaryContexts = null;
        SBRContext beneficiaryContext = null;
        // Selects duration contexts whose segment has exactly one dimension, an explicit
        // ReportPartyTypeDimension with domain Beneficiary. Requiring a count of 1 keeps out the
        // address contexts below, which carry the same dimension plus a second one. Matching uses
        // suffixes after "}", so the dimension's namespace is not compared.
        beneficiaryContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Beneficiary")));
        Dictionary<string, IList<SBRElement>> beneficiaryElementsMap = new Dictionary<string, IList<SBRElement>>();
        // When no context matches, every Beneficiary property and every value mapped below is left
        // at its default.
        if (beneficiaryContexts != null && beneficiaryContexts.Count() > 0)
        {
            // Id, identifier, scheme and period dates all come from the first matching context
            // only, even when several match.
            beneficiaryContext = beneficiaryContexts.First();
            returnVar.BeneficiaryId = beneficiaryContext.Id;
            returnVar.BeneficiaryIdentifier = beneficiaryContext.EntityIdentifier;
            returnVar.BeneficiaryIdentifierScheme = beneficiaryContext.EntityScheme;
            // Count() re-runs the lazy filter each time; because sbrContexts does not change
            // during the call, every run yields the same sequence.
            returnVar.BeneficiaryCount = beneficiaryContexts.Count();
            returnVar.BeneficiaryExists = true;
            // Positions are 1-based within sbrContexts. For example, with contexts [A, B, C] where
            // B and C match, OccurrenceIndex is 2, LastOccurrenceIndex is 3 and Count is 2.
            returnVar.BeneficiaryOccurrenceIndex = Array.IndexOf(sbrContexts, beneficiaryContext) + 1;
            returnVar.BeneficiaryLastOccurrenceIndex = Array.IndexOf(sbrContexts, beneficiaryContexts.Last()) + 1;
            // The identifier is also copied to the ID property only when the context uses this
            // exact entity scheme; any other scheme leaves that property unset.
            if (returnVar.BeneficiaryIdentifierScheme == "http://www.sbr.gov.au/id")
            {
                returnVar.BeneficiaryIdentifierID = returnVar.BeneficiaryIdentifier;
            }
            // The cast holds because the filter only admitted contexts whose period type is
            // Duration.
            returnVar.BeneficiaryStartDate = ((SBRDurationPeriod) beneficiaryContext.Period).DurationStartAsDateObject;
            returnVar.BeneficiaryEndDate = ((SBRDurationPeriod) beneficiaryContext.Period).DurationEndAsDateObject;
            // The map collects facts from every matching context, so by the last pass it holds the
            // union of all their elements.
            beneficiaryElementsMap = new Dictionary<string, IList<SBRElement>>();
            // ElementAt walks the lazy filter from the start on each pass, so the contexts are
            // visited in array order.
            for (int sbrContextIndex = 0; sbrContextIndex < beneficiaryContexts.Count(); sbrContextIndex++)
            {
                beneficiaryContext = beneficiaryContexts.ElementAt(sbrContextIndex);
                // A null element list for a context is skipped, leaving the map as it was.
                IList<SBRElement> beneficiaryContextElements = sbrDocument.ElementsByContextId[beneficiaryContext.Id];
                if (beneficiaryContextElements != null)
                {
                    for (int elemIndex = 0; elemIndex < beneficiaryContextElements.Count(); elemIndex++)
                    {
                        SBRElement element = beneficiaryContextElements[elemIndex];
                        // Facts inside tuples are left out, so only top-level items of these
                        // contexts can be mapped.
                        if (element != null && !element.IsInTuple)
                        {
                            // Keys use "{namespace}name" form, the same form as the lookup strings
                            // below; facts with the same key from different contexts are appended
                            // to one list in the order they were met.
                            if (beneficiaryElementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                beneficiaryElementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                beneficiaryElementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() {element});
                            }
                        }
                    }
                }

                // Copies the context's entity identifier into this property; the value is the same
                // on every pass.
                returnVar.CHTWTHHLDBEN57 = returnVar.BeneficiaryIdentifier;
                // The lookups run on each pass, but they always read the first element in the
                // list, so each property takes the value from the earliest context that reported
                // that fact.
                if (beneficiaryElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}Identifiers.TaxFileNumber.Identifier", out sbrElementList))
                {
                    // A nil fact is skipped, leaving the property at its default rather than
                    // storing an empty value.
                    if (!sbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN52 = sbrElementList[0].Value;
                    }
                }

                if (beneficiaryElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}IncomeTax.BeneficiaryEntityType.Code", out sbrElementList))
                {
                    if (!sbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN21 = sbrElementList[0].Value;
                    }
                }

                if (beneficiaryElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", out sbrElementList))
                {
                    if (!sbrElementList[0].IsNil)
                    {
                        // decimal.Parse uses the current culture and throws FormatException on
                        // text it cannot read, which ends the whole Consume call.
                        returnVar.CHTWTHHLDBEN45 = decimal.Parse(sbrElementList[0].Value);
                    }
                }

                if (beneficiaryElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}IncomeTax.PayAsYouGoWithholding.PaymentGross.Amount", out sbrElementList))
                {
                    if (!sbrElementList[0].IsNil)
                    {
                        // Same parsing rule as the withheld amount above: an unreadable gross
                        // amount aborts the mapping.
                        returnVar.CHTWTHHLDBEN46 = decimal.Parse(sbrElementList[0].Value);
                    }
                }

                if (beneficiaryElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}PersonNameDetails.Title.Text", out sbrElementList))
                {
                    if (!sbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN22 = sbrElementList[0].Value;
                    }
                }

                if (beneficiaryElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}PersonNameDetails.FamilyName.Text", out sbrElementList))
                {
                    if (!sbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN23 = sbrElementList[0].Value;
                    }
                }

                if (beneficiaryElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}PersonNameDetails.GivenName.Text", out sbrElementList))
                {
                    if (!sbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN24 = sbrElementList[0].Value;
                    }
                }

                if (beneficiaryElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}PersonNameDetails.OtherGivenName.Text", out sbrElementList))
                {
                    if (!sbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN25 = sbrElementList[0].Value;
                    }
                }

                if (beneficiaryElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}PersonDemographicDetails.Birth.Date", out sbrElementList))
                {
                    if (!sbrElementList[0].IsNil)
                    {
                        // DateTime.Parse throws on an unreadable date, unlike AsDate, which falls
                        // back to MinValue.
                        returnVar.CHTWTHHLDBEN26 = DateTime.Parse(sbrElementList[0].Value);
                    }
                }

                if (beneficiaryElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}OrganisationNameDetails.OrganisationalName.Text", out sbrElementList))
                {
                    if (!sbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN32 = sbrElementList[0].Value;
                    }
                }

                if (beneficiaryElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}Identifiers.AustralianBusinessNumber.Identifier", out sbrElementList))
                {
                    if (!sbrElementList[0].IsNil)
                    {
                        // This is the last beneficiary fact; any other fact in these contexts
                        // stays in the map without being read.
                        returnVar.CHTWTHHLDBEN33 = sbrElementList[0].Value;
                    }
                }
            }
        }
        // beneficiaryPostalContexts - BeneficiaryPostal
        IList<SBRElement> postalSbrElementList = null;
        IEnumerable<SBRContext> beneficiaryPostalContexts = null;
        SBRContext beneficiaryPostalContext = null;
        // Selects duration contexts with exactly two dimensions: party type Beneficiary and an
        // explicit AddressUsageDimension whose domain ends in POS. A context with a third
        // dimension is not selected.
        beneficiaryPostalContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Beneficiary")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}AddressUsageDimension") && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}POS"))));
        // A map separate from the beneficiary one keeps the same AddressDetails keys used by other
        // address groups from mixing.
        Dictionary<string, IList<SBRElement>> beneficiaryPostalElementsMap = new Dictionary<string, IList<SBRElement>>();
        if (beneficiaryPostalContexts != null && beneficiaryPostalContexts.Count() > 0)
        {
            // As with the beneficiary group, the context metadata describes the first postal
            // context, while the facts are gathered from every postal context.
            beneficiaryPostalContext = beneficiaryPostalContexts.First();
            returnVar.BeneficiaryPostalId = beneficiaryPostalContext.Id;
            returnVar.BeneficiaryPostalIdentifier = beneficiaryPostalContext.EntityIdentifier;
            returnVar.BeneficiaryPostalIdentifierScheme = beneficiaryPostalContext.EntityScheme;
            returnVar.BeneficiaryPostalCount = beneficiaryPostalContexts.Count();
            returnVar.BeneficiaryPostalExists = true;
            // Indexes count positions in the full sbrContexts array, not within the postal group,
            // so they can be compared with those of the other groups.
            returnVar.BeneficiaryPostalOccurrenceIndex = Array.IndexOf(sbrContexts, beneficiaryPostalContext) + 1;
            returnVar.BeneficiaryPostalLastOccurrenceIndex = Array.IndexOf(sbrContexts, beneficiaryPostalContexts.Last()) + 1;
            if (returnVar.BeneficiaryPostalIdentifierScheme == "http://www.sbr.gov.au/id")
            {
                returnVar.BeneficiaryPostalIdentifierID = returnVar.BeneficiaryPostalIdentifier;
            }
            returnVar.BeneficiaryPostalStartDate = ((SBRDurationPeriod) beneficiaryPostalContext.Period).DurationStartAsDateObject;
            returnVar.BeneficiaryPostalEndDate = ((SBRDurationPeriod) beneficiaryPostalContext.Period).DurationEndAsDateObject;
            beneficiaryPostalElementsMap = new Dictionary<string, IList<SBRElement>>();
            // Walks the postal contexts in array order, adding each one's non-tuple facts to the
            // shared postal map before reading.
            for (int sbrContextIndex = 0; sbrContextIndex < beneficiaryPostalContexts.Count(); sbrContextIndex++)
            {
                beneficiaryPostalContext = beneficiaryPostalContexts.ElementAt(sbrContextIndex);
                IList<SBRElement> beneficiaryPostalContextElements = sbrDocument.ElementsByContextId[beneficiaryPostalContext.Id];
                if (beneficiaryPostalContextElements != null)
                {
                    for (int elemIndex = 0; elemIndex < beneficiaryPostalContextElements.Count(); elemIndex++)
                    {
                        SBRElement element = beneficiaryPostalContextElements[elemIndex];
                        if (element != null && !element.IsInTuple)
                        {
                            if (beneficiaryPostalElementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                beneficiaryPostalElementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                beneficiaryPostalElementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() {element});
                            }
                        }
                    }
                }

                // The address fields read here feed the postal set of properties; the residential
                // and business blocks read the same keys into different properties.
                if (beneficiaryPostalElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line1.Text", out postalSbrElementList))
                {
                    if (!postalSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN62 = postalSbrElementList[0].Value;
                    }
                }

                if (beneficiaryPostalElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line2.Text", out postalSbrElementList))
                {
                    if (!postalSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN63 = postalSbrElementList[0].Value;
                    }
                }

                if (beneficiaryPostalElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.LocalityName.Text", out postalSbrElementList))
                {
                    if (!postalSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN64 = postalSbrElementList[0].Value;
                    }
                }

                if (beneficiaryPostalElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.StateOrTerritory.Code", out postalSbrElementList))
                {
                    if (!postalSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN65 = postalSbrElementList[0].Value;
                    }
                }

                if (beneficiaryPostalElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Postcode.Text", out postalSbrElementList))
                {
                    if (!postalSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN66 = postalSbrElementList[0].Value;
                    }
                }

                if (beneficiaryPostalElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Country.Code", out postalSbrElementList))
                {
                    if (!postalSbrElementList[0].IsNil)
                    {
                        // Country code is read last but mapped to a lower-numbered property;
                        // property numbers do not follow reading order.
                        returnVar.CHTWTHHLDBEN61 = postalSbrElementList[0].Value;
                    }
                }
            }
        }
        // beneficiaryResidentialContexts - BeneficiaryResidential
        IList<SBRElement> residentialSbrElementList = null;
        IEnumerable<SBRContext> beneficiaryResidentialContexts = null;
        SBRContext beneficiaryResidentialContext = null;
        // Same two-dimension shape as the postal filter, but the address usage domain must end in
        // RES.
        beneficiaryResidentialContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Beneficiary")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}AddressUsageDimension") && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}RES"))));
        Dictionary<string, IList<SBRElement>> beneficiaryResidentialElementsMap = new Dictionary<string, IList<SBRElement>>();
        // Absent residential contexts leave all residential properties, including the Exists flag,
        // at their defaults; nothing here sets Exists to false.
        if (beneficiaryResidentialContexts != null && beneficiaryResidentialContexts.Count() > 0)
        {
            beneficiaryResidentialContext = beneficiaryResidentialContexts.First();
            returnVar.BeneficiaryResidentialId = beneficiaryResidentialContext.Id;
            returnVar.BeneficiaryResidentialIdentifier = beneficiaryResidentialContext.EntityIdentifier;
            returnVar.BeneficiaryResidentialIdentifierScheme = beneficiaryResidentialContext.EntityScheme;
            returnVar.BeneficiaryResidentialCount = beneficiaryResidentialContexts.Count();
            returnVar.BeneficiaryResidentialExists = true;
            returnVar.BeneficiaryResidentialOccurrenceIndex = Array.IndexOf(sbrContexts, beneficiaryResidentialContext) + 1;
            returnVar.BeneficiaryResidentialLastOccurrenceIndex = Array.IndexOf(sbrContexts, beneficiaryResidentialContexts.Last()) + 1;
            if (returnVar.BeneficiaryResidentialIdentifierScheme == "http://www.sbr.gov.au/id")
            {
                returnVar.BeneficiaryResidentialIdentifierID = returnVar.BeneficiaryResidentialIdentifier;
            }
            returnVar.BeneficiaryResidentialStartDate = ((SBRDurationPeriod) beneficiaryResidentialContext.Period).DurationStartAsDateObject;
            returnVar.BeneficiaryResidentialEndDate = ((SBRDurationPeriod) beneficiaryResidentialContext.Period).DurationEndAsDateObject;
            beneficiaryResidentialElementsMap = new Dictionary<string, IList<SBRElement>>();
            // Facts from all residential contexts gather in one map; where several contexts report
            // the same key, the first one met supplies the value.
            for (int sbrContextIndex = 0; sbrContextIndex < beneficiaryResidentialContexts.Count(); sbrContextIndex++)
            {
                beneficiaryResidentialContext = beneficiaryResidentialContexts.ElementAt(sbrContextIndex);
                IList<SBRElement> beneficiaryResidentialContextElements = sbrDocument.ElementsByContextId[beneficiaryResidentialContext.Id];
                if (beneficiaryResidentialContextElements != null)
                {
                    for (int elemIndex = 0; elemIndex < beneficiaryResidentialContextElements.Count(); elemIndex++)
                    {
                        SBRElement element = beneficiaryResidentialContextElements[elemIndex];
                        if (element != null && !element.IsInTuple)
                        {
                            if (beneficiaryResidentialElementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                beneficiaryResidentialElementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                beneficiaryResidentialElementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() {element});
                            }
                        }
                    }
                }

                // Residential address lines, locality, state, postcode and country map to their
                // own property numbers, distinct from the postal ones.
                if (beneficiaryResidentialElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line1.Text", out residentialSbrElementList))
                {
                    if (!residentialSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN39 = residentialSbrElementList[0].Value;
                    }
                }

                if (beneficiaryResidentialElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line2.Text", out residentialSbrElementList))
                {
                    if (!residentialSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN40 = residentialSbrElementList[0].Value;
                    }
                }

                if (beneficiaryResidentialElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.LocalityName.Text", out residentialSbrElementList))
                {
                    if (!residentialSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN41 = residentialSbrElementList[0].Value;
                    }
                }

                if (beneficiaryResidentialElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.StateOrTerritory.Code", out residentialSbrElementList))
                {
                    if (!residentialSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN42 = residentialSbrElementList[0].Value;
                    }
                }

                if (beneficiaryResidentialElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Postcode.Text", out residentialSbrElementList))
                {
                    if (!residentialSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN43 = residentialSbrElementList[0].Value;
                    }
                }

                if (beneficiaryResidentialElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Country.Code", out residentialSbrElementList))
                {
                    if (!residentialSbrElementList[0].IsNil)
                    {
                        // Country again goes to a property outside the residential run of numbers
                        // used just above.
                        returnVar.CHTWTHHLDBEN29 = residentialSbrElementList[0].Value;
                    }
                }
            }
        }
        // beneficiaryBusinessContexts - BeneficiaryBusiness
        IList<SBRElement> businessSbrElementList = null;
        IEnumerable<SBRContext> beneficiaryBusinessContexts = null;
        SBRContext beneficiaryBusinessContext = null;
        // Same two-dimension shape again, with an address usage domain ending in BUS.
        beneficiaryBusinessContexts = sbrContexts.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}Beneficiary")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}AddressUsageDimension") && ((SBRExplicitDimensionDomain) dd).Domain.EndsWith("}BUS"))));
        Dictionary<string, IList<SBRElement>> beneficiaryBusinessElementsMap = new Dictionary<string, IList<SBRElement>>();
        // Metadata is taken from the first business context, and the count and last index span all
        // of them.
        if (beneficiaryBusinessContexts != null && beneficiaryBusinessContexts.Count() > 0)
        {
            beneficiaryBusinessContext = beneficiaryBusinessContexts.First();
            returnVar.BeneficiaryBusinessId = beneficiaryBusinessContext.Id;
            returnVar.BeneficiaryBusinessIdentifier = beneficiaryBusinessContext.EntityIdentifier;
            returnVar.BeneficiaryBusinessIdentifierScheme = beneficiaryBusinessContext.EntityScheme;
            returnVar.BeneficiaryBusinessCount = beneficiaryBusinessContexts.Count();
            returnVar.BeneficiaryBusinessExists = true;
            returnVar.BeneficiaryBusinessOccurrenceIndex = Array.IndexOf(sbrContexts, beneficiaryBusinessContext) + 1;
            returnVar.BeneficiaryBusinessLastOccurrenceIndex = Array.IndexOf(sbrContexts, beneficiaryBusinessContexts.Last()) + 1;
            if (returnVar.BeneficiaryBusinessIdentifierScheme == "http://www.sbr.gov.au/id")
            {
                returnVar.BeneficiaryBusinessIdentifierID = returnVar.BeneficiaryBusinessIdentifier;
            }
            returnVar.BeneficiaryBusinessStartDate = ((SBRDurationPeriod) beneficiaryBusinessContext.Period).DurationStartAsDateObject;
            returnVar.BeneficiaryBusinessEndDate = ((SBRDurationPeriod) beneficiaryBusinessContext.Period).DurationEndAsDateObject;
            beneficiaryBusinessElementsMap = new Dictionary<string, IList<SBRElement>>();
            // Same gathering loop as the other groups: non-tuple facts from every business context
            // go into the business map.
            for (int sbrContextIndex = 0; sbrContextIndex < beneficiaryBusinessContexts.Count(); sbrContextIndex++)
            {
                beneficiaryBusinessContext = beneficiaryBusinessContexts.ElementAt(sbrContextIndex);
                IList<SBRElement> beneficiaryBusinessContextElements = sbrDocument.ElementsByContextId[beneficiaryBusinessContext.Id];
                if (beneficiaryBusinessContextElements != null)
                {
                    for (int elemIndex = 0; elemIndex < beneficiaryBusinessContextElements.Count(); elemIndex++)
                    {
                        SBRElement element = beneficiaryBusinessContextElements[elemIndex];
                        if (element != null && !element.IsInTuple)
                        {
                            if (beneficiaryBusinessElementsMap.ContainsKey("{" + element.Namespace + "}" + element.Name))
                            {
                                beneficiaryBusinessElementsMap["{" + element.Namespace + "}" + element.Name].Add(element);
                            }
                            else
                            {
                                beneficiaryBusinessElementsMap.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement>() {element});
                            }
                        }
                    }
                }

                // Business address facts map to their own set of property numbers; note that Line1
                // maps to 60 and Line2 to 59.
                if (beneficiaryBusinessElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line1.Text", out businessSbrElementList))
                {
                    if (!businessSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN60 = businessSbrElementList[0].Value;
                    }
                }

                if (beneficiaryBusinessElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Line2.Text", out businessSbrElementList))
                {
                    if (!businessSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN59 = businessSbrElementList[0].Value;
                    }
                }

                if (beneficiaryBusinessElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.LocalityName.Text", out businessSbrElementList))
                {
                    if (!businessSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN69 = businessSbrElementList[0].Value;
                    }
                }

                if (beneficiaryBusinessElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.StateOrTerritory.Code", out businessSbrElementList))
                {
                    if (!businessSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN70 = businessSbrElementList[0].Value;
                    }
                }

                if (beneficiaryBusinessElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Postcode.Text", out businessSbrElementList))
                {
                    if (!businessSbrElementList[0].IsNil)
                    {
                        returnVar.CHTWTHHLDBEN71 = businessSbrElementList[0].Value;
                    }
                }

                if (beneficiaryBusinessElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/chtwthhldben}AddressDetails.Country.Code", out businessSbrElementList))
                {
                    if (!businessSbrElementList[0].IsNil)
                    {
                        // As in the other groups, a nil or missing country code leaves this
                        // property unset.
                        returnVar.CHTWTHHLDBEN30 = businessSbrElementList[0].Value;
                    }
                }
            }
        }
        // The result holds whatever the four groups supplied; groups with no matching context, and
        // facts that are nil or absent, keep the property defaults.
        return returnVar;
    }
}
}
