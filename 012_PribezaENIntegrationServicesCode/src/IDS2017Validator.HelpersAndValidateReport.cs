/*
 * Validates an IDS2017 report against rules and supplies the helpers those rules build on. A rule
 * method such as VRATOIDS440435 takes the shared response list and the report, tests one or more
 * fields, and appends a ProcessMessageDocument with a code, severity, description, location and
 * RuleIdentifier parameter when the test fails. ValidateReport runs the schedule's rules into a
 * new list in a fixed order, then trims and fills parameter names and values using the limits the
 * constructor stores. ValidateCrossFormRules runs a separate series of rules into its own list and
 * returns it without that cleanup. The remaining members are helpers for rule expressions: string
 * slicing, counting, duplicate detection, date parsing, financial-year arithmetic, numeric and
 * monetary format tests, and digit-based identifier checks.
 */
using DataContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DocumentInterfaces;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2017Validator
    {

        /// <summary>
        /// Checks the format of the first IDS337 amount found among the currency-code contexts and
        /// adds at most one message. Nothing is added when the collection is null or no row carries
        /// a value.
        /// </summary>
        protected void VRATOIDS440435(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // Both lookups use the same filter and FirstOrDefault, so the amount and the context
            // id come from the same first row with IDS337 set. Later rows with values are not
            // checked. A null collection makes both results null, which skips the test below.
            var ids337 = (report.RPTransactionTypeCurrencyCodeContextCollection != null ? report.RPTransactionTypeCurrencyCodeContextCollection.Where(i => i.IDS337.HasValue).Select(i => i.IDS337).FirstOrDefault() : null);
            var ids337Contextref = (report.RPTransactionTypeCurrencyCodeContextCollection != null ? report.RPTransactionTypeCurrencyCodeContextCollection.Where(i => i.IDS337.HasValue).Select(i => i.Id).FirstOrDefault() : null);
            // With sign "U", 11 digits and 0 decimals, the amount must be unsigned whole digits,
            // at most 11 of them. For example, 2500 passes, 150.5 is written as "150.5" and fails,
            // and -3 fails on the minus sign.
            if ((ids337.HasValue && NotMonetary(ids337, "U", 11, 0)))
            {
                // The location embeds the context id taken from the same row as the checked
                // amount, so the message points at that fact.
                ProcessMessageDocument error_input = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.GEN.400011",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
                    LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
                    Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignExchangeGainsHighestNominal.Amount[@contextRef='" + ids337Contextref + "']",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440435" }}
                };
                response.Add(error_input);
            }

        }

        /// <summary>
        /// Adds at most one message, however many transaction types break the rule, because Any
        /// stops at the first group with more than one row.
        /// </summary>
        protected void VRATOIDS440449(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // Rows without a value are dropped before grouping, so a transaction type with no
            // values forms no group and raises nothing. A type with two values, such as 100 and
            // -100, raises the error.
            if ((report.RPTransactionTypeContextCollection != null && report.RPTransactionTypeContextCollection.Where(n => n.IDS338.HasValue).GroupBy(g => g.IDS334).Any(i => i.Count() > 1)))
            {
                // The location carries no contextRef because the test covers the whole collection
                // rather than one row.
                ProcessMessageDocument error_input = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440449",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Maximum of one total of all other currencies - losses deducted per transaction type",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440449" }},
                    Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignExchangeLossesOther.Amount"
                };
                response.Add(error_input);
            }
        }

        protected void VRATOIDS440450(List<ProcessMessageDocument> response, IDS2017 report)
        {
            // Follows the same grouping as the rule above but uses a different field. Only
            // transaction types with at least one value are counted, and more than one value for
            // any one of them is enough to add the error.
            if ((report.RPTransactionTypeContextCollection != null && report.RPTransactionTypeContextCollection.Where(n => n.IDS339.HasValue).GroupBy(g => g.IDS334).Any(i => i.Count() > 1)))
            {
                ProcessMessageDocument error_input = new ProcessMessageDocument
                {
                    Code = "CMN.PRIBEZA.IDS.440450",
                    Severity = ProcessMessageSeverity.Error,
                    Description = "Maximum of one total of all other currencies - gains returned per transaction type",
                    Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440450" }},
                    Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignExchangeGainsOther.Amount"
                };
                response.Add(error_input);
            }
        }

        /// <summary>
        /// Runs the numbered VRATOGEN rule series against the report and returns whatever messages
        /// they append. Each rule receives the same list, so messages appear in the order the calls
        /// are made.
        /// </summary>
        public List<ProcessMessageDocument> ValidateCrossFormRules(IDS2017 report)
        {
            // A new list is created on each call, so messages from separate calls never mix.
            List<ProcessMessageDocument> response = new List<ProcessMessageDocument>();
            VRATOGEN402009(response, report);
            // Each call in this chain gets the same list and report and may append a message. The
            // first series runs completely before the series on the next line starts.
            VRATOGEN438000(response, report); VRATOGEN438000_(response, report); VRATOGEN438000__(response, report); VRATOGEN438000___(response, report); VRATOGEN438000____(response, report); VRATOGEN438000_____(response, report); VRATOGEN438000______(response, report); VRATOGEN438000_______(response, report); VRATOGEN438000________(response, report); VRATOGEN438000_________(response, report); VRATOGEN438000__________(response, report); VRATOGEN438000___________(response, report); VRATOGEN438000____________(response, report); VRATOGEN438000_____________(response, report); VRATOGEN438000______________(response, report); VRATOGEN438000_______________(response, report); VRATOGEN438000________________(response, report); VRATOGEN438000_________________(response, report); VRATOGEN438000__________________(response, report); VRATOGEN438000___________________(response, report); VRATOGEN438000____________________(response, report); VRATOGEN438000_____________________(response, report); VRATOGEN438000______________________(response, report); VRATOGEN438000_______________________(response, report); VRATOGEN438000________________________(response, report); VRATOGEN438000_________________________(response, report); VRATOGEN438000__________________________(response, report); VRATOGEN438000___________________________(response, report); VRATOGEN438000____________________________(response, report); VRATOGEN438000_____________________________(response, report); VRATOGEN438000______________________________(response, report); VRATOGEN438000_______________________________(response, report); VRATOGEN438000________________________________(response, report); VRATOGEN438000_________________________________(response, report); VRATOGEN438000__________________________________(response, report); VRATOGEN438000___________________________________(response, report); VRATOGEN438000____________________________________(response, report); VRATOGEN438000_____________________________________(response, report); VRATOGEN438000______________________________________(response, report); VRATOGEN438000_______________________________________(response, report); VRATOGEN438000________________________________________(response, report); VRATOGEN438000_________________________________________(response, report); VRATOGEN438000__________________________________________(response, report); VRATOGEN438000___________________________________________(response, report); VRATOGEN438000____________________________________________(response, report); VRATOGEN438000_____________________________________________(response, report); VRATOGEN438000______________________________________________(response, report); VRATOGEN438000_______________________________________________(response, report); VRATOGEN438000________________________________________________(response, report); VRATOGEN438000_________________________________________________(response, report); VRATOGEN438000__________________________________________________(response, report); VRATOGEN438000___________________________________________________(response, report); VRATOGEN438000____________________________________________________(response, report); VRATOGEN438000_____________________________________________________(response, report); VRATOGEN438000______________________________________________________(response, report); VRATOGEN438000_______________________________________________________(response, report); VRATOGEN438000________________________________________________________(response, report); VRATOGEN438000_________________________________________________________(response, report); VRATOGEN438000__________________________________________________________(response, report); VRATOGEN438000___________________________________________________________(response, report); VRATOGEN438000____________________________________________________________(response, report); VRATOGEN438000_____________________________________________________________(response, report); VRATOGEN438000______________________________________________________________(response, report); VRATOGEN438000_______________________________________________________________(response, report); VRATOGEN438000________________________________________________________________(response, report); VRATOGEN438000_________________________________________________________________(response, report); VRATOGEN438000__________________________________________________________________(response, report); VRATOGEN438000___________________________________________________________________(response, report); VRATOGEN438000____________________________________________________________________(response, report); VRATOGEN438000_____________________________________________________________________(response, report); VRATOGEN438000______________________________________________________________________(response, report); VRATOGEN438000_______________________________________________________________________(response, report); VRATOGEN438000________________________________________________________________________(response, report); VRATOGEN438000_________________________________________________________________________(response, report); VRATOGEN438000__________________________________________________________________________(response, report); VRATOGEN438000___________________________________________________________________________(response, report); VRATOGEN438000____________________________________________________________________________(response, report); VRATOGEN438000_____________________________________________________________________________(response, report); VRATOGEN438000______________________________________________________________________________(response, report); VRATOGEN438000_______________________________________________________________________________(response, report);
            VRATOGEN438001(response, report); VRATOGEN438001_(response, report); VRATOGEN438001__(response, report); VRATOGEN438001___(response, report); VRATOGEN438001____(response, report); VRATOGEN438001_____(response, report); VRATOGEN438001______(response, report); VRATOGEN438001_______(response, report); VRATOGEN438001________(response, report); VRATOGEN438001_________(response, report); VRATOGEN438001__________(response, report); VRATOGEN438001___________(response, report); VRATOGEN438001____________(response, report); VRATOGEN438001_____________(response, report); VRATOGEN438001______________(response, report); VRATOGEN438001_______________(response, report); VRATOGEN438001________________(response, report); VRATOGEN438001_________________(response, report); VRATOGEN438001__________________(response, report); VRATOGEN438001___________________(response, report); VRATOGEN438001____________________(response, report); VRATOGEN438001_____________________(response, report); VRATOGEN438001______________________(response, report); VRATOGEN438001_______________________(response, report); VRATOGEN438001________________________(response, report); VRATOGEN438001_________________________(response, report); VRATOGEN438001__________________________(response, report); VRATOGEN438001___________________________(response, report); VRATOGEN438001____________________________(response, report); VRATOGEN438001_____________________________(response, report); VRATOGEN438001______________________________(response, report); VRATOGEN438001_______________________________(response, report); VRATOGEN438001________________________________(response, report); VRATOGEN438001_________________________________(response, report); VRATOGEN438001__________________________________(response, report); VRATOGEN438001___________________________________(response, report); VRATOGEN438001____________________________________(response, report); VRATOGEN438001_____________________________________(response, report); VRATOGEN438001______________________________________(response, report); VRATOGEN438001_______________________________________(response, report); VRATOGEN438001________________________________________(response, report); VRATOGEN438001_________________________________________(response, report); VRATOGEN438001__________________________________________(response, report); VRATOGEN438001___________________________________________(response, report); VRATOGEN438001____________________________________________(response, report); VRATOGEN438001_____________________________________________(response, report); VRATOGEN438001______________________________________________(response, report); VRATOGEN438001_______________________________________________(response, report); VRATOGEN438001________________________________________________(response, report); VRATOGEN438001_________________________________________________(response, report); VRATOGEN438001__________________________________________________(response, report); VRATOGEN438001___________________________________________________(response, report); VRATOGEN438001____________________________________________________(response, report); VRATOGEN438001_____________________________________________________(response, report); VRATOGEN438001______________________________________________________(response, report); VRATOGEN438001_______________________________________________________(response, report); VRATOGEN438001________________________________________________________(response, report); VRATOGEN438001_________________________________________________________(response, report); VRATOGEN438001__________________________________________________________(response, report); VRATOGEN438001___________________________________________________________(response, report); VRATOGEN438001____________________________________________________________(response, report); VRATOGEN438001_____________________________________________________________(response, report); VRATOGEN438001______________________________________________________________(response, report); VRATOGEN438001_______________________________________________________________(response, report); VRATOGEN438001________________________________________________________________(response, report); VRATOGEN438001_________________________________________________________________(response, report); VRATOGEN438001__________________________________________________________________(response, report); VRATOGEN438001___________________________________________________________________(response, report); VRATOGEN438001____________________________________________________________________(response, report); VRATOGEN438001_____________________________________________________________________(response, report); VRATOGEN438001______________________________________________________________________(response, report); VRATOGEN438001_______________________________________________________________________(response, report); VRATOGEN438001________________________________________________________________________(response, report); VRATOGEN438001_________________________________________________________________________(response, report); VRATOGEN438001__________________________________________________________________________(response, report); VRATOGEN438001___________________________________________________________________________(response, report); VRATOGEN438001____________________________________________________________________________(response, report); VRATOGEN438001_____________________________________________________________________________(response, report); VRATOGEN438001______________________________________________________________________________(response, report); VRATOGEN438001_______________________________________________________________________________(response, report);
            // The list is returned without the parameter name and value cleanup that
            // ValidateReport applies, so blank or over-long parameters stay as the rules set them.
            return response;
        }

        /// <summary>
        /// Runs the schedule's own rules (VR.PRIBEZA.IDS) against one report, then cleans up the
        /// message parameters: an empty name or value becomes the empty-parameter text and an
        /// over-long one is cut to the maximum length less one.
        /// </summary>
        public List<DataContracts.ProcessMessageDocument> ValidateReport(IDS2017 report)
        {
            // A fresh list per call keeps results from separate reports apart.
            var response = new List<DataContracts.ProcessMessageDocument>();
            // Rules run one after another and only append, so the order of messages follows this
            // order of calls.
            VRATOIDS440003(response, report);
            VRATOIDS440004(response, report);
            VRATOIDS440005(response, report);
            VRATOIDS440010(response, report);
            VRATOIDS440011(response, report);
            VRATOIDS440045(response, report);
            VRATOIDS440046(response, report);
            VRATOIDS440075(response, report);
            VRATOIDS440076(response, report);
            VRATOIDS440080(response, report);
            VRATOIDS440081(response, report);
            VRATOIDS440283(response, report);
            VRATOIDS440286(response, report);
            VRATOIDS440296(response, report);
            VRATOIDS440423(response, report);
            VRATOIDS440424(response, report);
            VRATOIDS440425(response, report);
            VRATOIDS440426(response, report);
            VRATOIDS440427(response, report);
            VRATOIDS440431(response, report);
            VRATOIDS440433(response, report);
            VRATOIDS440434(response, report);
            VRATOIDS440435(response, report);
            VRATOIDS440449(response, report);
            VRATOIDS440450(response, report);

            // The cleanup runs after every rule has finished, so it reaches each message no matter
            // which rule built it.
            foreach (var item in response)
            {
                // Messages without a parameter collection are passed through unchanged.
                if (item.Parameters != null)
                {
                    foreach (DataContracts.ProcessMessageParameter p in item.Parameters)
                    {
                        // The empty-parameter text is set before the length check, so a
                        // replacement longer than the limit is cut as well.
                        if (string.IsNullOrEmpty(p.Name))
                        {
                            p.Name = _emptyParameterValue;
                        }
                        if (p.Name.Length > _maxParameterNameLength)
                        {
                            // With the default limit of 20, a 25-character name becomes
                            // Substring(0, 19), leaving 19 characters.
                            p.Name = p.Name.Substring(0, (_maxParameterNameLength - 1));
                        }
                        // Same handling for the value: null or empty becomes the empty-parameter
                        // text, which then goes through the length check below.
                        if (string.IsNullOrEmpty(p.Value))
                        {
                            p.Value = _emptyParameterValue;
                        }
                        if (p.Value.Length > _maxParameterValueLength)
                        {
                            // With the default limit of 4096, a longer value keeps its first 4095
                            // characters.
                            p.Value = p.Value.Substring(0, (_maxParameterValueLength - 1));
                        }
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Stores the limits and the filler text that ValidateReport uses when it cleans up message
        /// parameters. The defaults are 20 for names, 4096 for values, and "EMPTY" for blanks.
        /// </summary>
        public IDS2017Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }

        /// <summary>
        /// Merges two string sequences into distinct items. The result is null only when both
        /// inputs are null. When one input is null, the result is the distinct items of the other.
        /// </summary>
        private static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            IEnumerable<string> result;
            if (list1 == null && list2 == null)
            {
                result = null;
            }
            else if (list1 == null)
            {
                result = list2.Distinct();
            }
            else if (list2 == null)
            {
                result = list1.Distinct();
            }
            else
            {
                // Enumerable.Union removes duplicates too, so every non-null branch yields
                // distinct items. For example, {"a","a"} and {"a","b"} give a and b.
                result = list1.Union(list2);
            }
            return result;
        }

        /// <summary>
        /// Matches a nullable int against a regular expression by first converting it to text. A
        /// null value returns false rather than being matched as an empty string. For example, 2017
        /// against "^\d{4}$" returns true.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None)
        {
            bool result;
            if (field == null)
            {
                result = false;
            }
            else
            {
                result = System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(field.Value), expression, options);
            }
            return result;
        }

        /// <summary>
        /// Matches a string against a regular expression. Null returns false, while an empty string
        /// is still passed to Regex.IsMatch.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            bool result;
            if (field == null)
            {
                result = false;
            }
            else
            {
                result = System.Text.RegularExpressions.Regex.IsMatch(field, expression, options);
            }
            return result;
        }
        /// <summary>
        /// Returns the number it is given unchanged, so a rule expression can apply Count to a
        /// plain number in the same form as to a collection.
        /// </summary>
        private static int Count(int count)
        {
            return count;
        }

        /// <summary>
        /// Counts the non-null items of a sequence. For example, {x, null, y} gives 2. A null
        /// sequence gives 0 instead of throwing.
        /// </summary>
        private static int Count<T>(IEnumerable<T> values)
        {
            int result;
            if (values != null)
            {
                result = values.Where(f => f != null).Count();
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Gives the same result as the IEnumerable overload. It is picked for arguments that
        /// implement ICollection&lt;T&gt;, because that interface derives from IEnumerable&lt;T&gt;
        /// and so is the more specific match.
        /// </summary>
        private static int Count<T>(ICollection<T> values)
        {
            int result;
            if (values != null)
            {
                result = values.Where(f => f != null).Count();
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Returns its argument unchanged, so a boolean rule expression can be written as a call.
        /// </summary>
        private static bool exists(bool value)
        {
            return value;
        }

        /// <summary>
        /// Turns a nullable bool into "True" or "False", or into an empty string when it has no
        /// value.
        /// </summary>
        private static string GetValueOrEmpty(bool? val)
        {
            string result;
            if (val == null)
            {
                result = string.Empty;
            }
            else
            {
                result = val.ToString();
            }
            return result;
        }

        /// <summary>
        /// Formats a nullable date with the default DateTime.ToString, which follows the current
        /// culture. A null date gives an empty string.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val)
        {
            string result;
            if (val == null)
            {
                result = string.Empty;
            }
            else
            {
                result = val.ToString();
            }
            return result;
        }
        /// <summary>
        /// Returns the text between the first occurrence of a and the last occurrence of b. For
        /// example, "x[ab]y" with "[" and "]" gives "ab". Either marker missing gives "". The value
        /// must be non-null, because IndexOf is called on it directly.
        /// </summary>
        public static string Between(string value, string a, string b)
        {
            int posA = value.IndexOf(a);
            // Using LastIndexOf for b lets the span reach the final b. For example, "[a]b]" with
            // "[" and "]" gives "a]b".
            int posB = value.LastIndexOf(b);
            if (posA == -1)
            {
                return "";
            }
            if (posB == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            // When a ends at or after the last b, the result is "". For example, "]x[" gives posA
            // 2, adjusted 3 and posB 0, so nothing lies between the markers.
            if (adjustedPosA >= posB)
            {
                return "";
            }
            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }

        /// <summary>
        /// Returns everything before the first occurrence of a. For example, "abc-def" with "-"
        /// gives "abc". When a is not found or starts the string, the result is "".
        /// </summary>
        public static string Before(string value, string a)
        {
            int posA = value.IndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            return value.Substring(0, posA);
        }

        /// <summary>
        /// Returns everything after the last occurrence of a. For example, "a--b--c" with "--"
        /// gives "c". When a is not found, the result is "".
        /// </summary>
        public static string After(string value, string a)
        {
            int posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            // A value that ends with a gives "", because no characters follow the marker.
            if (adjustedPosA >= value.Length)
            {
                return "";
            }
            return value.Substring(adjustedPosA);
        }

        /// <summary>
        /// Measures the trimmed text form of any value. For example, " ab " gives 2 and the number
        /// 1234 gives 4. Null gives 0.
        /// </summary>
        private static int Length(object field)
        {
            int result;
            if (field == null)
            {
                result = 0;
            }
            else
            {
                result = field.ToString().Trim().Length;
            }
            return result;
        }

        /// <summary>
        /// Converts the sequence to an array and applies the params overload. A null sequence gives
        /// false.
        /// </summary>
        private static bool NotSameValues(IEnumerable<object> nodes)
        {
            bool result;
            if (nodes == null)
            {
                result = false;
            }
            else
            {
                result = NotSameValues(nodes.Cast<object>().ToArray<object>());
            }
            return result;
        }

        /// <summary>
        /// Returns true when every element is distinct under default equality, and false as soon as
        /// any two are equal. Boxed numbers compare by value, so 5 and 5 count as equal. An empty
        /// array gives true (0 == 0), and null gives false.
        /// </summary>
        private static bool NotSameValues(params object[] nodes)
        {
            bool result;
            if (nodes == null)
            {
                result = false;
            }
            else
            {
                result = (from x in nodes
                          select x).Distinct().Count<object>() == nodes.Count<object>();
            }
            return result;
        }

        /// <summary>
        /// Converts the sequence to an array and applies the params overload. A null sequence gives
        /// false.
        /// </summary>
        private static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            bool result;
            if (nodes == null)
            {
                result = false;
            }
            else
            {
                result = HasDuplicateValues(nodes.Cast<object>().ToArray<object>());
            }
            return result;
        }

        /// <summary>
        /// The exact opposite of NotSameValues for non-null input: true when at least two elements
        /// are equal. For example, (1, 2, 1) gives true. An empty array gives false, and null also
        /// gives false.
        /// </summary>
        private static bool HasDuplicateValues(params object[] nodes)
        {
            bool result;
            if (nodes == null)
            {
                result = false;
            }
            else
            {
                result = ((from x in nodes
                           select x).Distinct().Count<object>() != nodes.Count<object>());
            }
            return result;
        }

        /// <summary>
        /// Returns how many leading values are distinct before the first repeat, which is the
        /// zero-based position of that repeat. For example, [A, B, A] gives 2. With no repeat, the
        /// result is the total count, so [A, B] gives 2 as well. HashSet accepts null, so a second
        /// null counts as a repeat.
        /// </summary>
        private int DuplicateValueIndex(IEnumerable<object> values)
        {
            int result = 0;
            var weededList = new System.Collections.Generic.HashSet<object>();
            foreach (object val in values)
            {
                if(!weededList.Add(val))
                    break;
                result++;
            }
            return result;
        }

        /// <summary>
        /// Works like the object overload for nullable structs. For example, [1, null, null] gives
        /// 2, because the second null is the first repeated value.
        /// </summary>
        private int DuplicateValueIndex<T>(IEnumerable<T?> values) where T : struct
        {
            int result = 0;
            var weededList = new System.Collections.Generic.HashSet<T?>();
            foreach (T? val in values)
            {
                if (!weededList.Add(val))
                    break;
                result++;
            }
            return result;
        }

        /// <summary>
        /// True when the value's text parses as a date under DateTime.TryParse, which follows the
        /// current culture. Null gives false.
        /// </summary>
        private static bool IsDate(object value)
        {
            DateTime temp;
            return value != null && DateTime.TryParse(value.ToString(), out temp);
        }

        /// <summary>
        /// Parses a date string and falls back to DateTime.MinValue when parsing fails, so callers
        /// never get null.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            DateTime result = DateTime.MinValue;
            if(DateTime.TryParse(dateAsString, out DateTime parsedDate))
                result = parsedDate;
            return result;
        }

        /// <summary>
        /// Zero for any part is treated as missing and leads to null. Otherwise the parts are
        /// wrapped in the "---" and "--" prefixes that the string overload strips. For example, 5,
        /// 3, 2017 becomes "2017-3-5", which is 5 March 2017.
        /// </summary>
        public DateTime? ConvertToDate(int day, int month, int year)
        {
            return ConvertToDate(day == 0 ? null: $"---{day}", month==0?null:$"--{month}",year==0?null:$"{year}");
        }

        /// <summary>
        /// Expects the day to carry a "---" prefix and the month a "--" prefix. After removes these
        /// prefixes before the parts are joined as year-month-day. A part without its prefix
        /// becomes "", so the join fails to parse and the result is null. Impossible dates also
        /// give null; for example, "---31", "--02", "2017" gives "2017-02-31".
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, string year)
        {
            if (year == null || month == null || day == null)
                return null;
            DateTime? result;
            DateTime parsedDate;
            if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out parsedDate))
                result = parsedDate;
            else
                result = null;
            return result;
        }

        /// <summary>
        /// Works like the string overload, but a year of 0 counts as missing and gives null.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, int year)
        {
            if (year == 0 || month == null || day == null)
                return null;
            DateTime? result;
            DateTime parsedDate;
            if (DateTime.TryParse(year.ToString() + "-" + After(month, "--") + "-" + After(day, "---"), out parsedDate))
                result = parsedDate;
            else
                result = null;
            return result;
        }

        /// <summary>
        /// Gives the day of the month from a date string, or 0 when the string does not parse.
        /// </summary>
        private static int Day(string dateAsString)
        {
            int result = 0;
            if (DateTime.TryParse(dateAsString, out DateTime date))
            {
                result = date.Day;
            }
            return result;
        }

        /// <summary>
        /// Gives the day of the month, or 0 for a null date.
        /// </summary>
        private static int Day(DateTime? date)
        {
            int result;
            if (date == null)
            {
                result = 0;
            }
            else
            {
                result = date.Value.Day;
            }
            return result;
        }

        /// <summary>
        /// Gives the full month name using format "MMMM" in the current culture, for example
        /// "March". Unparseable text gives "NotAMonth" rather than null.
        /// </summary>
        private static string Month(string dateAsString)
        {
            string result = null;
            if (DateTime.TryParse(dateAsString, out DateTime date))
            {
                result = date.ToString("MMMM");
            }
            else return "NotAMonth";

            return result;
        }

        /// <summary>
        /// Gives the full month name for a date, or "NotAMonth" when the date is null.
        /// </summary>
        private static string Month(DateTime? date)
        {
            string result;
            if (date == null)
            {
                result = "NotAMonth";
            }
            else
            {
                result = date.Value.ToString("MMMM");
            }
            return result;
        }

        /// <summary>
        /// Gives the month number from 1 to 12 for a parseable string, or 0 otherwise.
        /// </summary>
        private static int MonthAsInt(string dateAsString)
        {
            int result = 0;
            if (DateTime.TryParse(dateAsString, out DateTime date))
            {
                result = date.Month;
            }
            return result;
        }

        /// <summary>
        /// Gives the month number, or 0 for a null date.
        /// </summary>
        private static int MonthAsInt(DateTime? date)
        {
            int result;
            if (date == null)
            {
                result = 0;
            }
            else
            {
                result = date.Value.Month;
            }
            return result;
        }

        /// <summary>
        /// Gives the calendar year from a parseable string, or 0 otherwise.
        /// </summary>
        private static int Year(string dateAsString)
        {
            int result = 0;
            if (DateTime.TryParse(dateAsString, out DateTime date))
            {
                result = date.Year;
            }
            return result;
        }

        /// <summary>
        /// Gives the calendar year, or 0 for a null date.
        /// </summary>
        private static int Year(DateTime? date)
        {
            int result;
            if (date == null)
            {
                result = 0;
            }
            else
            {
                result = date.Value.Year;
            }
            return result;
        }

        /// <summary>
        /// Reads the local clock through DateTime.Now, so the result moves up by one when the date
        /// reaches 1 July.
        /// </summary>
        private static int CurrentFinancialYear()
        {
            return DateToFinancialYear(DateTime.Now, 7);
        }
        /// <summary>
        /// Uses month 7 as the first month of the year.
        /// </summary>
        private static int FinancialYear(string dateAsString)
        {
            return DateToFinancialYear(dateAsString, 7);
        }
        /// <summary>
        /// Uses month 7 as the first month of the year for a nullable date.
        /// </summary>
        private static int FinancialYear(DateTime? date)
        {
            return DateToFinancialYear(date, 7);
        }

        /// <summary>
        /// Text that does not parse gives 0, the same result as a null date.
        /// </summary>
        private static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            int result = 0;
            if (DateTime.TryParse(dateAsString, out DateTime date))
            {
                result = DateToFinancialYear(date, startingMonth);
            }
            return result;
        }

        /// <summary>
        /// Dates before startingMonth belong to the year in which they fall. Dates in or after
        /// startingMonth belong to the following year. A null date gives 0.
        /// </summary>
        private static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            int result;
            if (date == null)
            {
                result = 0;
            }
            else
            {
                int year = date.Value.Year;
                int month = date.Value.Month;
                // With startingMonth 7, 2017-06-30 has month 6 < 7 and gives 2017. 2017-07-01 has
                // month 7, which is not less than 7, and gives 2018.
                if (startingMonth > month)
                {
                    result = year;
                }
                else
                {
                    result = year +1;
                }
            }
            return result;
        }

        /// <summary>
        /// Parses the text first. Text that does not parse gives 0.
        /// </summary>
        private static int FBTYear(string dateAsString)
        {
            int result = 0;
            if (DateTime.TryParse(dateAsString, out DateTime date))
            {
                result = FBTYear(date);
            }
            return result;
        }

        /// <summary>
        /// Months 4 to 12 count toward the following year, and months 1 to 3 count toward the same
        /// year. For example, 2017-03-31 gives 2017 and 2017-04-01 gives 2018. A null date gives 0.
        /// </summary>
        private static int FBTYear(DateTime? date)
        {
            int result;
            if (date == null)
            {
                result = 0;
            }
            else
            {
                int day = date.Value.Month;
                if(day > 3) //FBTYears start 1 April
                {
                    result = date.Value.Year + 1;
                }
                else
                {
                    result = date.Value.Year;
                }
            }
            return result;
        }

        /// <summary>
        /// True when the value's text parses as a decimal in the current culture. For example,
        /// "12.5" gives true and "abc" gives false. Null gives false.
        /// </summary>
        private static bool IsNumeric(object value)
        {
            return value != null && Decimal.TryParse(value.ToString(), out decimal temp);
        }
        /// <summary>
        /// Returns true when an amount does not fit the pattern of an optional sign, up to digits
        /// minus decimals whole digits, and up to decimals fraction digits. Null returns false, so
        /// a missing amount never raises a format error.
        /// </summary>
        private static bool NotMonetary(decimal? field, string sign, int digits, int decimals)
        {
            if (field == null)
                return false;
            string signPattern = null;
            // For example, 11 digits with 2 decimals leaves 9 whole digits.
            int wholeDigits = digits - decimals;

            // Only "U" forbids a minus sign. Any other sign text allows one leading "-".
            if (sign == "U")
                signPattern = "^";
            else
                signPattern = "^-?";
            // With decimals set to 2, this adds an optional "." followed by 1 or 2 digits. With 0
            // decimals, the number must end after its whole digits.
            var decimalsPattern = (decimals > 0) ? $@"(\.\d{{1,{decimals}}})?$" : "$";
            // The custom format writes no trailing zeros and no group separators, so 12.50 is
            // tested as "12.5" and 100.00 as "100". With 11 digits and 0 decimals, 123456789012
            // fails because it has 12 whole digits.
            return (!Regex.IsMatch(field.Value.ToString(@"0.#########################"), $@"{signPattern}\d{{1,{wholeDigits}}}{decimalsPattern}"));
        }
        
        /// <summary>
        /// Applies exactly the same test as NotMonetary to a decimal.
        /// </summary>
        private static bool NotNumeric(decimal? field, string sign, int digits, int decimals)
        {
            if (field == null)
                return false;
            string signPattern = null;
            int wholeDigits = digits - decimals;

            if (sign == "U")
                signPattern = "^";
            else
                signPattern = "^-?";
            var decimalsPattern = (decimals > 0) ? $@"(\.\d{{1,{decimals}}})?$" : "$";
            return (!Regex.IsMatch(field.Value.ToString(@"0.#########################"), $@"{signPattern}\d{{1,{wholeDigits}}}{decimalsPattern}"));
        }

        /// <summary>
        /// Tests only the count of digits and the sign. For example, with 4 digits and sign "U",
        /// 2017 passes, while 12345 and -1 fail. Null returns false.
        /// </summary>
        private static bool NotNumeric(int? field, string sign, int digits, int decimals = 0)
        {
            if (field == null)
                return false;

            string signPattern = null;

            if (sign == "U")
                signPattern = "^";
            else
                signPattern = "^-?";
            return !Regex.IsMatch(field.Value.ToString(), $@"{signPattern}\d{{1,{digits}}}$");
        }

        /// <summary>
        /// Applies the same digit and sign test to a long.
        /// </summary>
        private static bool NotNumeric(long? field, string sign, int digits, int decimals = 0)
        {
            if (field == null)
                return false;

            string signPattern = null;

            if (sign == "U")
                signPattern = "^";
            else
                signPattern = "^-?";
            return !Regex.IsMatch(field.Value.ToString(), $@"{signPattern}\d{{1,{digits}}}$");
        }

        /// <summary>
        /// True when the field lies strictly outside expression plus or minus range; both ends are
        /// inclusive. For example, with expression 100 and range 5, 105 gives false and 106 gives
        /// true.
        /// </summary>
        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            return (field < (expression) - range || field > (expression) + range);
        }

        /// <summary>
        /// Returns true only when the first value matches none of the accepted shapes. Either input
        /// being null returns false.
        /// </summary>
        private static bool FailsUSIAlgorithm(string usi,string abn)
        {
            if (usi == null || abn == null)
                return false;
            usi = usi.Trim();
            abn = abn.Trim();
            // Values too short for the comparisons below also return false, so they never fail
            // this check.
            if (usi.Length < 13 || abn.Length < 11)
                return false;
            // Passes when the first 11 characters equal the trimmed second value and the next two
            // characters parse as an integer. For example, the second value followed by "01"
            // passes.
            if (usi.Substring(0, 11) == abn && Int32.TryParse(usi.Substring(11, 2), out int i))
                return false;
            // Also passes when the value starts with three letters, then four digits, then two
            // letters, whatever follows.
            if (Regex.IsMatch(usi, @"^[a-zA-Z]{3}\d{4}[a-zA-Z]{2}"))
                return false;
            return true;
        }

        /// <summary>
        /// Returns true unless the value is exactly eight digits whose weighted sum, with weights
        /// 7, 9, 8, 4, 6, 3, 5, 1, divides by 11. Null returns false.
        /// </summary>
        private static bool FailsTANAlgorithm(string tan)
        {
            if (tan == null)
                return false;
            tan = tan.Trim();
            // Both tests are needed: "+1234567" parses as a decimal but fails the digits-only
            // pattern, so it returns true.
            if (!Decimal.TryParse(tan, out decimal temp) || !Regex.IsMatch(tan, "^[0-9]*$"))
                return true;
            if (tan.Length != 8)
                return true;
            // For example, "10000004" gives 7×1 + 1×4 = 11, which divides by 11, so it passes.
            // "10000005" gives 12 and fails.
            if (((7 * Int32.Parse(tan.Substring(0, 1))) + (9 * Int32.Parse(tan.Substring(1, 1))) + (8 * Int32.Parse(tan.Substring(2, 1))) + (4 * Int32.Parse(tan.Substring(3, 1))) + (6 * Int32.Parse(tan.Substring(4, 1))) + (3 * Int32.Parse(tan.Substring(5, 1))) + (5 * Int32.Parse(tan.Substring(6, 1))) + Int32.Parse(tan.Substring(7, 1))) % (decimal)11 == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Converts the occurrence index into the text used in a message location. The first
        /// occurrence is left blank.
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            // For example, 0 gives "" and 3 gives "[3]". Negative values also give "".
            return occurrenceIndex > 0 ? "[" + occurrenceIndex + "]" : "";
        }
    }
}
