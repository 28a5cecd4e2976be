/*
 * Checks an IEE2018 report against a fixed set of rules and holds the helper functions those rules
 * use. ValidateReport creates one shared message list, records the report in ConsumedReport, and
 * passes the list, the report and the standalone flag to each rule method in a fixed order. Each
 * rule shown here tests fields or occurrence counts of the report and, when the test holds,
 * appends one warning. The warning carries a rule code, an XPath-style location built with
 * OccurrenceIndex, and named parameters. After every rule has run, each parameter name and value
 * is replaced with a placeholder when empty and shortened when too long, using the limits given to
 * the constructor. The static counting, regex, string-slicing, date and number-format helpers
 * below are shared by the rule methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
public partial class IEE2018Validator
{
    /// <summary>
    /// If IEE is lodged as a schedule intermediary declaration must not be present for IEE
    /// </summary>
    protected void VRATOIEE410262(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone)
    {
      // Applies only when the IEE is lodged as a schedule (isStandalone is false), the report has
      // INT data and at least one true-and-correct INT declaration is counted. Count(int) simply
      // returns the count property.
      if (!isStandalone && report.INTExists && Count(report.DeclarationCollection_TrueAndCorrect_INTCount) > 0)
      {
        // The location points at the last INT declaration occurrence. An occurrence index of 0 or
        // less adds no position suffix to the path.
        response.Add(new ProcessMessageDocument
        {
            Code = "CMN.PRIBEZA.IEE.410262",
            Severity = ProcessMessageSeverity.Warning,
            Description = "If IEE is lodged as a schedule intermediary declaration must not be present for IEE",
            Location = "/xbrli:xbrl/tns:Declaration" + OccurrenceIndex(report.DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex) + "/tns:Declaration.StatementType.Code",
            Parameters = new ProcessMessageParameters{
              new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410262"}
              }
        });
      }
    }

    protected void VRATOIEE410265(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone)
    {
    }

    /// <summary>
    /// Interposed entity election schedule must be complete
    /// </summary>
    protected void VRATOIEE410006(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone)
    {
      // Applies only when IEE116 equals "E". A single missing item is enough to warn: any blank or
      // whitespace string field, or any of IEE45, IEE46, IEE58, IEE59 or IEE64 being null.
      if ((report.IEE116 == "E") && (
        (string.IsNullOrWhiteSpace(report.IEE16))
        || (report.IEE45 == null)
        || (report.IEE46 == null)
        || (string.IsNullOrWhiteSpace(report.IEE52))
        || (string.IsNullOrWhiteSpace(report.IEE53))
        || (string.IsNullOrWhiteSpace(report.IEE54))
        || (report.IEE58 == null)
        || (report.IEE59 == null)
        || (report.IEE64 == null)
        || (string.IsNullOrWhiteSpace(report.IEE66))
        || (string.IsNullOrWhiteSpace(report.IEE70))
        || (string.IsNullOrWhiteSpace(report.IEE71))
        || (string.IsNullOrWhiteSpace(report.IEE119))
        || (string.IsNullOrWhiteSpace(report.IEE170))
      ))
      {
        // The warning echoes every field that was checked, whether or not it is missing, so the
        // message shows the whole set.
        response.Add(new ProcessMessageDocument
        {
            Code = "CMN.PRIBEZA.IEE.410006",
            Severity = ProcessMessageSeverity.Warning,
            Description = "Interposed entity election schedule must be complete",
            LongDescription = "The full name and address of the family trust in respect of which the election is made, the income year, day specified, election commencement time, and/or date of birth, name and address of the specified individual must all be completed to make a valid Interposed entity election",
            Location = "/xbrli:xbrl/tns:Elections.InterposedEntityElectionOrRevocation.Code",
            Parameters = new ProcessMessageParameters{
              new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410006"},
              new ProcessMessageParameter {Name = "IEE116", Value = report.IEE116},
              new ProcessMessageParameter {Name = "IEE16", Value = report.IEE16},
              new ProcessMessageParameter {Name = "IEE45", Value = report.IEE45.GetValueOrDefault().ToString()},
              new ProcessMessageParameter {Name = "IEE46", Value = GetValueOrEmpty(report.IEE46)},
              new ProcessMessageParameter {Name = "IEE52", Value = report.IEE52},
              new ProcessMessageParameter {Name = "IEE53", Value = report.IEE53},
              new ProcessMessageParameter {Name = "IEE54", Value = report.IEE54},
              new ProcessMessageParameter {Name = "IEE58", Value = report.IEE58.GetValueOrDefault().ToString()},
              new ProcessMessageParameter {Name = "IEE59", Value = GetValueOrEmpty(report.IEE59)},
              new ProcessMessageParameter {Name = "IEE64", Value = GetValueOrEmpty(report.IEE64)},
              new ProcessMessageParameter {Name = "IEE66", Value = report.IEE66},
              new ProcessMessageParameter {Name = "IEE70", Value = report.IEE70},
              new ProcessMessageParameter {Name = "IEE71", Value = report.IEE71},
              new ProcessMessageParameter {Name = "IEE119", Value = report.IEE119},
              new ProcessMessageParameter {Name = "IEE170", Value = report.IEE170}
              }
        });
      }
    }

    /// <summary>
    /// Declaration name must have Type -'LGL', Usage - 'DeclarationSignatory' and Currency - 'C'
    /// </summary>
    protected void VRATOIEE410248(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone)
    {
      // Remains null unless some trustee or partner declaration breaks the naming rule; a null
      // here means no warning is added.
      IEE2018.DeclarationOfTrusteeOrPartner Declaration = null;

      // A declaration fails when its count of names with the required type, usage and currency
      // differs from its total count of names. For example, 2 names with only 1 of the required
      // kind fails. The ?. operator yields null when the collection itself is absent.
      var name = report.DeclarationOfTrusteeOrPartnerCollection?.FindAll(d => d.DeclarationOfTrusteeOrPartner_PersonNameDetailsCollection_LGL_DeclarationSignatory_C_RPCount != d.DeclarationOfTrusteeOrPartner_PersonNameDetailsCollectionCount);

      if (name != null && name.Count > 0)
      {
        // When several declarations fail, only the last one found is reported, and the location is
        // built from its OccurrenceIndex. Only one message is added however many fail.
        Declaration = name[name.Count - 1];
      }

      if (Declaration != null)
      {
        response.Add(new ProcessMessageDocument
        {
            Code = "CMN.PRIBEZA.IEE.410248",
            Severity = ProcessMessageSeverity.Warning,
            Description = "Declaration name must have Type -'LGL', Usage - 'DeclarationSignatory' and Currency - 'C'",
            LongDescription = "Each individual name for a trustee or partner declaration must include a Name Type Code of 'LGL', a Usage Code of  'DeclarationSignatory' and a Currency Code of 'C'",
            Location = "/xbrli:xbrl/tns:DeclarationOfTrusteeOrPartner" + OccurrenceIndex(Declaration.OccurrenceIndex) + "/tns:PersonNameDetails/tns:PersonNameDetails.FamilyName.Text",
            Parameters = new ProcessMessageParameters{
              new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410248"}
              ,new ProcessMessageParameter {Name = "IEE199", Value = ""}
              }
        });
      }
    }

    /// <summary>
    /// If Company is non resident for tax purposes, full period indicator or dates must be present
    /// </summary>
    protected void VRATOIEE410089(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone)
    {
      // Warns only when IEE21 is exactly one of the two listed codes. In addition, IEE22 must be
      // null and the part-period collection must be absent or empty. IsMatch returns false for a
      // null IEE21, so a missing status never warns.
      if (IsMatch(report.IEE21,"^(NonResidentNoPermEstab|NonResidentPermEstab)$") 
        && report.IEE22 == null && (report.PeriodDetailsNonResidentPartPeriodRPCollection == null 
        || report.PeriodDetailsNonResidentPartPeriodRPCollection.Count < 1))
      {
        response.Add(new ProcessMessageDocument
        {
            Code = "CMN.PRIBEZA.IEE.410089",
            Severity = ProcessMessageSeverity.Warning,
            Description = "If Company is non resident for tax purposes, full period indicator or dates must be present",
            LongDescription = "The answer to the company being a non resident for tax purposes is 'Yes' and the full period indicator and the dates the company was a non resident have not been supplied",
            Location = "/xbrli:xbrl/tns:Residency.TaxPurposesOrganisationStatus.Code",
            Parameters = new ProcessMessageParameters{
              new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410089"},
              new ProcessMessageParameter {Name = "IEE21", Value = report.IEE21},
              new ProcessMessageParameter {Name = "IEE22", Value = GetValueOrEmpty(report.IEE22)},
              new ProcessMessageParameter {Name = "IEE23", Value = GetValueOrEmpty(report.PeriodDetailsNonResidentPartPeriodRPCollection != null && report.PeriodDetailsNonResidentPartPeriodRPCollection.Count >= 1 ? report.PeriodDetailsNonResidentPartPeriodRPCollection[report.PeriodDetailsNonResidentPartPeriodRPCollection.Count - 1].IEE23 : null)},
              new ProcessMessageParameter {Name = "IEE24", Value = GetValueOrEmpty(report.PeriodDetailsNonResidentPartPeriodRPCollection != null && report.PeriodDetailsNonResidentPartPeriodRPCollection.Count >= 1 ? report.PeriodDetailsNonResidentPartPeriodRPCollection[report.PeriodDetailsNonResidentPartPeriodRPCollection.Count - 1].IEE24 : null)}
              }
        });
      }
    }

    /// <summary>
    /// More than one current address for the Interposed Entity must not be present
    /// </summary>
    protected void VRATOIEE410120(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone)
    {
      // Warns when more than one current (C) or more than one previous (P) postal address is
      // counted. One of each does not warn.
      if (Count(report.AddressDetailsCollection_POS_C_RPCount) > 1 || Count(report.AddressDetailsCollection_POS_P_RPCount) > 1)
      {
        // When both kinds repeat, the larger of the two last-occurrence indexes is used. Otherwise
        // the index of whichever kind repeats is used. For example, C count 2 with last index 4
        // and P count 1 gives 4.
        var lastoccurrence = Count(report.AddressDetailsCollection_POS_C_RPCount) > 1 && Count(report.AddressDetailsCollection_POS_P_RPCount) > 1 ? report.AddressDetailsCollection_POS_C_RPLastOccurrenceIndex > report.AddressDetailsCollection_POS_P_RPLastOccurrenceIndex ? report.AddressDetailsCollection_POS_C_RPLastOccurrenceIndex : report.AddressDetailsCollection_POS_P_RPLastOccurrenceIndex : report.AddressDetailsCollection_POS_C_RPCount > 1 ? report.AddressDetailsCollection_POS_C_RPLastOccurrenceIndex : report.AddressDetailsCollection_POS_P_RPLastOccurrenceIndex;
        response.Add(new ProcessMessageDocument
        {
            Code = "CMN.PRIBEZA.IEE.410120",
            Severity = ProcessMessageSeverity.Warning,
            Description = "More than one current address for the Interposed Entity must not be present",
            Location = "/xbrli:xbrl/tns:AddressDetails" + OccurrenceIndex(lastoccurrence) + "/tns:AddressDetails.Line1.Text",
            Parameters = new ProcessMessageParameters{
              new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410120"}
              }
        });
      }
    }

    /// <summary>
    /// There must be no more than one current and one previous Interposed Entity Name
    /// </summary>
    protected void VRATOIEE410150(List<ProcessMessageDocument> response, IEE2018 report, bool isStandalone)
    {
      // Same test as the address rule, applied to current and previous organisation names.
      if (Count(report.OrganisationNameDetailsCollection_MN_C_RPCount) > 1 || Count(report.OrganisationNameDetailsCollection_MN_P_RPCount) > 1)
      {
        int occurance;
        // When both kinds repeat, the greater last-occurrence index is taken, and on a tie the
        // previous-name index is used. For example, C last index 3 and P last index 5 gives 5.
        if (Count(report.OrganisationNameDetailsCollection_MN_C_RPCount) > 1 && Count(report.OrganisationNameDetailsCollection_MN_P_RPCount) > 1) {
          occurance = report.OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex <= report.OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex ? report.OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex : report.OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex;
        } else if (report.OrganisationNameDetailsCollection_MN_C_RPCount <= 1) {
          // Only the previous-name count can be above 1 here, so its last occurrence is used.
          occurance = report.OrganisationNameDetailsCollection_MN_P_RPLastOccurrenceIndex;
        } else {
          // Only the current-name count is above 1 here, so its last occurrence is used.
          occurance = report.OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex;
        }
        response.Add(new ProcessMessageDocument
        {
            Code = "CMN.PRIBEZA.IEE.410150",
            Severity = ProcessMessageSeverity.Warning,
            Description = "There must be no more than one current and one previous Interposed Entity Name",
            Location = "/xbrli:xbrl/tns:OrganisationNameDetails" + OccurrenceIndex(occurance) + "/tns:OrganisationNameDetails.OrganisationalName.Text",
            Parameters = new ProcessMessageParameters{
              new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.IEE.410150"}
              }
        });
      }
    }

    /// <summary>
    /// The defaults are a 20-character name limit, a 4096-character value limit and the placeholder
    /// "EMPTY". ValidateReport applies these to every message parameter.
    /// </summary>
    public IEE2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
    {
        _maxParameterNameLength = maxParameterNameLength;
        _maxParameterValueLength = maxParameterValueLength;
        _emptyParameterValue = emptyParameterValue;
    }

    /// <summary>
    /// Holds the report from the most recent ValidateReport call. It is replaced on each call and
    /// is not cleared afterwards.
    /// </summary>
    public IEE2018 ConsumedReport { get; private set; }

    /// <summary>
    /// Runs the 26 rules on the report in file order, then brings each message parameter within
    /// the limits given to the constructor. isStandalone tells an IEE lodged on its own from one
    /// lodged as a schedule (rules 410261 and 410262).
    /// </summary>
    public List<ProcessMessageDocument> ValidateReport(IEE2018 report, bool isStandalone)
    {
        // A new list is made per call, so messages from earlier reports never carry over.
        List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();
        ConsumedReport = report;

        // Every rule appends to the same list, so messages come out in this call order.
        VRATOIEE410189(response, report, isStandalone);
        VRATOIEE410269(response, report, isStandalone);
        VRATOIEE410249(response, report, isStandalone);
        VRATOIEE410258(response, report, isStandalone);
        VRATOGEN410116(response, report, isStandalone);
        VRATOGEN410116_(response, report, isStandalone);
        VRATOGEN410116__(response, report, isStandalone);
        VRATOGEN410116___(response, report, isStandalone);
        VRATOGEN410116____(response, report, isStandalone);
        VRATOIEE410139(response, report, isStandalone);
        VRATOIEE410139_(response, report, isStandalone);
        VRATOIEE410139__(response, report, isStandalone);
        VRATOGEN432016(response, report, isStandalone);
        VRATOIEE410083(response, report, isStandalone);
        VRATOIEE410090(response, report, isStandalone);
        VRATOIEE410092(response, report, isStandalone);
        VRATOIEE410093(response, report, isStandalone);
        VRATOIEE410243(response, report, isStandalone);
        VRATOIEE410261(response, report, isStandalone);
        VRATOIEE410262(response, report, isStandalone);
        VRATOIEE410265(response, report, isStandalone);
        VRATOIEE410006(response, report, isStandalone);
        VRATOIEE410248(response, report, isStandalone);
        VRATOIEE410089(response, report, isStandalone);
        VRATOIEE410120(response, report, isStandalone);
        VRATOIEE410150(response, report, isStandalone);

        // Runs only after all rules, so a rule may leave a name or value null or empty (for
        // example the "" given for IEE199) and still end up with the placeholder.
        foreach (ProcessMessageDocument item in response)
        {
            if (item.Parameters != null)
            {
                foreach (ProcessMessageParameter p in item.Parameters)
                {
                    // The empty-name replacement comes before the length check, so Length is never
                    // read on a null name.
                    if (string.IsNullOrEmpty(p.Name))
                        p.Name = _emptyParameterValue;
                    if (p.Name.Length > _maxParameterNameLength)
                        p.Name = p.Name.Substring(0, (_maxParameterNameLength - 1));
                    // Values go through the same two steps, with the value limit in place of the
                    // name limit.
                    if (string.IsNullOrEmpty(p.Value))
                        p.Value = _emptyParameterValue;
                    if (p.Value.Length > _maxParameterValueLength)
                        p.Value = p.Value.Substring(0, (_maxParameterValueLength - 1));
                }
            }
        }
        return response;
    }

    /// <summary>
    /// The XPath position suffix of an occurrence: "[3]" for 3, nothing for 0 or less.
    /// </summary>
    public string OccurrenceIndex(int occurrenceIndex)
    {
        return occurrenceIndex <= 0 ? "" : "[" + occurrenceIndex + "]";
    }


    
    /// <summary>
    /// When both inputs are null the result is null, not an empty sequence. When only one is null,
    /// the other is returned with duplicates removed, which matches what Union does when both are
    /// present.
    /// </summary>
    private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
    {
        if (list1 == null && list2 == null) return null;
        if (list1 == null) return list2.Distinct();
        if (list2 == null) return list1.Distinct();
        return list1.Union(list2);
    }

    /// <summary>
    /// A null int never matches. Otherwise the number is matched as its decimal text, so 410 is
    /// tested as "410".
    /// </summary>
    private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
    {
        return !field.HasValue ? false : Regex.IsMatch(Convert.ToString(field.Value), expression, options);
    }

    /// <summary>
    /// A null string never matches. An empty string is still tested against the pattern.
    /// </summary>
    private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
    {
        return field == null ? false : Regex.IsMatch(field, expression, options);
    }

    /// <summary>
    /// Identity overload, so Count(...) accepts the int count properties used by the rules as well
    /// as collections.
    /// </summary>
    private static int Count(int count)
    {
        return count;
    }

    /// <summary>
    /// Null items are not counted, and a null sequence counts as 0. For example, [a, null, b] gives
    /// 2.
    /// </summary>
    private static int Count<T>(IEnumerable<T> values)
    {
        return values != null ? values.Where(f => f != null).Count() : 0;
    }

    /// <summary>
    /// Same result as the sequence overload. A List argument binds to this overload.
    /// </summary>
    private static int Count<T>(ICollection<T> values)
    {
        return values != null ? values.Where(f => f != null).Count() : 0;
    }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        private static bool exists(bool value)
        {
            return value;
        }

    // Get the value or an empty string
    private static string GetValueOrEmpty(bool? val)
    {
        // A missing value gives an empty string, which ValidateReport later turns into the
        // placeholder.
        if (!val.HasValue)
        {
            return string.Empty;
        }

        // Gives "true" or "false" in lower case rather than the "True"/"False" produced by
        // bool.ToString.
        return val.ToString().ToLower();
    }

    // Get the value or an empty string
    private static string GetValueOrEmpty(DateTime? val)
    {
        if (!val.HasValue)
        {
            return string.Empty;
        }

        // Formatted with the default DateTime.ToString, so the text follows the current culture.
        return val.ToString();
    }

    // Get the value or an empty string
    private static string GetValueOrEmpty(string val)
    {
        // Whitespace-only text is treated the same as a missing value.
        if(string.IsNullOrWhiteSpace(val))
        {
            return string.Empty;
        }

        return val;
    }

    // Get the value or an empty string
    private static string GetValueOrEmpty(decimal? val)
    {
        if (!val.HasValue)
        {
            return string.Empty;
        }

        return val.ToString();
    }

    // Get the value or an empty string
    private static string GetValueOrEmpty(int? val)
    {
        if (!val.HasValue)
        {
            return string.Empty;
        }

        return val.ToString();
    }


    /// <summary>
    /// SqlBetween
    /// </summary>
    public static string Between(string value, string a, string b)
    {
        // Uses the first occurrence of a and the last occurrence of b. For example, value
        // "x[1][2]y" with "[" and "]" gives "1][2".
        var posA = value.IndexOf(a);
        var posB = value.LastIndexOf(b);
        if (posA == -1)
        {
            return "";
        }
        if (posB == -1)
        {
            return "";
        }
        // When the end of a reaches or passes the start of b, the result is empty. For example,
        // "[]" gives "" because adjustedPosA 1 equals posB 1.
        var adjustedPosA = posA + a.Length;
        if (adjustedPosA >= posB)
        {
            return "";
        }
        return value.Substring(adjustedPosA, posB - adjustedPosA);
    }

    /// <summary>
    /// SqlBefore
    /// </summary>
    public static string Before(string value, string a)
    {
        // Returns the text before the first occurrence of a, or "" when a is absent. When a starts
        // the value, the result is also "".
        var posA = value.IndexOf(a);
        if (posA == -1)
        {
            return "";
        }
        return value.Substring(0, posA);
    }

    /// <summary>
    /// SqlAfter
    /// </summary>
    public static string After(string value, string a)
    {
        // Uses the last occurrence of a. For example, After("--07", "--") finds position 0 and
        // returns "07".
        var posA = value.LastIndexOf(a);
        if (posA == -1)
        {
            return "";
        }
        // When a ends the value, the result is "" rather than an out-of-range Substring call.
        var adjustedPosA = posA + a.Length;
        if (adjustedPosA >= value.Length)
        {
            return "";
        }
        return value.Substring(adjustedPosA);
    }

    /// <summary>
    /// Length of the trimmed text form, with null counted as 0. For example, " ab " gives 2.
    /// </summary>
    private static int Length(object field)
    {
        return field == null ? 0 : field.ToString().Trim().Length;
    }

    /// <summary>
    /// Flattens the sequence and uses the params overload.
    /// </summary>
    private static bool NotSameValues(IEnumerable<object> nodes)
    {
        return nodes == null ? false : NotSameValues(nodes.Cast<object>().ToArray());
    }

    private static bool NotSameValues(params object[] nodes)
    {
        // True only when every item is distinct; nulls are kept and compare equal. For example,
        // (1, 2, 2) gives false and (1, null) gives true.
        return nodes == null ? false : nodes.Select(x => x).Distinct().Count() == nodes.Count();
    }

    private static bool HasDuplicateValues(IEnumerable<object> nodes)
    {
        return nodes == null ? false : HasDuplicateValues(nodes.Cast<object>().ToArray());
    }

    /// <summary>
    /// Unlike NotSameValues, nulls are dropped first, so (null, null, 1) has no duplicates.
    /// </summary>
    private static bool HasDuplicateValues(params object[] nodes)
    {
        if (nodes == null)
        {
            return false;
        }

        nodes = nodes.Where(x => x != null).ToArray();
        return nodes.Select(x => x).Distinct().Count() != nodes.Count();
    }

    // Get the position of the first item that is a duplicate.
    // If there are no duplicates will return index just past last item in list.
    private int DuplicateValueIndex(IEnumerable<object> values)
    {
        // Example: [a, b, a] returns 2 where the repeat is found. [a, b] also returns 2, the item
        // count.
        var i = 0;
        var seen = new HashSet<object>();
        foreach (var item in values)
        {
            if (!seen.Add(item))
            {
                return i;
            }

            i++;
        }

        return i;
    }

    // Get the position of the first item that is a duplicate.
    // If there are no duplicates will return index just past last item in list.
    private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
    {
        // Same scan for nullable structs. Nulls are hashed like other values, so two nulls count
        // as a duplicate.
        var i = 0;
        var seen = new HashSet<T?>();
        foreach (var item in values)
        {
            if (!seen.Add(item))
            {
                return i;
            }

            i++;
        }

        return i;
    }

    /// <summary>
    /// Parses the value's text form with the current culture; null gives false.
    /// </summary>
    private static bool IsDate(object value)
    {
        DateTime date;
        return value != null ? DateTime.TryParse(value.ToString(), out date) : false;
    }

    /// <summary>
    /// SqlDateOrNull
    /// </summary>
    public DateTime AsDate(string dateAsString)
    {
        // An unparsable or null string gives DateTime.MinValue rather than null.
        var dateTime = DateTime.MinValue;
        if (DateTime.TryParse(dateAsString, out var date))
        {
            dateTime = date;
        }
        return dateTime;
    }

    /// <summary>
    /// SqlDateOrNull
    /// </summary>
    public DateTime Date(DateTime? datetime)
    {
        // A null date becomes default(DateTime), whose Date is DateTime.MinValue. Otherwise the
        // time of day is dropped.
        return datetime.GetValueOrDefault().Date;
    }

    /// <summary>
    /// Method to convert year, month and day ints to DateTime and return DateTime.
    /// </summary>
    public DateTime? ConvertToDate(int day, int month, int year)
    {
        // A zero part becomes null, which makes the string overload return null. Example: (5, 7,
        // 2018) becomes "---5", "--7" and "2018", which is then parsed as "2018-7-5".
        return ConvertToDate(day == 0 ? null : "---" + day, month == 0 ? null : "--" + month, year == 0 ? null : year.ToString());
    }

    /// <summary>
    /// Method to convert year, month and day strings to DateTime and return DateTime.
    /// </summary>
    public DateTime? ConvertToDate(string day, string month, string year)
    {
        // All three parts are needed; any null gives null.
        if (year == null || month == null || day == null)
        {
            return null;
        }
        
        // After strips the "--" and "---" prefixes, keeping the text after their last occurrence.
        // The parts are joined with "-" and parsed, and null is returned when parsing fails.
        return DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out var date) ? (DateTime?)date : null;
    }

    /// <summary>
    /// Method to convert year, month strings year int to DateTime and return DateTime.
    /// </summary>
    public DateTime? ConvertToDate(string day, string month, int year)
    {
        // Here year 0 stands for a missing year, in the same way that null does for the string
        // parts.
        if (year == 0 || month == null || day == null)
        {
            return null;
        }

        return DateTime.TryParse( year + "-" + After(month, "--") + "-" + After(day, "---"), out var date) ? (DateTime?)date : null;
    }

    /// <summary>
    /// Method to parse and retrieve day from a date string.
    /// </summary>
    private static int Day(string dateAsString)
    {
        // Unparsable text gives 0.
        var result = 0;
        if (DateTime.TryParse(dateAsString, out var date))
        {
            result = date.Day;
        }
        return result;
    }

    /// <summary>
    /// Method to parse and retrieve day from a date.
    /// </summary>
    private static int Day(DateTime? date)
    {
        return date == null ? 0 : date.Value.Day;
    }

    /// <summary>
    /// Method to parse and retrieve month name from a date string.
    /// </summary>
    private static string Month(string dateAsString)
    {
        // Gives the full month name in the current culture, for example "July". Unparsable text
        // gives "NotAMonth" rather than null.
        string result = null;
        if (DateTime.TryParse(dateAsString, out var date))
        {
            result = date.ToString("MMMM");
        } else 
        {
          return "NotAMonth";
        }
        
        return result;
    }

    /// <summary>
    /// Method to parse and retrieve month name from a date.
    /// </summary>
    private static string Month(DateTime? date)
    {
        // A null date gives "NotAMonth", matching the string overload.
        return date == null ? "NotAMonth" : date.Value.ToString("MMMM");
    }
    
    /// <summary>
    /// Method to parse and retrieve month int from a date string.
    /// </summary>
    private static int MonthAsInt(string dateAsString)
    {
        // Gives 1 to 12, or 0 when the text does not parse.
        var result = 0;
        if (DateTime.TryParse(dateAsString, out var date))
        {
            result = date.Month;
        }
        return result;
    }

    /// <summary>
    /// Method to parse and retrieve month int from a date.
    /// </summary>
    private static int MonthAsInt(DateTime? date)
    {
        // A null date gives 0.
        return date == null ? 0 : date.Value.Month;
    }
    
    /// <summary>
    /// Method to parse and retrieve year from a date string.
    /// </summary>
    private static int Year(string dateAsString)
    {
        // Unparsable text gives 0.
        var result = 0;
        if (DateTime.TryParse(dateAsString, out var date))
        {
            result = date.Year;
        }
        return result;
    }

    /// <summary>
    /// Method to parse and retrieve year from a date.
    /// </summary>
    private static int Year(DateTime? date)
    {
        // A null date gives 0.
        return date == null ? 0 : date.Value.Year;
    }

    /// <summary>
    /// Method to return financial year for the current date.
    /// </summary>
    private static int CurrentFinancialYear()
    {
      // Uses the local clock, so the result depends on when the code runs.
      return DateToFinancialYear(DateTime.Now, 7);
    }

    /// <summary>
    /// Method to return financial year for the date string. Starting month is set to be July.
    /// </summary>
    private static int FinancialYear(string dateAsString)
    {
      // Unparsable text gives 0, through DateToFinancialYear.
      return DateToFinancialYear(dateAsString, 7);
    }
    
    /// <summary>
    /// Method to return financial year for the date. Starting month is set to be July.
    /// </summary>
    private static int FinancialYear(DateTime? date)
    {
      return DateToFinancialYear(date, 7);
    }
    
    /// <summary>
    /// Method to convert date string to financial year.
    /// </summary>
    private static int DateToFinancialYear(string dateAsString, int startingMonth)
    {
      var result = 0;
      if (DateTime.TryParse(dateAsString, out var date))
      {
        result = DateToFinancialYear(date, startingMonth);
      }
      return result;
    }
    
    /// <summary>
    /// Method to convert date to financial year.
    /// </summary>
    private static int DateToFinancialYear(DateTime? date, int startingMonth)
    {
      if (date == null)
      {
        return 0;
      }

      // A month before startingMonth stays in the same year; startingMonth and later move to the
      // next year. With 7: June 2018 gives 2018 and July 2018 gives 2019.
      var year = date.Value.Year;
      var month = date.Value.Month;
      
      return startingMonth > month ? year : year + 1;
    }
    
    /// <summary>
    /// Method to return FBT year for the date string. Starting month is set to be April.
    /// </summary>
    private static int FBTYear(string dateAsString)
    {
      // Unparsable text gives 0.
      var result = 0;
      if (DateTime.TryParse(dateAsString, out var date))
      {
        result = FBTYear(date);
      }
      return result;
    }
    
    /// <summary>
    /// Method to return FBT year for the date. Starting month is set to be April.
    /// </summary>
    private static int FBTYear(DateTime? date)
    {
      
      // April and later give the next year; January to March keep the same year. For example,
      // March 2018 gives 2018 and April 2018 gives 2019. A null date gives 0.
      return date == null ? 0 : date.Value.Month > 3 ? date.Value.Year + 1 : date.Value.Year;
    }

    /// <summary>
    /// AddMonths
    /// </summary>
    private static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
    {
        // DateTime.AddMonths keeps the day where possible and clamps to the month's last day. For
        // example, 31 January plus 1 month gives the end of February. A null date stays null.
        return (dateTime.HasValue) ? (DateTime?)dateTime.Value.AddMonths(months) : null;
    }

    /// <summary>
    /// IsNumeric
    /// </summary>
    private static bool IsNumeric(object value)
    {
        // Parses the value's text form as a decimal with the current culture. Null gives false.
        decimal dResult;
        return value != null ? decimal.TryParse(value.ToString(), out dResult) : false;
    }

    /// <summary>
    /// NotMonetary
    /// </summary>
    private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
    {
      if (field == null)
      {
        return false;
      }

      // Digits allowed before the point are the total digits less the decimal places. Sign "U"
      // forbids a leading minus; any other sign allows one.
      var integerDigits = digits - decimals;
      var signCheck = sign == "U" ? "^" : "^-?";
      var decimalCheck = decimals > 0 ? "(\\.\\d{1," + decimals + "})?$" : "$";

      // The format drops trailing zeros, so 12.50 is tested as "12.5". Example with digits 5 and
      // decimals 2: the pattern is "^-?\d{1,3}(\.\d{1,2})?$", so 123.45 passes (false) and 1234.5
      // fails (true). A null field is never reported.
      return !Regex.IsMatch(field.Value.ToString("0.#########################"), signCheck + "\\d{1," + integerDigits + "}" + decimalCheck);
    }

    /// <summary>
    /// NotNumeric
    /// Where numeric is for not a monetary value
    /// </summary>
    private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
    {
        if (field == null)
        {
          return false;
        }

        // Same check as NotMonetary, applied to non-monetary decimal values.
        var integerDigits = digits - decimals;
        var signCheck = sign == "U" ? "^" : "^-?";
        var decimalCheck = decimals > 0 ? "(\\.\\d{1," + decimals + "})?$" : "$";
    
        return !Regex.IsMatch(field.Value.ToString("0.#########################"), signCheck + "\\d{1," + integerDigits + "}" + decimalCheck);
    }

    /// <summary>
    /// NotNumeric
    /// </summary>
    private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
    {
        if (field == null)
        {
          return false;
        }

        // Only the digit count and sign are checked, and decimals is ignored. For example,
        // NotNumeric(-12, "U", 3) is true because "-12" does not match "^\d{1,3}$".
        var signCheck = sign == "U" ? "^" : "^-?";
        return !Regex.IsMatch(field.Value.ToString(), signCheck + "\\d{1," + digits + "}$");
    }

    /// <summary>
    /// NotNumeric
    /// </summary>
    private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
    {
        if (field == null)
        {
          return false;
        }

        // Same check as the int overload, for long values.
        var signCheck = sign == "U" ? "^" : "^-?";
        return !Regex.IsMatch(field.Value.ToString(), signCheck + "\\d{1," + digits + "}$");
    }


    private static bool OutsideRange(decimal field, decimal expression, int range)
    {
        // Both bounds are inclusive. For example, field 105 with expression 100 and range 5 gives
        // false, and 106 gives true.
        return (field < expression - range || field > expression + range) ? true : false;
    }

    private static bool FailsUSIAlgorithm(string usi, string abn)
    {
        // Starts as failing and is cleared only when one of the two accepted shapes matches.
        var result = true;
        // When either input is missing, the check is not applied and the result is "does not
        // fail".
        if (usi == null || abn == null)
        {
            result = false;
            return result;
        }
        usi = usi.Trim();
        abn = abn.Trim();
        // A 14-character value passes when its first 11 characters equal the trimmed abn and its
        // last 3 parse as an int.
        if (usi.Length == 14)
        {
            int integer;
            if (usi.Substring(0, 11) == abn
                && int.TryParse(usi.Substring(11, 3), out integer))
            {
                result = false;
            }
        }
        else if (usi.Length == 9
                 && Regex.IsMatch(usi, @"^([a-zA-Z]{3}\d{4}[a-zA-Z]{2})$"))
        {
            // A 9-character value passes when it is three letters, four digits and two letters,
            // for example "ABC1234DE". Any other length fails.
            result = false;
        }
        return result;
    }
}
}
