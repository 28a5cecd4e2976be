/*
 * Checks an RDTIS2020 report object against a fixed list of field and context rules, and returns a
 * list of warning messages, each with a code, description, location path and named parameters.
 * ValidateReport runs the report-level rules in order and then a per-member loop over
 * GMContextCollection; each failing rule appends one ProcessMessageDocument to the list. After all
 * rules have run, a final pass trims and fills every message parameter using the limits given to
 * the constructor. ValidateCrossFormRules builds a separate list by passing one shared list
 * through protected hook methods in a fixed order. Static helpers handle null-tolerant formatting,
 * date and financial-year arithmetic, numeric format patterns and identifier checksums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentInterfaces;
using System.Runtime;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS
{
    
/// <summary>
/// An instance holds three parameter limits and the report last given to ValidateReport. Each call
/// to ValidateReport overwrites ConsumedReport, so calls made on one instance from several threads
/// share that property.
/// </summary>
public class RDTIS2020Validator 
{
    /// <summary>
    /// Upper bound on a parameter name's length in the final pass of ValidateReport. A longer name
    /// is cut to this value minus one, so with the default 20 a 25-character name becomes 19
    /// characters. A value below 1 makes that Substring call throw for any non-empty name.
    /// </summary>
    private int _maxParameterNameLength;
    /// <summary>
    /// Upper bound on a parameter value's length in the same final pass. A longer value is cut to
    /// this value minus one: with the default 4096, a 5000-character value keeps 4095 characters.
    /// </summary>
    private int _maxParameterValueLength;
    /// <summary>
    /// Text written into any parameter name or value that is null or empty when the final pass of
    /// ValidateReport runs. Rules that format an absent field produce an empty string, so the
    /// default turns those into "EMPTY".
    /// </summary>
    private string _emptyParameterValue;

    
    protected void VRATOGEN402009(List<DataContracts.ProcessMessageDocument> response, RDTIS2020 report)
    {
    }
    
    protected void VRATOGEN438000(List<DataContracts.ProcessMessageDocument> response, RDTIS2020 report)
    {
    }
    
    protected void VRATOGEN438000_(List<DataContracts.ProcessMessageDocument> response, RDTIS2020 report)
    {
    }
    
    protected void VRATOGEN438000__(List<DataContracts.ProcessMessageDocument> response, RDTIS2020 report)
    {
    }
    
    protected void VRATOGEN438000___(List<DataContracts.ProcessMessageDocument> response, RDTIS2020 report)
    {
    }
    
    protected void VRATOGEN438000____(List<DataContracts.ProcessMessageDocument> response, RDTIS2020 report)
    {
    }
    
    protected void VRATOGEN438001(List<DataContracts.ProcessMessageDocument> response, RDTIS2020 report)
    {
    }
    
    protected void VRATOGEN438001_(List<DataContracts.ProcessMessageDocument> response, RDTIS2020 report)
    {
    }
    
    protected void VRATOGEN438001__(List<DataContracts.ProcessMessageDocument> response, RDTIS2020 report)
    {
    }
    
    protected void VRATOGEN438001___(List<DataContracts.ProcessMessageDocument> response, RDTIS2020 report)
    {
    }
    
    protected void VRATOGEN438001____(List<DataContracts.ProcessMessageDocument> response, RDTIS2020 report)
    {
    }
    
    /// <summary>
    /// Runs the protected hook methods in the order listed and returns whatever they appended.
    /// Subclasses can override nothing here, because the hooks are not virtual; they only share the
    /// list and the report.
    /// </summary>
    public List<DataContracts.ProcessMessageDocument> ValidateCrossFormRules(RDTIS2020 report)
    {
        // A new list is made on every call, so results from earlier calls never leak into this
        // one.
        var response = new List<DataContracts.ProcessMessageDocument>();
        // Every hook receives the same list instance, so entries appear in the response in the
        // order the hooks are called.
        VRATOGEN402009(response, report);
        VRATOGEN438000(response, report);
        VRATOGEN438000_(response, report);
        VRATOGEN438000__(response, report);
        VRATOGEN438000___(response, report);
        VRATOGEN438000____(response, report);
        VRATOGEN438001(response, report);
        VRATOGEN438001_(response, report);
        VRATOGEN438001__(response, report);
        VRATOGEN438001___(response, report);
        VRATOGEN438001____(response, report);
        return response;
    }
    /// <summary>
    /// The optional arguments let callers build a validator with no arguments. The values are only
    /// read in the final parameter pass of ValidateReport.
    /// </summary>
    public RDTIS2020Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
    {
        _maxParameterNameLength = maxParameterNameLength;
        _maxParameterValueLength = maxParameterValueLength;
        _emptyParameterValue = emptyParameterValue;
    }
    /// <summary>
    /// Merges two string sequences without duplicates while tolerating null inputs. Example:
    /// {"a","a"} with null gives {"a"}; {"a"} with {"a","b"} gives {"a","b"}. Null is returned only
    /// when both inputs are null.
    /// </summary>
    static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
    {
        IEnumerable<string> result;
        // Distinct is applied on the one-sided branches so that they remove duplicates just as
        // Enumerable.Union does on the two-sided branch.
        if(list1==null && list2==null)
            result = null;
        else if (list1==null)
            result = list2.Distinct();
        else if (list2==null)
            result = list1.Distinct();
        else
            result = list1.Union(list2);
        
        return result;
    }
    /// <summary>
    /// Applies a regular expression to the decimal text of a nullable int. An absent value never
    /// matches, so rules built on this treat a missing field as passing.
    /// </summary>
    static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
    {
        if (!field.HasValue)
            return false;
    
        // Convert.ToString gives plain digits with a leading minus for negatives, for example -42
        // becomes "-42". The pattern is not anchored unless the caller anchors it.
        return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
    }
    /// <summary>
    /// String counterpart of the int overload. A null field returns false instead of letting
    /// Regex.IsMatch throw on a null input.
    /// </summary>
    static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
    {
        if (field == null)
            return false;
    
        return Regex.IsMatch(field, expression, options);
    }
    /// <summary>
    /// Returns the count unchanged, so generated rule expressions can write Count(x) whether x is a
    /// number of contexts or a collection of them.
    /// </summary>
    static int Count(int count)
    {
        return count;
    }
    /// <summary>
    /// Counts only the non-null elements, and treats a null sequence as zero. Example: {a, null, b}
    /// gives 2.
    /// </summary>
    static int Count<T>(IEnumerable<T> values)
    {
        // For value-type elements the null test is always true, so every element is counted.
        if (values != null) return values.Where(f => f != null).Count();
        return 0;
    }
    /// <summary>
    /// Same result as the IEnumerable overload. For a List or array, C# picks this more specific
    /// ICollection overload.
    /// </summary>
    static int Count<T>(ICollection<T> values)
    {
        if (values != null) return values.Where(f => f != null).Count();
        return 0;
    }
    /// <summary>
    /// Identity wrapper over a boolean, so rule expressions can write exists(...) around an already
    /// evaluated condition.
    /// </summary>
    static bool exists(bool value)
    {
        return value;
    }
    /// <summary>
    /// Formats a nullable boolean for a message parameter. An absent value gives an empty string,
    /// which the final pass of ValidateReport later replaces with _emptyParameterValue.
    /// </summary>
    static string GetValueOrEmpty(bool? val)
    {
        if (!val.HasValue)
        {
            return string.Empty;
        }

        // bool.ToString yields "True" or "False", so lower-casing turns them into "true" or
        // "false".
        return val.ToString().ToLower();
    }
    /// <summary>
    /// Formats a nullable date as year-month-day with no time part, for example 2020-03-05. An
    /// absent value gives an empty string.
    /// </summary>
    static string GetValueOrEmptyDate(DateTime? val)
    {
        if (!val.HasValue)
        {
            return string.Empty;
        }

        // The custom format string fixes the field order, so the output does not depend on the
        // current culture's date pattern.
        return val.Value.ToString("yyyy-MM-dd");
    }
    /// <summary>
    /// Normalises date text to year-month-day when it can be parsed. Text that is blank stays
    /// empty, and text that cannot be parsed is returned unchanged.
    /// </summary>
    static string GetValueOrEmptyDate(string val)
    {
        DateTime dtVal;
        // Parsing is tried first and uses the current culture, so "5/3/2020" becomes either
        // 2020-05-03 or 2020-03-05 depending on the culture's date order.
        if (DateTime.TryParse(val, out dtVal))
        {
            return dtVal.ToString("yyyy-MM-dd");
        }

        // TryParse has already failed here, so null or whitespace input reaches this branch and
        // collapses to an empty string.
        if (string.IsNullOrWhiteSpace(val))
        {
            return string.Empty;
        }

        return val;
    }
    /// <summary>
    /// Like GetValueOrEmptyDate(string), but keeps the time. Parsable text is rewritten in a fixed
    /// timestamp layout; blank input gives an empty string; any other text is returned as given.
    /// </summary>
    static string GetValueOrEmptyDateTime(string val)
    {
        DateTime dtVal;
        if (DateTime.TryParse(val, out dtVal))
        {
            // In this custom format, T and Z are copied literally into the output. A parsed time
            // of 14:07:09 on 2020-03-05 becomes 2020-03-05T14:07:09Z.
            return dtVal.ToString("yyyy-MM-ddTHH:mm:ssZ");
        }

        if (string.IsNullOrWhiteSpace(val))
        {
            return string.Empty;
        }

        return val;
    }
    /// <summary>
    /// Nullable counterpart that writes the same fixed layout. An absent value gives an empty
    /// string.
    /// </summary>
    static string GetValueOrEmptyDateTime(DateTime? val)
    {
        if (!val.HasValue)
        {
            return string.Empty;
        }

        return val.Value.ToString("yyyy-MM-ddTHH:mm:ssZ");
    }
    /// <summary>
    /// Blank strings, meaning null, empty or whitespace only, become an empty string so that the
    /// final pass can treat them alike. Any other text is returned untouched.
    /// </summary>
    static string GetValueOrEmpty(string val)
    {
        if (string.IsNullOrWhiteSpace(val))
        {
            return string.Empty;
        }

        return val;
    }
    /// <summary>
    /// Formats a nullable decimal for a parameter using the current culture. Trailing zeros stored
    /// in the decimal are kept, so 12.50m gives "12.50".
    /// </summary>
    static string GetValueOrEmpty(decimal? val)
    {
        if (!val.HasValue)
        {
            return string.Empty;
        }

        return val.ToString();
    }
    /// <summary>
    /// Formats a nullable int as plain digits, or an empty string when absent.
    /// </summary>
    static string GetValueOrEmpty(int? val)
    {
        if (!val.HasValue)
        {
            return string.Empty;
        }

        return val.ToString();
    }
    /// <summary>
    /// Returns the text between the first occurrence of a and the last occurrence of b. Example:
    /// Between("x[ab]y", "[", "]") finds "[" at 0 and "]" at 4, starts after "[" at 1 and returns
    /// the 3 characters "[ab"... checked again: posA=1, adjusted 2, posB=4, so the result is "ab".
    /// </summary>
    public static string Between(string value, string a, string b)
    {
        // value must not be null, because IndexOf is called on it directly.
        int posA = value.IndexOf(a);
        // LastIndexOf is used for b, so nested or repeated closing markers keep the widest span
        // between the two markers.
        int posB = value.LastIndexOf(b);
        if (posA == -1) return "";
        if (posB == -1) return "";
        int adjustedPosA = posA + a.Length;
        // An empty string is returned when the markers touch or overlap, which keeps the Substring
        // length from going negative.
        if (adjustedPosA >= posB) { return ""; }

        return value.Substring(adjustedPosA, posB - adjustedPosA);
    }

    /// <summary>
    /// Returns the text before the first occurrence of a, for example Before("a-b-c", "-") gives
    /// "a". When a is missing the result is an empty string rather than the whole value.
    /// </summary>
    public static string Before(string value, string a)
    {
        int posA = value.IndexOf(a);
        if (posA == -1) { return ""; }

        return value.Substring(0, posA);
    }

    /// <summary>
    /// Returns the text after the last occurrence of a. ConvertToDate relies on this to strip
    /// prefixes: After("---5", "---") finds the match at 0 and returns "5".
    /// </summary>
    public static string After(string value, string a)
    {
        int posA = value.LastIndexOf(a);
        if (posA == -1) { return ""; }
        int adjustedPosA = posA + a.Length;
        // A match at the very end has nothing after it, so an empty string is returned instead of
        // calling Substring with a length of zero.
        if (adjustedPosA >= value.Length) { return ""; }

        return value.Substring(adjustedPosA);
    }
    /// <summary>
    /// Measures the trimmed text form of any object, with null counting as 0. Example: "  ab "
    /// gives 2, and 12.50m gives 5 because its text is "12.50".
    /// </summary>
    static int Length(Object field)
    {
        if (field == null)
        {
            return 0;
        }
        // Trim drops spaces at both ends before counting, so a whitespace-only value has length 0.
        return field.ToString().Trim().Length;
    }

    /// <summary>
    /// Sequence form of the params overload. A null sequence gives false; otherwise the elements
    /// are copied into an array and tested there.
    /// </summary>
    static bool NotSameValues(IEnumerable<Object> nodes)
    {
        if (nodes == null) { return false; }
        // Passing an object array makes C# bind straight to the params overload without wrapping
        // it in a second array.
        return NotSameValues(nodes.Cast<Object>().ToArray());
    }

    /// <summary>
    /// True unless every element equals the others under default equality. Examples: (1,1,1) gives
    /// false, (1,1,2) gives true, and an empty array gives true, because zero distinct values is
    /// not one.
    /// </summary>
    static bool NotSameValues(params Object[] nodes)
    {
        if (nodes == null) { return false; }
        // Null elements are kept here, so (null, 1) has two distinct values and gives true.
        return (nodes.Select((x) => { return x; }).Distinct().Count() != 1);
    }
    /// <summary>
    /// Boxes each date into an object array so that the object-based duplicate test can compare
    /// them by value.
    /// </summary>
    static bool HasDuplicateValues(IEnumerable<DateTime> nodes)
    {
        if (nodes == null) { return false; }
        return HasDuplicateValues(nodes.Cast<Object>().ToArray());
    }
    static bool HasDuplicateValues(IEnumerable<DateTime?> nodes)
    {
        if (nodes == null) { return false; }
        return HasDuplicateValues(nodes.Cast<Object>().ToArray());
    }
    static bool NotSameValues(IEnumerable<DateTime> nodes)
    {
        if (nodes == null) { return false; }
        return NotSameValues(nodes.Cast<Object>().ToArray());
    }
    static bool NotSameValues(IEnumerable<DateTime?> nodes)
    {
        if (nodes == null) { return false; }
        return NotSameValues(nodes.Cast<Object>().ToArray());
    }

    /// <summary>
    /// Sequence form of the params duplicate test, with null input giving false.
    /// </summary>
    static bool HasDuplicateValues(IEnumerable<Object> nodes)
    {
        if (nodes == null) { return false; }
        return HasDuplicateValues(nodes.Cast<Object>().ToArray());
    }

    /// <summary>
    /// True when any non-null value occurs more than once. Example: (1,2,1) has 2 distinct values
    /// out of 3, so the result is true.
    /// </summary>
    static bool HasDuplicateValues(params Object[] nodes)
    {
        if (nodes == null) { return false; }
        // Nulls are dropped before counting, so (null, null, 1) gives false. Missing entries never
        // count as duplicates of each other.
        nodes = nodes.Where(x => x != null).ToArray();
        // Comparing the distinct count with the full count detects any repeat without reporting
        // which element repeats.
        return (nodes.Select((x) => { return x; }).Distinct().Count() != nodes.Count());
    }

    /// <summary>
    /// Returns the zero-based position of the first value already seen earlier in the sequence.
    /// Example: {a, b, a} gives 2. When nothing repeats, the result equals the number of values, so
    /// {a, b} also gives 2.
    /// </summary>
    int DuplicateValueIndex(IEnumerable<Object> values)
    {
        int duplicateIndex = 0;
        // The set uses default equality; at run time dynamic is object, so this set matches the
        // declared HashSet of object.
        HashSet<Object> uniqueValues = new HashSet<dynamic>();
        foreach (var value in values)
        {
            // HashSet.Add returns false for a value already present. The index at that moment is
            // the position of the repeat, not of its first occurrence.
            if (!uniqueValues.Add(value)) return duplicateIndex;
            duplicateIndex++;
        }
        // Reaching this line means no repeat was found, and the counter has advanced once per
        // element.
        return duplicateIndex;
    }
    /// <summary>
    /// Nullable struct version of DuplicateValueIndex. A second null also counts as a repeat, since
    /// the set accepts one null and rejects a second.
    /// </summary>
    int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
    {
        int duplicateIndex = 0;
        HashSet<T?> uniqueValues = new HashSet<T?>();
        foreach (var value in values)
        {
            if (!uniqueValues.Add(value)) return duplicateIndex;
            duplicateIndex++;
        }
        return duplicateIndex;
    }
    /// <summary>
    /// True when the object's text form parses as a date under the current culture. Null is treated
    /// as not a date.
    /// </summary>
    static bool IsDate(Object value)
    {
        DateTime result;
        return value != null && DateTime.TryParse(value.ToString(), out result);
    }

    /// <summary>
    /// Parses date text and falls back to DateTime.MinValue when parsing fails, so callers get a
    /// value rather than an exception.
    /// </summary>
    public DateTime AsDate(string dateAsString)
    {
        DateTime output = DateTime.MinValue;
        DateTime result;
        if (DateTime.TryParse(dateAsString, out result))
        {
            output = result;
        }
        return output;
    }

    /// <summary>
    /// Strips the time of day. An absent input becomes default(DateTime), whose date part is
    /// DateTime.MinValue.
    /// </summary>
    public DateTime Date(DateTime? datetime)
    {
        return datetime.GetValueOrDefault().Date;
    }

    /// <summary>
    /// Builds a date from numeric parts by turning them into the prefixed day and month text that
    /// the string overload expects. Example: (5, 7, 2020) becomes "---5", "--7" and "2020", which
    /// parse as 5 July 2020.
    /// </summary>
    public DateTime? ConvertToDate(int day, int month, int year)
    {
        return ConvertToDate(
            day == 0 ? null : "---" + day.ToString(),
            month == 0 ? null : "--" + month.ToString(),
            year == 0 ? null : year.ToString());
    }

    /// <summary>
    /// Assembles year-month-day text from parts that may carry leading dashes, which After strips,
    /// and parses it under the current culture. Any null part, or a combination that is not a real
    /// date such as 31 February, returns null.
    /// </summary>
    public DateTime? ConvertToDate(String day, String month, String year)
    {
        if (year == null || month == null || day == null) return null;
        DateTime date;
        // After(month, "--") and After(day, "---") take the text following the last dash marker,
        // so "--07" contributes "07".
        if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out date))
            return date;

        return null;
    }

    /// <summary>
    /// Same as the all-string overload, but with a numeric year. Year 0 is treated as missing and
    /// yields null.
    /// </summary>
    public DateTime? ConvertToDate(String day, String month, int year)
    {
        if (year == 0 || month == null || day == null) return null;
        DateTime date;
        if (DateTime.TryParse(year.ToString() + "-" + After(month, "--") + "-" + After(day, "---"), out date))
            return date;

        return null;
    }

    /// <summary>
    /// Day of month from parsable date text, or 0 when the text does not parse.
    /// </summary>
    static int Day(string dateAsString)
    {
        int output = 0;
        DateTime result;
        if (DateTime.TryParse(dateAsString, out result))
        {
            output = result.Day;
        }
        return output;
    }

    static int Day(DateTime? date)
    {
        if (!date.HasValue) return 0;
        return date.Value.Day;
    }

    /// <summary>
    /// Full month name from parsable date text, in the current culture's language. Text that does
    /// not parse gives the marker "NotAMonth" instead of null.
    /// </summary>
    static string Month(string dateAsString)
    {
        string output = default(String);
        DateTime result;
        if (DateTime.TryParse(dateAsString, out result))
        {
            output = result.ToString("MMMM");
        }
        else
        {
            // This early return is the only way the marker is produced for string input. The
            // success path assigns output and falls through.
            return "NotAMonth";
        }
        return output;
    }

    /// <summary>
    /// Nullable date version: an absent date gives "NotAMonth", and any other date gives its full
    /// month name.
    /// </summary>
    static string Month(DateTime? date)
    {
        if (!date.HasValue)
            return "NotAMonth";
        return date.Value.ToString("MMMM");
    }

    /// <summary>
    /// Month number from 1 to 12 for parsable text, or 0 when parsing fails, so 0 signals a missing
    /// month.
    /// </summary>
    static int MonthAsInt(string dateAsString)
    {
        int output = 0;
        DateTime result;
        if (DateTime.TryParse(dateAsString, out result))
        {
            output = result.Month;
        }
        return output;
    }

    static int MonthAsInt(DateTime? date)
    {
        if (!date.HasValue) return 0;
        return date.Value.Month;
    }

    /// <summary>
    /// Calendar year of parsable text, or 0 when the text does not parse.
    /// </summary>
    static int Year(string dateAsString)
    {
        int output = 0;
        DateTime result;
        if (DateTime.TryParse(dateAsString, out result))
        {
            output = result.Year;
        }
        return output;
    }

    static int Year(DateTime? date)
    {
        if (!date.HasValue) return 0;
        return date.Value.Year;
    }

    /// <summary>
    /// Financial year of the local current time, with years starting in month 7. On 2020-08-15 this
    /// gives 2021, and on 2020-06-30 it gives 2020. The result depends on the machine clock.
    /// </summary>
    static int CurrentFinancialYear()
    {
        return DateToFinancialYear(DateTime.Now, 7);
    }

    /// <summary>
    /// Financial year of date text with a starting month of 7. Text that does not parse gives 0.
    /// </summary>
    static int FinancialYear(string dateAsString)
    {
        return DateToFinancialYear(dateAsString, 7);
    }

    static int FinancialYear(DateTime? date)
    {
        return DateToFinancialYear(date, 7);
    }

    /// <summary>
    /// Parses the text and passes it to the nullable overload; 0 means the text could not be
    /// parsed.
    /// </summary>
    static int DateToFinancialYear(string dateAsString, int startingMonth)
    {
        int output = 0;
        DateTime result;
        if (DateTime.TryParse(dateAsString, out result))
        {
            output = DateToFinancialYear(result, startingMonth);
        }
        return output;
    }

    /// <summary>
    /// A date in the starting month or later belongs to the next year's number. With startingMonth
    /// 7, 2020-07-01 gives 2021 and 2020-06-30 gives 2020. An absent date gives 0.
    /// </summary>
    static int DateToFinancialYear(DateTime? date, int startingMonth)
    {
        if (!date.HasValue) return 0;
        var year = date.Value.Year;
        var monthNumber = date.Value.Month;
        // The comparison is inclusive, so the starting month itself already counts toward the
        // following year.
        return (monthNumber >= startingMonth) ? year  + 1 : year;
    }
    /// <summary>
    /// String form of FBTYear. Text that does not parse gives 0.
    /// </summary>
    static int FBTYear(string dateAsString)
    {
        int output = 0;
        DateTime result;
        if (DateTime.TryParse(dateAsString, out result))
        {
            // The cast makes C# pick the nullable-date overload for this call.
            output =  FBTYear((DateTime?)result);
        }
        return output;
    }

    /// <summary>
    /// Year number for a cycle that rolls over after month 3. 2020-04-01 gives 2021 and 2020-03-31
    /// gives 2020. An absent date gives 0.
    /// </summary>
    static int FBTYear(DateTime? date)
    {
        if (!date.HasValue) return 0;
        // The comparison is strict, so month 3 stays in the current year and month 4 moves to the
        // next.
        return (date.Value.Month > 3) ? date.Value.Year + 1 : date.Value.Year;
    }

    /// <summary>
    /// Shifts a nullable date by whole months and keeps null as null. AddMonths clamps the day to
    /// the target month's length, so 31 January plus one month gives the last day of February.
    /// </summary>
    static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
    {
        return dateTime.HasValue ? dateTime.Value.AddMonths(months) : (DateTime?)null;
    }

    /// <summary>
    /// True for a non-null value whose text parses as a decimal under the current culture. Note
    /// that "1,000" may be accepted depending on the culture's group separator.
    /// </summary>
    static bool IsNumeric(Object value)
    {
        decimal result;
        return value != null && decimal.TryParse(value.ToString(), out result);
    }
    /// <summary>
    /// True when a present decimal does not fit an amount pattern with at most digits-decimals
    /// whole digits and at most decimals fraction digits. An absent value returns false, so a
    /// missing optional field never raises a format warning.
    /// </summary>
    static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
    {
        if (!field.HasValue)
        {
            return false;
        }

        // Only the whole-number part is limited here. With (11, 0) up to 11 whole digits are
        // allowed; with (13, 2) up to 11 whole digits plus up to 2 decimals.
        int intDigits = digits - decimals;
        string signRegex;
        // Sign code "U" allows no minus sign, so -3 fails. Any other code accepts one optional
        // leading minus.
        if (sign == "U")
        {
            signRegex = "^";
        }
        else
        {
            signRegex = "^-?";
        }

        string lastRegex;
        // With no decimals allowed, the pattern ends right after the digits, so 5.5 fails a (11,
        // 0) check.
        if (decimals > 0)
        {
            lastRegex = "(\\.\\d{1," + decimals + "})?$";
        }
        else
        {
            lastRegex = "$";
        }

        // The "0.###..." format drops trailing zeros and group separators, so 100.50 is tested as
        // "100.5" and passes (13, 2), while 100.255 fails. Under (11, 0), 12345678901 passes and a
        // 12-digit amount fails.
        return !Regex.IsMatch(field.Value.ToString("0.#########################"), signRegex + "\\d{1," + intDigits + "}" + lastRegex);
    }

    /// <summary>
    /// Same pattern test as NotMonetary for a nullable decimal: an absent value passes, and a
    /// present one must fit the sign, whole-digit and decimal limits.
    /// </summary>
    static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
    {
        if (!field.HasValue)
        {
            return false;
        }

        int intDigits = digits - decimals;
        string signRegex;
        if (sign == "U")
        {
            signRegex = "^";
        }
        else
        {
            signRegex = "^-?";
        }

        string lastRegex;
        if (decimals > 0)
        {
            lastRegex = "(\\.\\d{1," + decimals + "})?$";
        }
        else
        {
            lastRegex = "$";
        }

        return !Regex.IsMatch(field.Value.ToString("0.#########################"), signRegex + "\\d{1," + intDigits + "}" + lastRegex);
    }

    /// <summary>
    /// Digit-count check for a nullable int. The decimals argument is accepted but does not affect
    /// the pattern. Example: 12345 with digits 4 fails, so the method returns true.
    /// </summary>
    static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
    {
        if (!field.HasValue)
        {
            return false;
        }

        string signRegex;
        if (sign == "U")
        {
            signRegex = "^";
        }
        else
        {
            signRegex = "^-?";
        }

        // The pattern is anchored at both ends, so the entire text, including a minus sign when
        // allowed, must match.
        return !Regex.IsMatch(field.Value.ToString(), signRegex + "\\d{1," + digits + "}$");
    }

    /// <summary>
    /// Long counterpart of the int check: an absent value passes, and a present one must have
    /// between 1 and digits decimal digits, plus a minus only when sign is not "U".
    /// </summary>
    static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
    {
        if (!field.HasValue)
        {
            return false;
        }

        string signRegex;
        if (sign == "U")
        {
            signRegex = "^";
        }
        else
        {
            signRegex = "^-?";
        }

        return !Regex.IsMatch(field.Value.ToString(), signRegex + "\\d{1," + digits + "}$");
    }

    /// <summary>
    /// True when field lies outside the closed interval expression ± range. Example: expression
    /// 43500 with range 1 accepts 43499 to 43501, so 43500.80 passes and 43502 fails.
    /// </summary>
    static bool OutsideRange(decimal field, decimal expression, int range)
    {
        // Both comparisons are strict, so values exactly at the tolerance edges count as inside
        // the range.
        return field < expression - range || field > expression + range;
    }

    /// <summary>
    /// Returns false, meaning pass, when either input is null. Otherwise the trimmed value passes
    /// only in two layouts: 14 characters made of the trimmed second argument followed by a
    /// 3-character integer, or 9 characters made of 3 letters, 4 digits and 2 letters. Every other
    /// length fails.
    /// </summary>
    static bool FailsUSIAlgorithm(string usi, string abn)
    {
        bool fails = true;
        if (usi == null || abn == null)
        {
            fails = false;
        }
        else
        {
            usi = usi.Trim();
            abn = abn.Trim();
            // Example: with the second argument "12345678901", the value "12345678901001" passes,
            // because its first 11 characters match and "001" parses as an integer.
            if (usi.Length == 14)
            {
                int suffixNumber;
                if ((usi.Substring(0, 11) == abn) && int.TryParse(usi.Substring(11, 3), out suffixNumber))
                {
                    fails = false;
                }
            }
            else if (usi.Length == 9)
            {
                // Example: "ABC1234DE" passes; "AB12345DE" fails because only two letters come
                // before the digits.
                if (Regex.IsMatch(usi, @"^([a-zA-Z]{3}\d{4}[a-zA-Z]{2})$"))
                {
                    fails = false;
                }
            }
        }
        return fails;
    }

    /// <summary>
    /// A null input passes. Otherwise the trimmed text must be exactly 8 digits whose weighted sum,
    /// with weights 7, 9, 8, 4, 6, 3, 5 and 1, is divisible by 11. Example: "10000004" gives 7 + 4
    /// = 11, so it passes.
    /// </summary>
    static bool FailsTANAlgorithm(string tan)
    {
        if (tan == null)
        {
            return false;
        }

        tan = tan.Trim();

        decimal number;
        // Both tests must succeed: the digits-only pattern rejects signs, separators and decimal
        // points that decimal.TryParse would still accept.
        if (!decimal.TryParse(tan, out number) || !Regex.IsMatch(tan, "^[0-9]+$"))
        {
            return true;
        }

        // Length is checked after the digits test, so each Substring below has a character to
        // read.
        if (tan.Length != 8)
        {
            return true;
        }

        // Each digit is parsed on its own and multiplied by its position weight. Only the
        // remainder after dividing the sum by 11 decides the result.
        return ((7 * int.Parse(tan.Substring(0, 1)) +  // 1st
                    9 * int.Parse(tan.Substring(1, 1)) +  // 2nd
                    8 * int.Parse(tan.Substring(2, 1)) +  // 3rd
                    4 * int.Parse(tan.Substring(3, 1)) +  // 4th
                    6 * int.Parse(tan.Substring(4, 1)) +  // 5th
                    3 * int.Parse(tan.Substring(5, 1)) +  // 6th
                    5 * int.Parse(tan.Substring(6, 1)) +  // 7th
                        int.Parse(tan.Substring(7, 1))) % 11) != 0;
    }

    /// <summary>
    /// A null input passes. Otherwise the trimmed text must be 11 digits whose weighted sum is
    /// divisible by 89, after 1 is subtracted from the first digit.
    /// </summary>
    static bool FailsABNAlgorithm(string abn)
    {
        if (abn == null)
        {
            return false;
        }

        abn = abn.Trim();

        decimal number;
        // decimal.TryParse accepts signs, a decimal point and surrounding whitespace, so it is
        // only a loose gate. The digit pattern carries the digits-only rule, so a string like
        // "1234567890." fails here instead of throwing in int.Parse.
        if (!decimal.TryParse(abn, out number) || !Regex.IsMatch(abn, "^[0-9]+$"))
        {
            return true;
        }

        // Exactly 11 digits are needed for the fixed weights below; shorter or longer digit
        // strings fail.
        if (abn.Length != 11)
        {
            return true;
        }

        // Example: "10000000000" gives (1 - 1) × 10 = 0 and zeros elsewhere, so the sum 0 is
        // divisible by 89 and the value passes. A first digit of 0 contributes -10 to the sum.
        return ((10 * (int.Parse(abn.Substring(0, 1)) - 1) +  // 1st
                        int.Parse(abn.Substring(1, 1)) +  // 2nd
                    3 * int.Parse(abn.Substring(2, 1)) +  // 3rd
                    5 * int.Parse(abn.Substring(3, 1)) +  // 4th 
                    7 * int.Parse(abn.Substring(4, 1)) +  // 5th
                    9 * int.Parse(abn.Substring(5, 1)) +  // 6th 
                    11 * int.Parse(abn.Substring(6, 1)) +  // 7th 
                    13 * int.Parse(abn.Substring(7, 1)) +  // 8th 
                    15 * int.Parse(abn.Substring(8, 1)) +  // 9th
                    17 * int.Parse(abn.Substring(9, 1)) +  // 10th 
                    19 * int.Parse(abn.Substring(10, 1))) // 11th
                    % 89) != 0;
    }

    /// <summary>
    /// A null input passes. Otherwise the trimmed text must be 9 digits, and the last digit must
    /// equal the check value worked out from the first eight.
    /// </summary>
    static bool FailsACNAlgorithm(string acn)
    {
        if (acn == null) { return false; }
        acn = acn.Trim();

        decimal number;
        if (!decimal.TryParse(acn, out number) || !Regex.IsMatch(acn, "^[0-9]+$"))
        {
            return true;
        }

        if (acn.Length != 9)
        {
            return true;
        }

        // The first eight digits are weighted 8 down to 1. Example: for "100000002" the total is 8
        // × 1 = 8.
        var total = (8 * int.Parse(acn.Substring(0, 1)) +  // 1
                                7 * int.Parse(acn.Substring(1, 1)) +  // 2
                                6 * int.Parse(acn.Substring(2, 1)) +  // 3
                                5 * int.Parse(acn.Substring(3, 1)) +  // 4
                                4 * int.Parse(acn.Substring(4, 1)) +  // 5
                                3 * int.Parse(acn.Substring(5, 1)) +  // 6
                                2 * int.Parse(acn.Substring(6, 1)) +  // 7
                                    int.Parse(acn.Substring(7, 1))); //  8

        // The ninth digit is the one being checked against the computed value.
        int checkinteger = int.Parse(acn.Substring(8, 1)); // 9
        decimal remainder = total % 10;
        // The check value is (10 - total mod 10) mod 10. For a total of 8 it is 2, so "100000002"
        // passes. A total ending in 0 needs a check digit of 0, and the outer mod keeps 10 from
        // being the target.
        if ((10 - remainder) % 10 == checkinteger)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// A null input passes. Otherwise leading zeros are removed, and the remaining digits must
    /// number 8 or 9 and give a weighted sum divisible by 11.
    /// </summary>
    static bool FailsTFNAlgorithm(string tfn)
    {
        if (tfn == null)
        {
            return false;
        }

        tfn = tfn.Trim();
        // Removing zeros first changes the length that picks the branch below. Nine zeros become
        // an empty string, which then fails the digit test, so "000000000" returns true.
        tfn = Regex.Replace(tfn, "^0+", ""); // Strip leading 0's

        decimal number;
        // Same gate as the other checksum methods: the digits-only pattern also rejects input that
        // is empty after stripping zeros.
        if (!decimal.TryParse(tfn, out number) || !Regex.IsMatch(tfn, "^[0-9]+$"))
        {
            return true;
        }

        // Eight digit TFN
        if (tfn.Length < 8)
        {
            return true;
        }

        // The first seven digits are weighted 1, 4, 3, 7, 5, 8 and 6 in both the 8-digit and the
        // 9-digit case.
        var total = (int.Parse(tfn.Substring(0, 1)) +
                         4 * int.Parse(tfn.Substring(1, 1)) +
                         3 * int.Parse(tfn.Substring(2, 1)) +
                         7 * int.Parse(tfn.Substring(3, 1)) +
                         5 * int.Parse(tfn.Substring(4, 1)) +
                         8 * int.Parse(tfn.Substring(5, 1)) +
                         6 * int.Parse(tfn.Substring(6, 1)));

        // This product is only used by the 9-digit branch; in the 8-digit case the eighth digit is
        // weighted 10 instead.
        var eighthTimesNine = 9 * int.Parse(tfn.Substring(7, 1));

        // Example: "10000001" gives 1 + 10 × 1 = 11, which is divisible by 11, so it passes.
        if (tfn.Length == 8)
        {
            var eighthTimesTen = 10 * int.Parse(tfn.Substring(7, 1));
            if ((total + eighthTimesTen) % 11 == 0)
            {
                return false;
            }
            return true;
        }

        // Example: "100000001" gives 1 + 9 × 0 + 10 × 1 = 11, so it passes.
        if (tfn.Length == 9)
        {
            var ninthTimesTen = 10 * int.Parse(tfn.Substring(8, 1));
            if ((total + eighthTimesNine + ninthTimesTen) % 11 == 0)
            {
                return false;
            }

            return true;
        }

        // After stripping zeros, more than 9 digits fits neither weighting and fails.
        return true;
    }

    /// <summary>
    /// Picks one of two nullable amounts, and a missing one counts as 0. Example: (true, null, 5)
    /// gives 0.
    /// </summary>
    static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
    {
        return expression ? trueVal.GetValueOrDefault() : falseVal.GetValueOrDefault();
    }

    /// <summary>
    /// Parses text as a decimal under the current culture. Text that does not parse gives 0.
    /// </summary>
    static decimal AsNumeric(string value)
    {
        // TryParse leaves result at 0 when it fails, so the return value needs no separate
        // fallback.
        decimal result; decimal.TryParse(value, out result);
        return result;
    }

    /// <summary>
    /// Regex check on a nullable int with options taken from letter flags. An absent value never
    /// matches.
    /// </summary>
    static bool RegexMatch(int? field, string expression, string flags = "")
    {
        return IsMatch(field, expression, GetRegexOption(flags));
    }

    static bool RegexMatch(string field, string expression, string flags = "")
    {
        return IsMatch(field, expression, GetRegexOption(flags));
    }

    /// <summary>
    /// Maps flag letters to RegexOptions and ignores unknown letters. Example: "ix" gives
    /// IgnoreCase combined with IgnorePatternWhitespace. flags must not be null, because
    /// ToCharArray is called on it.
    /// </summary>
    static RegexOptions GetRegexOption(string flags)
    {
        RegexOptions regexOptions = RegexOptions.None;
        // Options are combined with bitwise OR, so a repeated letter has no extra effect.
        foreach (var flag in flags.ToCharArray())
        {
            switch (flag)
            {
                case 'i':
                    regexOptions |= RegexOptions.IgnoreCase;
                    break;
                case 'm':
                    regexOptions |= RegexOptions.Multiline;
                    break;
                case 's':
                    regexOptions |= RegexOptions.Singleline;
                    break;
                case 'n':
                    regexOptions |= RegexOptions.ExplicitCapture;
                    break;
                case 'x':
                    regexOptions |= RegexOptions.IgnorePatternWhitespace;
                    break;
            }
        }

        return regexOptions;
    }

    /// <summary>
    /// Cuts a piece from the object's text form. A null field, or a start and length that run past
    /// the text, makes this call throw rather than return a shorter result.
    /// </summary>
    static string Substring(Object field, int start, int length)
    {
        return field.ToString().Substring(start, length);
    }

    

    

    /// <summary>
    /// Builds the bracketed index used in context location paths. Zero or less gives no suffix, so
    /// the path points at the element without an index; 3 gives "[3]".
    /// </summary>
    public string OccurrenceIndex(int occurrenceIndex)
    {
        return occurrenceIndex <= 0 ? "" : "[" + occurrenceIndex + "]";
    }

    /// <summary>
    /// The report most recently passed to ValidateReport. It stays set after the call returns,
    /// until the next call replaces it.
    /// </summary>
    public RDTIS2020 ConsumedReport {
        get;
        private set;
    }

    /// <summary>
    /// Runs every report rule in a fixed order and returns all resulting warnings. report must not
    /// be null, because its members are read from the first rule on. No rule stops the others; a
    /// report can collect many warnings, including several with the same code for different fields.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public List<DataContracts.ProcessMessageDocument> ValidateReport(RDTIS2020 report)
    {
        List<DataContracts.ProcessMessageDocument> response = new List<DataContracts.ProcessMessageDocument>();
        // Stored before any rule runs, so ConsumedReport already refers to this report while the
        // rules are still being checked.
        this.ConsumedReport = report;
    
        // Count(int) returns the number unchanged, so zero contexts and two or more both warn. The
        // location points at the last occurrence.
        if ((Count(report.RPCount) != 1))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.430296", Severity = ProcessMessageSeverity.Warning, Description = "Invalid context. The number of Reporting party contexts must equal 1", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.RPLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.000209" }}});
        }
        // The scheme is compared as an exact string. The same rule is repeated for each of the
        // four context kinds, and each copy is guarded by its own Exists flag.
        if (((report.RPExists) && (report.RPIdentifierScheme != "http://www.pribeza.gov.au/tfn")))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.001024", Severity = ProcessMessageSeverity.Warning, Description = "TFN must be supplied for Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.RPOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.001024" }}});
        }
        if (((report.RPCTAUSExists) && (report.RPCTAUSIdentifierScheme != "http://www.pribeza.gov.au/tfn")))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.001024", Severity = ProcessMessageSeverity.Warning, Description = "TFN must be supplied for Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.RPCTAUSOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.001024" }}});
        }
        if (((report.RPCTFORExists) && (report.RPCTFORIdentifierScheme != "http://www.pribeza.gov.au/tfn")))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.001024", Severity = ProcessMessageSeverity.Warning, Description = "TFN must be supplied for Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.RPCTFOROccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.001024" }}});
        }
        if (((report.RPYPreviousExists) && (report.RPYPreviousIdentifierScheme != "http://www.pribeza.gov.au/tfn")))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.001024", Severity = ProcessMessageSeverity.Warning, Description = "TFN must be supplied for Reporting Party", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.RPYPreviousOccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.001024" }}});
        }
        // A context that is present must carry the same TFN as the main reporting context. An
        // absent context skips the comparison entirely.
        if (((report.RPCTAUSExists) && (report.RPCTAUSIdentifierTFN != report.RPIdentifierTFN)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438000", Severity = ProcessMessageSeverity.Warning, Description = "The supplied Reporting Company, Concession Type Australian TFN must be the same as the reporting Company TFN", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.RPCTAUSOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438000" }}});
        }
        if (((report.RPCTFORExists) && (report.RPCTFORIdentifierTFN != report.RPIdentifierTFN)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438001", Severity = ProcessMessageSeverity.Warning, Description = "The supplied Reporting Company, Concession Type Foreign TFN must be the same as the reporting Company TFN", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.RPCTFOROccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438001" }}});
        }
        // More than one context of this kind warns; zero or one is accepted.
        if ((Count(report.RPCTAUSCount) > 1))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438004", Severity = ProcessMessageSeverity.Warning, Description = "The number of Reporting party: Concession Type Australian contexts must not exceed 1", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.RPCTAUSLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438004" }}});
        }
        if ((Count(report.RPCTFORCount) > 1))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438005", Severity = ProcessMessageSeverity.Warning, Description = "The number of Reporting party: Concession Type Foreign contexts must not exceed 1", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.RPCTFORLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438005" }}});
        }
        // Fires at 20 or more group-member contexts. Count ignores null entries in the collection.
        if ((Count(report.GMContextCollection) > 19))
        {
            // The location takes the last member's LastOccurrenceIndex. A null or empty collection
            // maps to 0, which OccurrenceIndex renders as no index.
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438006", Severity = ProcessMessageSeverity.Warning, Description = "The number of Group Member contexts must not exceed 19", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.GMContextCollection == null ? 0 : ((report.GMContextCollection.Count() == 0)?0:report.GMContextCollection.Last().LastOccurrenceIndex)), Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438006" }}});
        }
        // A missing value is passed to GetValueOrEmpty, which gives an empty string; the final
        // parameter pass then shows it as _emptyParameterValue.
        if ((!report.RDTIS1.HasValue))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.001001", Severity = ProcessMessageSeverity.Warning, Description = "Mandatory field not supplied", Location = "/xbrli:xbrl/tns:Report.Amendment.Indicator", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438009" }, { "RDTIS1", GetValueOrEmpty(report.RDTIS1) }}});
        }
        // Each amount is checked as unsigned with up to 11 whole digits and no decimals. An absent
        // amount raises no warning here; presence is enforced by other rules.
        if ((NotMonetary(report.RDTIS3, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.ResearchAndDevelopmentAccountingExpenditureAddBack.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438010" }, { "RDTIS3", GetValueOrEmpty(report.RDTIS3) }}});
        }
        if ((NotMonetary(report.RDTIS4, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.ContractedExpenditureResearchServiceProvider.Amount[@contextRef='" + report.RPCTAUSId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438011" }, { "RDTIS4", GetValueOrEmpty(report.RDTIS4) }}});
        }
        // Paired fields share one rule identifier but point at different contexts through
        // contextRef. A null id is joined as an empty string, giving contextRef=''.
        if ((NotMonetary(report.RDTIS5, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.ContractedExpenditureResearchServiceProvider.Amount[@contextRef='" + report.RPCTFORId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438011" }, { "RDTIS5", GetValueOrEmpty(report.RDTIS5) }}});
        }
        if ((NotMonetary(report.RDTIS6, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.ContractedExpenditureNonResearchServiceProvider.Amount[@contextRef='" + report.RPCTAUSId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438012" }, { "RDTIS6", GetValueOrEmpty(report.RDTIS6) }}});
        }
        if ((NotMonetary(report.RDTIS7, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.ContractedExpenditureNonResearchServiceProvider.Amount[@contextRef='" + report.RPCTFORId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438012" }, { "RDTIS7", GetValueOrEmpty(report.RDTIS7) }}});
        }
        if ((NotMonetary(report.RDTIS8, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Remuneration.WagesAndSalaries.Salary.Amount[@contextRef='" + report.RPCTAUSId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438013" }, { "RDTIS8", GetValueOrEmpty(report.RDTIS8) }}});
        }
        if ((NotMonetary(report.RDTIS9, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Remuneration.WagesAndSalaries.Salary.Amount[@contextRef='" + report.RPCTFORId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438013" }, { "RDTIS9", GetValueOrEmpty(report.RDTIS9) }}});
        }
        if ((NotMonetary(report.RDTIS10, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.OtherExpenditureRegisteredResearchAgency.Amount[@contextRef='" + report.RPCTAUSId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438014" }, { "RDTIS10", GetValueOrEmpty(report.RDTIS10) }}});
        }
        if ((NotMonetary(report.RDTIS11, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.OtherExpenditureRegisteredResearchAgency.Amount[@contextRef='" + report.RPCTFORId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438014" }, { "RDTIS11", GetValueOrEmpty(report.RDTIS11) }}});
        }
        if ((NotMonetary(report.RDTIS12, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.Feedstock.Amount[@contextRef='" + report.RPCTAUSId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438015" }, { "RDTIS12", GetValueOrEmpty(report.RDTIS12) }}});
        }
        if ((NotMonetary(report.RDTIS13, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.Feedstock.Amount[@contextRef='" + report.RPCTFORId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438015" }, { "RDTIS13", GetValueOrEmpty(report.RDTIS13) }}});
        }
        if ((NotMonetary(report.RDTIS14, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesExpenditure.Amount[@contextRef='" + report.RPCTAUSId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438016" }, { "RDTIS14", GetValueOrEmpty(report.RDTIS14) }}});
        }
        if ((NotMonetary(report.RDTIS15, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesExpenditure.Amount[@contextRef='" + report.RPCTFORId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438016" }, { "RDTIS15", GetValueOrEmpty(report.RDTIS15) }}});
        }
        if ((NotMonetary(report.RDTIS16, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.DeclineInValuePlantAndDepreciatingAssets.Amount[@contextRef='" + report.RPCTAUSId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438017" }, { "RDTIS16", GetValueOrEmpty(report.RDTIS16) }}});
        }
        if ((NotMonetary(report.RDTIS17, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.DeclineInValuePlantAndDepreciatingAssets.Amount[@contextRef='" + report.RPCTFORId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438017" }, { "RDTIS17", GetValueOrEmpty(report.RDTIS17) }}});
        }
        if ((NotMonetary(report.RDTIS18, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.BalancingLosses.Amount[@contextRef='" + report.RPCTAUSId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438018" }, { "RDTIS18", GetValueOrEmpty(report.RDTIS18) }}});
        }
        if ((NotMonetary(report.RDTIS19, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.BalancingLosses.Amount[@contextRef='" + report.RPCTFORId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438018" }, { "RDTIS19", GetValueOrEmpty(report.RDTIS19) }}});
        }
        if ((NotMonetary(report.RDTIS20, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.CooperativeResearchCentreContributions.Amount[@contextRef='" + report.RPCTAUSId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438019" }, { "RDTIS20", GetValueOrEmpty(report.RDTIS20) }}});
        }
        if ((NotMonetary(report.RDTIS21, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.CooperativeResearchCentreContributions.Amount[@contextRef='" + report.RPCTFORId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438019" }, { "RDTIS21", GetValueOrEmpty(report.RDTIS21) }}});
        }
        // Total checked against the main reporting context. RDTIS22 and RDTIS23 below are the same
        // element in the two concession contexts.
        if ((NotMonetary(report.RDTIS24, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438020" }, { "RDTIS24", GetValueOrEmpty(report.RDTIS24) }}});
        }
        if ((NotMonetary(report.RDTIS22, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPCTAUSId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438020" }, { "RDTIS22", GetValueOrEmpty(report.RDTIS22) }}});
        }
        if ((NotMonetary(report.RDTIS23, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPCTFORId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438020" }, { "RDTIS23", GetValueOrEmpty(report.RDTIS23) }}});
        }
        // Only checked when RDTIS22 is present; absent addends count as 0. Example: RDTIS4 = 1000,
        // RDTIS8 = 500 and the rest absent give a sum of 1500, so RDTIS22 = 1600 warns.
        if (((report.RDTIS22.HasValue) && (report.RDTIS22.GetValueOrDefault() != report.RDTIS4.GetValueOrDefault() + report.RDTIS6.GetValueOrDefault() + report.RDTIS8.GetValueOrDefault() + report.RDTIS10.GetValueOrDefault() + report.RDTIS12.GetValueOrDefault() + report.RDTIS14.GetValueOrDefault() + report.RDTIS16.GetValueOrDefault() + report.RDTIS18.GetValueOrDefault() + report.RDTIS20.GetValueOrDefault())))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438021", Severity = ProcessMessageSeverity.Warning, Description = "Australian owned R&D Total of allocated notional deductions is incorrect", LongDescription = "Australian owned R&D Total of allocated notional deductions must equal the sum of Australian owned R&D amounts", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPCTAUSId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438021" }, { "RDTIS22", GetValueOrEmpty(report.RDTIS22) }, { "RDTIS4", GetValueOrEmpty(report.RDTIS4) }, { "RDTIS6", GetValueOrEmpty(report.RDTIS6) }, { "RDTIS8", GetValueOrEmpty(report.RDTIS8) }, { "RDTIS10", GetValueOrEmpty(report.RDTIS10) }, { "RDTIS12", GetValueOrEmpty(report.RDTIS12) }, { "RDTIS14", GetValueOrEmpty(report.RDTIS14) }, { "RDTIS16", GetValueOrEmpty(report.RDTIS16) }, { "RDTIS18", GetValueOrEmpty(report.RDTIS18) }, { "RDTIS20", GetValueOrEmpty(report.RDTIS20) }}});
        }
        // Foreign counterpart of the previous rule, summing the odd-numbered amounts from RDTIS5
        // to RDTIS21 against RDTIS23.
        if (((report.RDTIS23.HasValue) && (report.RDTIS23.GetValueOrDefault() != report.RDTIS5.GetValueOrDefault() + report.RDTIS7.GetValueOrDefault() + report.RDTIS9.GetValueOrDefault() + report.RDTIS11.GetValueOrDefault() + report.RDTIS13.GetValueOrDefault() + report.RDTIS15.GetValueOrDefault() + report.RDTIS17.GetValueOrDefault() + report.RDTIS19.GetValueOrDefault() + report.RDTIS21.GetValueOrDefault())))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438022", Severity = ProcessMessageSeverity.Warning, Description = "Foreign owned R&D Total of allocated notional deductions is incorrect", LongDescription = "Foreign owned R&D Total of allocated notional deductions must equal the sum of Foreign owned R&D amounts", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPCTFORId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438022" }, { "RDTIS23", GetValueOrEmpty(report.RDTIS23) }, { "RDTIS5", GetValueOrEmpty(report.RDTIS5) }, { "RDTIS7", GetValueOrEmpty(report.RDTIS7) }, { "RDTIS9", GetValueOrEmpty(report.RDTIS9) }, { "RDTIS11", GetValueOrEmpty(report.RDTIS11) }, { "RDTIS13", GetValueOrEmpty(report.RDTIS13) }, { "RDTIS15", GetValueOrEmpty(report.RDTIS15) }, { "RDTIS17", GetValueOrEmpty(report.RDTIS17) }, { "RDTIS19", GetValueOrEmpty(report.RDTIS19) }, { "RDTIS21", GetValueOrEmpty(report.RDTIS21) }}});
        }
        // Lifted comparison: a present zero warns through the second test, and an absent value
        // warns through the first.
        if (((!report.RDTIS24.HasValue) || (report.RDTIS24 == 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438024", Severity = ProcessMessageSeverity.Warning, Description = "Total Notional R&D deductions must be greater than zero", LongDescription = "If lodging the Research and Development Tax Incentive Schedule the Total Notional R&D deductions must be greater than zero", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438024" }, { "RDTIS24", GetValueOrEmpty(report.RDTIS24) }}});
        }
        // This rule and the next split on the same combined total, so at most one of them can
        // warn. Example: RDTIS22 = 15000 and RDTIS23 = 6000 give 21000, so RDTIS24 must be 21000.
        if (((report.RDTIS22.GetValueOrDefault() + report.RDTIS23.GetValueOrDefault() >= 20000) && (report.RDTIS24.GetValueOrDefault() != report.RDTIS22.GetValueOrDefault() + report.RDTIS23.GetValueOrDefault())))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438025", Severity = ProcessMessageSeverity.Warning, Description = "Total Notional R&D deductions is incorrect", LongDescription = "If the sum of Australian and Foreign owned R&D Total of allocated notional deductions is equal to or greater than $20,000 then the Total Notional R&D deductions must equal the sum of Australian and Foreign owned R&D Total of allocated notional deductions", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438025" }, { "RDTIS22", GetValueOrEmpty(report.RDTIS22) }, { "RDTIS23", GetValueOrEmpty(report.RDTIS23) }, { "RDTIS24", GetValueOrEmpty(report.RDTIS24) }}});
        }
        // Below the threshold a different sum is required. Example: RDTIS22 = 10000 and RDTIS23 =
        // 5000 give 15000, so RDTIS24 must equal RDTIS4 + RDTIS5 + RDTIS20 + RDTIS21, with absent
        // values as 0.
        if (((report.RDTIS22.GetValueOrDefault() + report.RDTIS23.GetValueOrDefault() < 20000) && (report.RDTIS24.GetValueOrDefault() != report.RDTIS4.GetValueOrDefault() + report.RDTIS5.GetValueOrDefault() + report.RDTIS20.GetValueOrDefault() + report.RDTIS21.GetValueOrDefault())))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438026", Severity = ProcessMessageSeverity.Warning, Description = "Total Notional R&D deductions is incorrect", LongDescription = "If the sum of Australian and Foreign owned R&D Total of allocated notional deductions is less than $20,000 then Total Notional R&D deductions must equal the sum of Australian and Foreign owned R&D expenditure Research service provider amounts plus the sum of Australian and Foreign owned R&D expenditure Cooperative Research Centre contributions amounts", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AllocatedTotal.Amount[@contextRef='" + report.RPId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438026" }, { "RDTIS22", GetValueOrEmpty(report.RDTIS22) }, { "RDTIS23", GetValueOrEmpty(report.RDTIS23) }, { "RDTIS24", GetValueOrEmpty(report.RDTIS24) }, { "RDTIS4", GetValueOrEmpty(report.RDTIS4) }, { "RDTIS5", GetValueOrEmpty(report.RDTIS5) }, { "RDTIS20", GetValueOrEmpty(report.RDTIS20) }, { "RDTIS21", GetValueOrEmpty(report.RDTIS21) }}});
        }
        if ((NotMonetary(report.RDTIS25, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Income.ResearchAndDevelopment.FeedstockRevenueTotal.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438027" }, { "RDTIS25", GetValueOrEmpty(report.RDTIS25) }}});
        }
        if ((NotMonetary(report.RDTIS26, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.FeedstockInput.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438028" }, { "RDTIS26", GetValueOrEmpty(report.RDTIS26) }}});
        }
        if ((NotMonetary(report.RDTIS27, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Income.ResearchAndDevelopment.FeedstockNet.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438029" }, { "RDTIS27", GetValueOrEmpty(report.RDTIS27) }}});
        }
        if ((NotMonetary(report.RDTIS28, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:ResearchAndDevelopment.GovernmentGrantsAndRecoupments.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438030" }, { "RDTIS28", GetValueOrEmpty(report.RDTIS28) }}});
        }
        if ((NotMonetary(report.RDTIS29, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.RecoupmentRelated.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438031" }, { "RDTIS29", GetValueOrEmpty(report.RDTIS29) }}});
        }
        if ((NotMonetary(report.RDTIS30, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.GrantRelated.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438032" }, { "RDTIS30", GetValueOrEmpty(report.RDTIS30) }}});
        }
        if ((NotMonetary(report.RDTIS31, "U", 13, 2)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.GovernmentGrantsRecoupmentsClawback.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438033" }, { "RDTIS31", GetValueOrEmpty(report.RDTIS31) }}});
        }
        if ((NotMonetary(report.RDTIS32, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesUnpaid.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438034" }, { "RDTIS32", GetValueOrEmpty(report.RDTIS32) }}});
        }
        if ((NotMonetary(report.RDTIS33, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesClaimed.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438035" }, { "RDTIS33", GetValueOrEmpty(report.RDTIS33) }}});
        }
        if ((NotMonetary(report.RDTIS34, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesNotClaimed.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438036" }, { "RDTIS34", GetValueOrEmpty(report.RDTIS34) }}});
        }
        // Only when RDTIS34 is present. Example: RDTIS14 = 300 and RDTIS15 = 200 require RDTIS34 =
        // 500.
        if (((report.RDTIS34.HasValue) && (report.RDTIS34.GetValueOrDefault() != report.RDTIS14.GetValueOrDefault() + report.RDTIS15.GetValueOrDefault())))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438037", Severity = ProcessMessageSeverity.Warning, Description = "R&D expenditure paid to associates is incorrect", LongDescription = "R&D expenditure paid to associates in the current year must equal the sum of Australian and Foreign owned R&D expenditure paid to associates in the current year", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesNotClaimed.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438037" }, { "RDTIS34", GetValueOrEmpty(report.RDTIS34) }, { "RDTIS14", GetValueOrEmpty(report.RDTIS14) }, { "RDTIS15", GetValueOrEmpty(report.RDTIS15) }}});
        }
        if ((NotMonetary(report.RDTIS35, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount[@contextRef='" + report.RPId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438038" }, { "RDTIS35", GetValueOrEmpty(report.RDTIS35) }}});
        }
        // Carry-forward balance, with absent values as 0. Example: RDTIS51 = 1000, RDTIS32 = 500,
        // RDTIS33 = 200 and RDTIS34 = 300 require RDTIS35 = 1000.
        if (((report.RDTIS35.HasValue) && (report.RDTIS35.GetValueOrDefault() != report.RDTIS51.GetValueOrDefault() + report.RDTIS32.GetValueOrDefault() - report.RDTIS33.GetValueOrDefault() - report.RDTIS34.GetValueOrDefault())))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438061", Severity = ProcessMessageSeverity.Warning, Description = "R&D expenditure incurred to associates to be carried forward is incorrect.", LongDescription = "\"R&D expenditure incurred to associates to be carried forward\" must equal \"R&D expenditure to associates incurred in prior year, not paid, not claimed (carried forward)\" plus \"Current year R&D expenditure incurred to associates\" minus \"Current year R&D expenditure incurred to associates claimed under other provisions\" minus \"R&D expenditure paid to associates in the current year\".", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount[@contextRef='" + report.RPId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438039" }, { "RDTIS35", GetValueOrEmpty(report.RDTIS35) }, { "RDTIS51", GetValueOrEmpty(report.RDTIS51) }, { "RDTIS32", GetValueOrEmpty(report.RDTIS32) }, { "RDTIS33", GetValueOrEmpty(report.RDTIS33) }, { "RDTIS34", GetValueOrEmpty(report.RDTIS34) }}});
        }
        if ((!report.RDTIS36.HasValue))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.001001", Severity = ProcessMessageSeverity.Warning, Description = "Mandatory field not supplied", Location = "/xbrli:xbrl/tns:TaxConcession.ExemptEntityOwnership.Indicator", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438040" }, { "RDTIS36", GetValueOrEmpty(report.RDTIS36) }}});
        }
        if ((NotMonetary(report.RDTIS38, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount[@contextRef='" + report.RPId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438042" }, { "RDTIS38", GetValueOrEmpty(report.RDTIS38) }}});
        }
        // Warns when any member reports a turnover but the company turnover is absent. A
        // collection has no single value to report, so the parameter value is the literal field
        // name.
        if ((((report.GMContextCollection != null) && report.GMContextCollection.Any((RDTIS42Repeat) => RDTIS42Repeat.RDTIS42.HasValue)) && (!report.RDTIS38.HasValue)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438043", Severity = ProcessMessageSeverity.Warning, Description = "With one or more Group Members present, the reporting Company turnover must be present", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438043" }, { "RDTIS42", "RDTIS42" }, { "RDTIS38", GetValueOrEmpty(report.RDTIS38) }}});
        }
        if ((NotMonetary(report.RDTIS43, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverExclusion.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438047" }, { "RDTIS43", GetValueOrEmpty(report.RDTIS43) }}});
        }
        if ((NotMonetary(report.RDTIS44, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverTotal.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438048" }, { "RDTIS44", GetValueOrEmpty(report.RDTIS44) }}});
        }
        // RDTIS37 == false is not true for null, so an unanswered question skips this rule.
        // Example: RDTIS37 false with RDTIS44 = 20,000,000 warns, because the bound is strict.
        if (((report.RDTIS37 == false) && ((!report.RDTIS44.HasValue) || (report.RDTIS44.GetValueOrDefault() >= 20000000))))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438049", Severity = ProcessMessageSeverity.Warning, Description = "The indicated Aggregated Turnover is incorrect", LongDescription = "With an indicated Aggregated Turnover of less than $20 million, the Aggregated Turnover must be present and less than $20 million", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverTotal.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438049" }, { "RDTIS37", GetValueOrEmpty(report.RDTIS37) }, { "RDTIS44", GetValueOrEmpty(report.RDTIS44) }}});
        }
        // Only when RDTIS44 is present; absent parts count as 0. Example: RDTIS38 = 5,000,000,
        // members of 1,000,000 and 2,000,000, RDTIS52 absent and RDTIS43 = 500,000 require RDTIS44
        // = 7,500,000.
        if (((report.RDTIS44.HasValue) && (report.RDTIS44.GetValueOrDefault() != report.RDTIS38.GetValueOrDefault() + (report.GMContextCollection == null ? 0 : report.GMContextCollection.Sum((f) => f.RDTIS42.GetValueOrDefault())) + report.RDTIS52.GetValueOrDefault() - report.RDTIS43.GetValueOrDefault())))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438050", Severity = ProcessMessageSeverity.Warning, Description = "Aggregated Turnover is incorrect", LongDescription = "Aggregated Turnover must equal the reporting Company turnover plus the sum of Group Member turnovers minus amounts excluded from aggregated turnover", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetTurnoverTotal.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438050" }, { "RDTIS44", GetValueOrEmpty(report.RDTIS44) }, { "RDTIS38", GetValueOrEmpty(report.RDTIS38) }, { "RDTIS42", "RDTIS42" }, { "RDTIS52", GetValueOrEmpty(report.RDTIS52) }, { "RDTIS43", GetValueOrEmpty(report.RDTIS43) }}});
        }
        if ((NotMonetary(report.RDTIS45, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalRefundable.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438051" }, { "RDTIS45", GetValueOrEmpty(report.RDTIS45) }}});
        }
        // Both answers must be explicitly false; null fails the test and skips the rule. Absent
        // amounts count as 0, so a missing RDTIS45 warns whenever RDTIS24 is non-zero.
        if ((((report.RDTIS36 == false) && (report.RDTIS37 == false)) && (report.RDTIS45.GetValueOrDefault() != report.RDTIS24.GetValueOrDefault())))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438052", Severity = ProcessMessageSeverity.Warning, Description = "Refundable tax offset Total notional R&D deductions must equal the Total notional R&D deductions", LongDescription = "The Refundable R&D tax offset is being claimed: 'Exempt entity ownership of 50% or greater' question is 'No', 'Aggregated turnover of $20 million or greater' question is 'No' and the Refundable tax offset Total notional R&D deductions is not equal to the Total notional R&D deductions", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalRefundable.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438052" }, { "RDTIS36", GetValueOrEmpty(report.RDTIS36) }, { "RDTIS37", GetValueOrEmpty(report.RDTIS37) }, { "RDTIS45", GetValueOrEmpty(report.RDTIS45) }, { "RDTIS24", GetValueOrEmpty(report.RDTIS24) }}});
        }
        // Having both amounts present warns, whatever their values.
        if (((report.RDTIS45.HasValue) && (report.RDTIS47.HasValue)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438053", Severity = ProcessMessageSeverity.Warning, Description = "Only a Refundable or Non-refundable tax offset is claimable.", LongDescription = "Only a Refundable or Non-refunable tax offset Total notional R&D deductions should be present", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalRefundable.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438053" }, { "RDTIS45", GetValueOrEmpty(report.RDTIS45) }, { "RDTIS47", GetValueOrEmpty(report.RDTIS47) }}});
        }
        if ((NotMonetary(report.RDTIS46, "U", 13, 2)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetRefundable.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438054" }, { "RDTIS46", GetValueOrEmpty(report.RDTIS46) }}});
        }
        if ((NotMonetary(report.RDTIS47, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalNonRefundable.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438056" }, { "RDTIS47", GetValueOrEmpty(report.RDTIS47) }}});
        }
        // Either answer being true is enough. With nulls as 0, RDTIS47 must then equal RDTIS24.
        if (((report.RDTIS36 == true || report.RDTIS37 == true) && (report.RDTIS47.GetValueOrDefault() != report.RDTIS24.GetValueOrDefault())))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438057", Severity = ProcessMessageSeverity.Warning, Description = "Non-refundable tax offset Total notional R&D deductions must equal the Total notional R&D deductions", LongDescription = "The Non-refundable R&D tax offset is being claimed: Group Totals Turnover is $20 million or greater or 'Exempt entity ownership of 50% or greater' question is 'Yes' or 'Aggregated turnover of $20 million or greater' question is 'Yes' and the Non-refundable tax offset Total notional R&D deductions is not equal to the Total notional R&D deductions", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNotionalNonRefundable.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438057" }, { "RDTIS36", GetValueOrEmpty(report.RDTIS36) }, { "RDTIS37", GetValueOrEmpty(report.RDTIS37) }, { "RDTIS47", GetValueOrEmpty(report.RDTIS47) }, { "RDTIS24", GetValueOrEmpty(report.RDTIS24) }}});
        }
        if ((NotMonetary(report.RDTIS48, "U", 13, 2)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438058" }, { "RDTIS48", GetValueOrEmpty(report.RDTIS48) }}});
        }
        if ((NotMonetary(report.RDTIS51, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:Expense.ResearchAndDevelopment.AssociatesCarriedForward.Amount[@contextRef='" + report.RPYPreviousId + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438061" }, { "RDTIS51", GetValueOrEmpty(report.RDTIS51) }}});
        }
        // More than one previous-year context warns; none or one is accepted.
        if ((Count(report.RPYPreviousCount) > 1))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438062", Severity = ProcessMessageSeverity.Warning, Description = "The number of Reporting party: YPrevious contexts must not exceed 1", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.RPYPreviousLastOccurrenceIndex), Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438062" }}});
        }
        // Only checked when the previous-year context exists. Its TFN must match the main
        // context's TFN.
        if (((report.RPYPreviousExists) && (report.RPYPreviousIdentifierTFN != report.RPIdentifierTFN)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438063", Severity = ProcessMessageSeverity.Warning, Description = "The Reporting Party: YPrevious TFN does not match the Reporting Company TFN", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(report.RPYPreviousOccurrenceIndex) + "/xbrli:entity/xbrli:identifier", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438063" }}});
        }
        if ((NotMonetary(report.RDTIS52, "U", 11, 0)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetAdditionalEntitiesTurnover.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438064" }, { "RDTIS52", GetValueOrEmpty(report.RDTIS52) }}});
        }
        // Count treats a null collection as 0, so RDTIS52 present with no members at all also
        // warns.
        if (((report.RDTIS52.HasValue) && (Count(report.GMContextCollection) < 19)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438065", Severity = ProcessMessageSeverity.Warning, Description = "Additional Group Members - Annual Turnover must not be completed", LongDescription = "Additional Group Members - Annual Turnover must not be completed if there are less then 19 specified group members", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetAdditionalEntitiesTurnover.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438065" }, { "RDTIS52", GetValueOrEmpty(report.RDTIS52) }}});
        }
        // A false answer to RDTIS36 makes RDTIS37 required; a null RDTIS36 skips the rule.
        if (((report.RDTIS36 == false) && (!report.RDTIS37.HasValue)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438066", Severity = ProcessMessageSeverity.Warning, Description = "Answer to 'Do you have an aggregated turnover of $20 million or greater?' is required", LongDescription = "If your company is not controlled by one or more income tax exempt entities, then you must indicate whether the company's aggreated turnover is $20 million or greater", Location = "/xbrli:xbrl/tns:TaxConcession.AggregatedTurnoverAtOrAboveThreshold.Indicator", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438066" }, { "RDTIS36", GetValueOrEmpty(report.RDTIS36) }, { "RDTIS37", GetValueOrEmpty(report.RDTIS37) }}});
        }
        // Applies only to present amounts of at most 100,000,000. Example: RDTIS45 = 200,000
        // expects 87,000 ± 1, so RDTIS46 = 86,998 warns; an absent RDTIS46 counts as 0 and also
        // warns.
        if ((report.RDTIS45.HasValue && report.RDTIS45.GetValueOrDefault()<=100000000 && OutsideRange(report.RDTIS46.GetValueOrDefault(), report.RDTIS45.GetValueOrDefault()*0.435m, 1)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438073", Severity = ProcessMessageSeverity.Warning, Description = "Refundable R&D tax offset is incorrect", LongDescription = "Refundable R&D tax offset is not equal to 43.5% of the Refundable tax offset Total notional R&D deductions", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetRefundable.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438069" }, { "RDTIS45", GetValueOrEmpty(report.RDTIS45) }, { "RDTIS46", GetValueOrEmpty(report.RDTIS46) }}});
        }
        // Same pattern at the lower rate. Example: RDTIS47 = 100,000 expects 38,500, so any
        // RDTIS48 from 38,499 to 38,501 passes.
        if ((report.RDTIS47.HasValue && report.RDTIS47.GetValueOrDefault()<=100000000 && OutsideRange(report.RDTIS48.GetValueOrDefault(), report.RDTIS47.GetValueOrDefault()*0.385m, 1)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438075", Severity = ProcessMessageSeverity.Warning, Description = "Non-refundable R&D tax offset is incorrect", LongDescription = "Non-refundable R&D tax offset is not equal to 38.5% of the Non-refundable tax offset Total notional R&D deductions", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetNonRefundable.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438071" }, { "RDTIS47", GetValueOrEmpty(report.RDTIS47) }, { "RDTIS48", GetValueOrEmpty(report.RDTIS48) }}});
        }
        // One matching member is enough to raise one warning for the whole collection, not one per
        // member.
        if (((report.GMContextCollection != null) && report.GMContextCollection.Any((RDTIS60Repeat) => RDTIS60Repeat.RDTIS60 == report.RPIdentifierTFN)))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438101", Severity = ProcessMessageSeverity.Warning, Description = "The supplied Group Member TFN must not be the same as the reporting Company TFN", Location = "/xbrli:xbrl/tns:Identifiers.TaxFileNumber.Identifier", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438101" }, { "RDTIS60", "RDTIS60" }}});
        }
        // Any one of the seven fields being present raises a single warning, and all seven values
        // are listed as parameters.
        if ((report.RDTIS53.HasValue || report.RDTIS54.HasValue || report.RDTIS55.HasValue || report.RDTIS56.HasValue || report.RDTIS57.HasValue || report.RDTIS58.HasValue || report.RDTIS59.HasValue))
        {
            response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438102", Severity = ProcessMessageSeverity.Warning, Description = "Field value(s) supplied not required.", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.NotionalDeductionsClinicalTrials.Amount", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438102" }, { "RDTIS53", GetValueOrEmpty(report.RDTIS53) }, { "RDTIS54", GetValueOrEmpty(report.RDTIS54) }, { "RDTIS55", GetValueOrEmpty(report.RDTIS55) }, { "RDTIS56", GetValueOrEmpty(report.RDTIS56) }, { "RDTIS57", GetValueOrEmpty(report.RDTIS57) }, { "RDTIS58", GetValueOrEmpty(report.RDTIS58) }, { "RDTIS59", GetValueOrEmpty(report.RDTIS59) }}});
        }
        // Member rules run once per element in collection order, so each member's warnings stay
        // grouped together. Each member is read through its properties, so a null element would
        // throw.
        if (report.GMContextCollection != null)
        {
            int count_ = -1;
            foreach (var gMContextRepeat in report.GMContextCollection)
            {
                ++count_;
                // Both conditions are needed and case is ignored. Example: "t/a Blue Pship" warns,
                // while "T/A Blue Trading" does not. A null name fails IsMatch and skips the rule.
                if (((IsMatch(gMContextRepeat.RDTIS41, "^(T/A )", RegexOptions.IgnoreCase)) && (IsMatch(gMContextRepeat.RDTIS41, "( Pship| P'ship| P/ship)$", RegexOptions.IgnoreCase))))
                {
                    response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.410038", Severity = ProcessMessageSeverity.Warning, Description = "Non-individual name field cannot start with 'T/A' and end with 'Pship', 'P'ship or 'P/Ship'", Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.410038" }, { "RDTIS41", gMContextRepeat.RDTIS41 }}});
                }
                // Blank names are left to the missing-name rule below. Example: "&-" contains no
                // letter or digit, so it warns.
                if (((!string.IsNullOrWhiteSpace(gMContextRepeat.RDTIS41)) && (!IsMatch(gMContextRepeat.RDTIS41, "[a-z]|[A-Z]|[0-9]", RegexOptions.IgnoreCase))))
                {
                    response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.410039", Severity = ProcessMessageSeverity.Warning, Description = "Organisation name must contain at least one alpha or numeric character", Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.410039" }, { "RDTIS41", gMContextRepeat.RDTIS41 }}});
                }
                // The text must include a space on both sides of the hyphen, so "Blue-Green"
                // passes and "Blue - Green" warns.
                if (((gMContextRepeat.RDTIS41 != null) && gMContextRepeat.RDTIS41.ToUpperInvariant().Contains(" - ")))
                {
                    response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.000413", Severity = ProcessMessageSeverity.Warning, Description = "Non Individual Name cannot contain space hyphen space combinations", Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.428258" }, { "RDTIS41", gMContextRepeat.RDTIS41 }}});
                }
                // Upper-casing first makes the test case-insensitive, so "Blue p/l" also warns.
                if (((gMContextRepeat.RDTIS41 != null) && gMContextRepeat.RDTIS41.ToUpperInvariant().Contains("P/L")))
                {
                    response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.000414", Severity = ProcessMessageSeverity.Warning, Description = "Non Individual Name cannot contain \"P/L\"", Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.428259" }, { "RDTIS41", gMContextRepeat.RDTIS41 }}});
                }
                // Any doubled hyphen, doubled apostrophe or double space anywhere in the name
                // warns.
                if (IsMatch(gMContextRepeat.RDTIS41, "--|''|  ", RegexOptions.IgnoreCase))
                {
                    response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.000416", Severity = ProcessMessageSeverity.Warning, Description = "Non Individual Name cannot contain repeated hyphen, apostrophe, or space characters", Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.428260" }, { "RDTIS41", gMContextRepeat.RDTIS41 }}});
                }
                // Only suffixes count, each with a leading space. "Blue T/A" warns, while "T/A
                // Blue" at the start does not trigger this rule.
                if ((IsMatch(gMContextRepeat.RDTIS41, "( T/A| T/A P'ship| T/A Pship| T/A P/Ship| T/A Partnership)$", RegexOptions.IgnoreCase)))
                {
                    response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.000417", Severity = ProcessMessageSeverity.Warning, Description = "Non Individual Name cannot end with \"T/A\", \"T/A P'ship\", \"T/A Pship\", \"T/A P/Ship\" or \"T/A Partnership\"", Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.428261" }, { "RDTIS41", gMContextRepeat.RDTIS41 }}});
                }
                // Both codes are compared exactly and are case-sensitive. Either one differing
                // warns, but only when the name details collection exists.
                if (((gMContextRepeat.OrganisationNameDetailsCollectionExists) && ((gMContextRepeat.RDTIS39 != "MN") || (gMContextRepeat.RDTIS40 != "C"))))
                {
                    response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.438006", Severity = ProcessMessageSeverity.Warning, Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'.", Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.GEN.438006" }, { "RDTIS39", gMContextRepeat.RDTIS39 }, { "RDTIS40", gMContextRepeat.RDTIS40 }}});
                }
                // Same 11-digit unsigned format check as the report-level amounts, located by this
                // member's own context id.
                if ((NotMonetary(gMContextRepeat.RDTIS42, "U", 11, 0)))
                {
                    response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.GEN.400011", Severity = ProcessMessageSeverity.Warning, Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters", LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount[@contextRef='" + gMContextRepeat.Id + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438042" }, { "RDTIS42", GetValueOrEmpty(gMContextRepeat.RDTIS42) }}});
                }
                // Null, empty and whitespace-only names all warn here. The earlier name rules skip
                // null names, so a null name raises only this warning.
                if ((string.IsNullOrWhiteSpace(gMContextRepeat.RDTIS41)))
                {
                    response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438045", Severity = ProcessMessageSeverity.Warning, Description = "Each Group Member must have an Entity name", Location = "/xbrli:xbrl/tns:OrganisationNameDetails/tns:OrganisationNameDetails.OrganisationalName.Text", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438045" }, { "RDTIS41", gMContextRepeat.RDTIS41 }}});
                }
                // Presence check paired with the format check above. An absent turnover passes the
                // format rule but warns here.
                if ((!gMContextRepeat.RDTIS42.HasValue))
                {
                    response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438046", Severity = ProcessMessageSeverity.Warning, Description = "Each Group Member must have an Entity turnover", Location = "/xbrli:xbrl/tns:TaxConcession.ResearchAndDevelopment.TaxOffsetEntityTurnover.Amount[@contextRef='" + gMContextRepeat.Id + "']", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438046" }, { "RDTIS42", GetValueOrEmpty(gMContextRepeat.RDTIS42) }}});
                }
                // Exact string comparison, checked only when this member's context exists.
                if (((gMContextRepeat.Exists) && (gMContextRepeat.IdentifierScheme != "http://www.sbr.gov.au/id")))
                {
                    response.Add(new DataContracts.ProcessMessageDocument(){Code = "CMN.PRIBEZA.RDTIS.438091", Severity = ProcessMessageSeverity.Warning, Description = "Entity identifier scheme for GroupMember must be \"http://www.sbr.gov.au/id\"", Location = "/xbrli:xbrl/xbrli:context" + this.OccurrenceIndex(gMContextRepeat.OccurrenceIndex) + "/xbrli:entity/xbrli:identifier/@scheme", Parameters = new DataContracts.ProcessMessageParameters(){{ "RuleIdentifier", "VR.PRIBEZA.RDTIS.438091" }}});
                }
            }
        }
        // Runs after all rules so that every message, including those with parameters built from
        // absent fields, has non-empty names and values within the configured lengths.
        foreach(var _r in response)
        {
            if(_r.Parameters!=null)
            {
                foreach(DataContracts.ProcessMessageParameter _p in _r.Parameters)
                {
                    // Empty is tested before length, so the filler text is itself subject to the
                    // truncation just below.
                    if(string.IsNullOrEmpty(_p.Name))
                    {
                        _p.Name = _emptyParameterValue;
                    }
                    // Truncation keeps one character fewer than the limit: limit 20 leaves 19
                    // characters.
                    if(_p.Name.Length>_maxParameterNameLength)
                    {
                        _p.Name = _p.Name.Substring(0,_maxParameterNameLength-1);
                    }
                    // Empty strings from GetValueOrEmpty for absent fields are replaced here, so
                    // an absent RDTIS1 is reported with the value "EMPTY" under the defaults.
                    if(string.IsNullOrEmpty(_p.Value))
                    {
                        _p.Value = _emptyParameterValue;
                    }
                    // Same rule as for names: limit 4096 leaves 4095 characters of a longer value.
                    if(_p.Value.Length>_maxParameterValueLength)
                    {
                        _p.Value = _p.Value.Substring(0,_maxParameterValueLength-1);
                    }
                }
            }
        }
        // The caller receives the same list instance the rules filled, after the parameters have
        // been changed in place.
        return response;
    }
    private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
}

}
