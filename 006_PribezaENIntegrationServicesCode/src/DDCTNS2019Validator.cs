/*
 * Checks a parsed DDCTNS2019 report against a fixed set of business rules and returns every
 * failure as a list of ProcessMessageDocument entries, each with a code, severity, description,
 * XPath-style location and parameters. ValidateReport is the single entry point. It records the
 * report in ConsumedReport and runs the five cross-context rule methods. It then runs the
 * collection-level checks (count caps, duplicate sequence values, required amounts) and finally
 * per-context checks inside loops over the car, education, superannuation and clothing
 * collections. Every rule appends to the same list and none stops the run, so one report can yield
 * many messages, and a last pass makes each parameter name and value non-empty and within the
 * limits set in the constructor. The remaining static helpers supply null-tolerant counting,
 * string slicing, date and financial-year arithmetic, numeric-format regexes and identifier
 * check-digit tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Schema;

namespace Pribeza.EN.IntegrationServices.CodeGenerationDDCTNS
{
    /// <summary>
    /// An instance keeps no rule state between calls except ConsumedReport and the three clean-up
    /// limits, so the same instance can validate many reports in turn, each call replacing the
    /// previously consumed report.
    /// </summary>
    public class DDCTNS2019Validator
    {
        /// <summary>
        /// Adds one error when any entity identifier scheme differs from the single required scheme
        /// text. The report-level RPIdentifierScheme is tested first, then each of the thirteen
        /// sequence-dimension context lists. A null list is skipped. List.Find returns null when no
        /// element matches, so a non-null result means at least one context carries a different
        /// scheme. Only one message is added, however many contexts differ.
        /// </summary>
        protected void VRATODDCTNS000151(List<DataContracts.ProcessMessageDocument> response, DDCTNS2019 report)
        {
            // Because && binds tighter than ||, the report-level test reads as "present and
            // different", so a null report-level scheme passes. A context list stops being
            // searched at its first offending element, and lists after the first hit are not
            // evaluated at all.
            if(report.RPIdentifierScheme != null && report.RPIdentifierScheme != "http://www.pribeza.gov.au/tfn" || (report.RPCarSeqNumContextCollection != null && report.RPCarSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPEduSeqNumContextCollection != null && report.RPEduSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPMangTaxAffSeqNumContextCollection != null && report.RPMangTaxAffSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPSCSeqNumContextCollection != null && report.RPSCSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPTrvlSeqNumContextCollection != null && report.RPTrvlSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPProjPoolSeqNumContextCollection != null && report.RPProjPoolSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPForestManInvSeqNumContextCollection != null && report.RPForestManInvSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPGiftDonSeqNumContextCollection != null && report.RPGiftDonSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPIntDedSeqNumContextCollection != null && report.RPIntDedSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPDivDedSeqNumContextCollection != null && report.RPDivDedSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPOTHWRSeqNumContextCollection != null && report.RPOTHWRSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPClthngSeqNumContextCollection != null && report.RPClthngSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null) || (report.RPOthDedSeqNumContextCollection != null && report.RPOthDedSeqNumContextCollection.Find(context => context.IdentifierScheme != "http://www.pribeza.gov.au/tfn") != null))
            {
                // The Location names the scheme attribute in general rather than a context id, so
                // the message says a mismatch exists without saying which context holds it.
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000151",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Entity identifier scheme must be \"http://www.pribeza.gov.au/tfn\" across all contexts",
                    Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier/@scheme",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000151"
                        }
                    }
                });
            }
        }
        /// <summary>
        /// Adds one error when the TFN of any sequence-dimension context differs from
        /// report.DDCTNS302, the value this rule treats as the reporting party's TFN. The test is
        /// string inequality, which is ordinal and case-sensitive, so the same digits with an added
        /// space count as a mismatch. The report-level context itself is not compared here; only
        /// the thirteen sequence lists are scanned, and null lists are skipped.
        /// </summary>
        protected void VRATODDCTNS000152(List<DataContracts.ProcessMessageDocument> response, DDCTNS2019 report)
        {
            // If DDCTNS302 is null, every context with a non-null IdentifierTFN differs from it
            // and triggers the error. A context whose TFN is also null compares equal and passes.
            if((report.RPCarSeqNumContextCollection != null && report.RPCarSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPEduSeqNumContextCollection != null && report.RPEduSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPMangTaxAffSeqNumContextCollection != null && report.RPMangTaxAffSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPSCSeqNumContextCollection != null && report.RPSCSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPTrvlSeqNumContextCollection != null && report.RPTrvlSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPProjPoolSeqNumContextCollection != null && report.RPProjPoolSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPForestManInvSeqNumContextCollection != null && report.RPForestManInvSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPGiftDonSeqNumContextCollection != null && report.RPGiftDonSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPIntDedSeqNumContextCollection != null && report.RPIntDedSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPDivDedSeqNumContextCollection != null && report.RPDivDedSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPOTHWRSeqNumContextCollection != null && report.RPOTHWRSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPClthngSeqNumContextCollection != null && report.RPClthngSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null) || (report.RPOthDedSeqNumContextCollection != null && report.RPOthDedSeqNumContextCollection.Find(context => context.IdentifierTFN != report.DDCTNS302) != null))
            {
                // One message covers any number of mismatching contexts. It has no context id
                // because Find only reports that some context failed, not which one feeds the
                // message.
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.001023",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Unexpected TFN mismatch with Reporting Party",
                    LongDescription = "TFN in entity identifier of context does not match the TFN provided for the Reporting Party",
                    Location = "/xbrli:xbrl/xbrli:context/xbrli:entity/xbrli:identifier",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000152"
                        }
                    }
                });
            }
        }
        /// <summary>
        /// Requires every sequence context to share the report-level period start DDCTNS300. Any
        /// context whose StartDate compares unequal to it, in any of the thirteen lists, produces a
        /// single error. A report whose lists are all null or empty passes, since there is nothing
        /// to compare.
        /// </summary>
        protected void VRATODDCTNS000153(List<DataContracts.ProcessMessageDocument> response, DDCTNS2019 report)
        {
            // Short-circuit evaluation stops at the first list with an offending context. The
            // outcome is the same single message either way, so list order only affects how much
            // work is done.
            if((report.RPCarSeqNumContextCollection != null && report.RPCarSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPEduSeqNumContextCollection != null && report.RPEduSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPMangTaxAffSeqNumContextCollection != null && report.RPMangTaxAffSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPSCSeqNumContextCollection != null && report.RPSCSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPTrvlSeqNumContextCollection != null && report.RPTrvlSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPProjPoolSeqNumContextCollection != null && report.RPProjPoolSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPForestManInvSeqNumContextCollection != null && report.RPForestManInvSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPGiftDonSeqNumContextCollection != null && report.RPGiftDonSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPIntDedSeqNumContextCollection != null && report.RPIntDedSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPDivDedSeqNumContextCollection != null && report.RPDivDedSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPOTHWRSeqNumContextCollection != null && report.RPOTHWRSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPClthngSeqNumContextCollection != null && report.RPClthngSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null) || (report.RPOthDedSeqNumContextCollection != null && report.RPOthDedSeqNumContextCollection.Find(context => context.StartDate!=report.DDCTNS300) != null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.500030",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. Period start date must be the same across all duration contexts.",
                    Location = "/xbrli:xbrl/xbrli:context/xbrli:period/xbrli:startDate",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000153"
                        }
                    }
                });
            }
        }
        /// <summary>
        /// Counterpart of the start-date rule for the period end. Contexts are compared against
        /// DDCTNS301, and one error covers any number of contexts whose EndDate differs.
        /// </summary>
        protected void VRATODDCTNS000154(List<DataContracts.ProcessMessageDocument> response, DDCTNS2019 report)
        {
            // As with the start-date test, a null list contributes nothing, and the first list
            // containing a differing EndDate settles the whole expression as true.
            if((report.RPCarSeqNumContextCollection != null && report.RPCarSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPEduSeqNumContextCollection != null && report.RPEduSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPMangTaxAffSeqNumContextCollection != null && report.RPMangTaxAffSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPSCSeqNumContextCollection != null && report.RPSCSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPTrvlSeqNumContextCollection != null && report.RPTrvlSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPProjPoolSeqNumContextCollection != null && report.RPProjPoolSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPForestManInvSeqNumContextCollection != null && report.RPForestManInvSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPGiftDonSeqNumContextCollection != null && report.RPGiftDonSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPIntDedSeqNumContextCollection != null && report.RPIntDedSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPDivDedSeqNumContextCollection != null && report.RPDivDedSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPOTHWRSeqNumContextCollection != null && report.RPOTHWRSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPClthngSeqNumContextCollection != null && report.RPClthngSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null) || (report.RPOthDedSeqNumContextCollection != null && report.RPOthDedSeqNumContextCollection.Find(context => context.EndDate!=report.DDCTNS301) != null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.500033",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. Period end date must be the same across all duration contexts.",
                    Location = "/xbrli:xbrl/xbrli:context/xbrli:period/xbrli:endDate",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000154"
                        }
                    }
                });
            }
        }
        
        /// <summary>
        /// Fires when the report holds no deduction data at all. That means the five report-level
        /// fields DDCTNS200, DDCTNS310, DDCTNS311, DDCTNS312 and DDCTNS417 are all null and none of
        /// the thirteen sequence lists has a non-null entry. Supplying any one of those fields, or
        /// one context in any list, suppresses the error.
        /// </summary>
        protected void VRATODDCTNS000155(List<DataContracts.ProcessMessageDocument> response, DDCTNS2019 report)
        {
            // Count returns 0 for a null list and skips null elements, so a list holding only null
            // entries is treated as empty. The && chain stops at the first present field or
            // non-empty list.
            if(report.DDCTNS200 == null && report.DDCTNS310 == null && report.DDCTNS311 == null && report.DDCTNS312 == null && report.DDCTNS417 == null && Count(report.RPCarSeqNumContextCollection) == 0 && Count(report.RPEduSeqNumContextCollection) == 0 && Count(report.RPMangTaxAffSeqNumContextCollection) == 0 && Count(report.RPSCSeqNumContextCollection) == 0 && Count(report.RPTrvlSeqNumContextCollection) == 0 && Count(report.RPProjPoolSeqNumContextCollection) == 0 && Count(report.RPForestManInvSeqNumContextCollection) == 0 && Count(report.RPGiftDonSeqNumContextCollection) == 0 && Count(report.RPIntDedSeqNumContextCollection) == 0 && Count(report.RPDivDedSeqNumContextCollection) == 0 && Count(report.RPOTHWRSeqNumContextCollection) == 0 && Count(report.RPClthngSeqNumContextCollection) == 0 && Count(report.RPOthDedSeqNumContextCollection) == 0)
            {
                // The Location points at the context element in general, since the fault is the
                // absence of any deduction fact rather than one bad value.
                response.Add(new DataContracts.ProcessMessageDocument()
                    {
                        Code = "CMN.PRIBEZA.DDCTNS.000155",
                        Severity = DataContracts.ProcessMessageSeverity.Error,
                        Description = "At least one deduction detail must be provided",
                        Location = "/xbrli:xbrl/xbrli:context",
                        Parameters = new DataContracts.ProcessMessageParameters()
                        {
                            new DataContracts.ProcessMessageParameter
                            {
                                Name = "RuleIdentifier",
                                Value = "VR.PRIBEZA.DDCTNS.000155"
                            }
                        }
                    });
                }
        }
        /// <summary>
        /// The three settings only shape the final clean-up pass in ValidateReport. Names longer
        /// than maxParameterNameLength and values longer than maxParameterValueLength are cut, and
        /// null or empty names and values are replaced by emptyParameterValue. Both limits are
        /// expected to be at least 1, because truncation keeps the limit minus one characters and a
        /// limit of 0 would ask Substring for a negative length.
        /// </summary>
        public DDCTNS2019Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            _maxParameterNameLength = maxParameterNameLength;
            _maxParameterValueLength = maxParameterValueLength;
            _emptyParameterValue = emptyParameterValue;
        }
        /// <summary>
        /// Set once in the constructor and read only by the clean-up loop at the end of
        /// ValidateReport; no other method changes them.
        /// </summary>
        int _maxParameterNameLength;
        int _maxParameterValueLength;
        /// <summary>
        /// Stands in for any null or empty parameter name or value. The length cut runs after this
        /// substitution, so a long replacement text is itself truncated.
        /// </summary>
        string _emptyParameterValue;

        /// <summary>
        /// Combines two string sequences without repeats, treating null as absent. Two nulls give
        /// null rather than an empty sequence, and a single null gives the other sequence
        /// de-duplicated. Two real sequences go through Enumerable.Union, which also drops repeats,
        /// so {a, b, a} and {b, c} give a, b, c in first-seen order.
        /// </summary>
        static IEnumerable<string> Union(IEnumerable<string> list1, IEnumerable<string> list2)
        {
            return ( list1 == null && list2 == null ) ? null : list1 == null ? list2.Distinct() : list2 == null ? list1.Distinct() : list1.Union(list2);
        }
        /// <summary>
        /// A null number never matches. Otherwise the number is converted to its decimal text and
        /// tested with Regex.IsMatch, which finds the pattern anywhere in the text unless it is
        /// anchored. For example, 1234 matches \d{3} but not ^\d{3}$.
        /// </summary>
        static bool IsMatch(Nullable<int> field, string expression, RegexOptions options = RegexOptions.None)
        {
            if(field == null)
                return false;
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }
        /// <summary>
        /// A null string never matches. An empty string is tested like any other text, so a pattern
        /// such as ^$ matches it.
        /// </summary>
        static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            if(field == null)
                return false;
            return Regex.IsMatch(field, expression, options);
        }
        /// <summary>
        /// Returns its argument unchanged, so an expression that is already a number can be written
        /// as Count(x) in the same form as a collection count.
        /// </summary>
        static int Count(int count)
        {
            return count;
        }
        /// <summary>
        /// Null-tolerant count. A null sequence gives 0 and null elements are skipped, so {x, null,
        /// y} counts as 2. The sequence is enumerated once.
        /// </summary>
        static int Count<T>(IEnumerable<T> values)
        {
            return values == null ? 0 : values.Where(f => f != null).Count();
        }
        /// <summary>
        /// Same rule for collections, and the closer overload match for the List arguments the
        /// rules pass. It enumerates through Where instead of reading the stored Count, because
        /// null elements must be left out of the total.
        /// </summary>
        static int Count<T>(ICollection<T> values)
        {
            return values == null ? 0 : values.Where(f => f != null).Count();
        }
        /// <summary>
        /// Identity helper that lets a boolean expression be written in the exists(...) form used
        /// by rule expressions.
        /// </summary>
        static bool exists(bool value)
        {
            return value;
        }
        /// <summary>
        /// Parameter text for a flag: lower-case true or false, or an empty string for null. The
        /// clean-up pass later turns that empty string into the empty-parameter text.
        /// </summary>
        static string GetValueOrEmpty(Nullable<bool> val)
        {
            return val != null ? val.ToString().ToLower() : string.Empty;
        }
        /// <summary>
        /// Uses the current culture's default date and time pattern, so the text depends on the
        /// machine's culture settings. Null gives an empty string.
        /// </summary>
        static string GetValueOrEmpty(Nullable<DateTime> val)
        {
            return val != null ? val.ToString() : string.Empty;
        }
        /// <summary>
        /// Whitespace-only text is treated as missing, so three spaces become an empty string.
        /// Non-blank text is returned untouched, surrounding spaces included.
        /// </summary>
        static string GetValueOrEmpty(string val)
        {
            return !string.IsNullOrWhiteSpace(val) ? val : string.Empty;
        }
        /// <summary>
        /// Decimal text keeps the value's stored scale, so 12.50m prints as 12.50, and the
        /// separator follows the current culture. Null gives an empty string.
        /// </summary>
        static string GetValueOrEmpty(Nullable<decimal> val)
        {
            return val != null ? val.ToString() : string.Empty;
        }
        /// <summary>
        /// Integer text for a present value, an empty string for null.
        /// </summary>
        static string GetValueOrEmpty(Nullable<int> val)
        {
            return val != null ? val.ToString() : string.Empty;
        }

        /// <summary>
        /// Returns the text strictly between the first occurrence of a and the last occurrence of
        /// b. It returns an empty string when either marker is absent or nothing lies between them.
        /// Between("[x]y]", "[", "]") finds a at 0 and b at 4 and returns x]y. Between("[]", "[",
        /// "]") returns empty because the adjusted start 1 is not before position 1.
        /// </summary>
        public static string Between(string value, string a, string b)
        {
            int posA = value.IndexOf(a);
            int posB = value.LastIndexOf(b);
            if (posA == -1) {
                return "";
            }
            if (posB == -1) {
                return "";
            }
            // The start skips the whole of a, not just its first character. If that point reaches
            // or passes b, the markers touch or overlap and there is nothing to return.
            int adjustedPosA = posA + a.Length;
            if (adjustedPosA >= posB) {
                return "";
            }
            return value.Substring(adjustedPosA, posB - adjustedPosA);
        }
        /// <summary>
        /// Text up to, but not including, the first occurrence of a. It is empty when a is absent
        /// or sits at position 0; Before("12.5", ".") gives 12.
        /// </summary>
        public static string Before(string value, string a)
        {
            int posA = value.IndexOf(a);
            if (posA == -1) {
                return "";
            }
            return value.Substring(0, posA);
        }
        /// <summary>
        /// Text after the last occurrence of a, or empty when a is absent or ends the string.
        /// ConvertToDate uses this to strip the dashes from the day and month parts: After("--7",
        /// "--") gives 7 and After("---5", "---") gives 5.
        /// </summary>
        public static string After(string value, string a)
        {
            int posA = value.LastIndexOf(a);
            if (posA == -1) {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            if (adjustedPosA >= value.Length) {
                return "";
            }
            return value.Substring(adjustedPosA);
        }
        /// <summary>
        /// Length of the trimmed text form of any value, with 0 for null. "  ab " gives 2, and
        /// 1.50m gives 4 because the decimal keeps its trailing zero.
        /// </summary>
        static int Length(object field)
        {
            if (field == null)
                return 0;
            return field.ToString().Trim().Length;
        }
        /// <summary>
        /// Copies the sequence into an object array and passes it on. The params overload is the
        /// better match for an array, so this call does not recurse. A null sequence gives false.
        /// </summary>
        static bool NotSameValues(IEnumerable<object> nodes)
        {
            if(nodes == null)
                return false;
            return NotSameValues(nodes.Cast<object>().ToArray());
        }
        /// <summary>
        /// True when every element is distinct under default equality, including for an empty
        /// array, where 0 equals 0. Nulls are kept, so two nulls count as a repeat and give false.
        /// {1, 2, 2} gives false because 2 distinct values differ from 3 elements.
        /// </summary>
        static bool NotSameValues(params object[] nodes)
        {
            if(nodes == null)
                return false;
            return nodes.Select(x => x).Distinct().Count() == nodes.Count();
        }
        /// <summary>
        /// Array copy of the sequence, handed to the params overload as in NotSameValues; a null
        /// sequence gives false.
        /// </summary>
        static bool HasDuplicateValues(IEnumerable<object> nodes)
        {
            if(nodes == null)
                return false;
            return HasDuplicateValues(nodes.Cast<object>().ToArray());
        }
        /// <summary>
        /// True when two non-null values are equal; the ValidateReport duplicate rules call this
        /// overload directly with arrays. Boxed values compare with Equals, so two boxed 5s are
        /// equal. {1, null, 1} is true, while {null, null, 5} is false.
        /// </summary>
        static bool HasDuplicateValues(params object[] nodes)
        {
            if(nodes == null)
                return false;

            // Dropping nulls first means contexts that omit their sequence value are never
            // reported as duplicates of one another.
            nodes = nodes.Where(x => x != null).ToArray();

            return nodes.Select(x => x).Distinct().Count() != nodes.Count();
        }
        /// <summary>
        /// Returns the zero-based position of the first element whose value was already seen.
        /// ValidateReport uses it to index the context list and read the offending context's Id.
        /// With no repeat it returns the element count, one past the last index. Nulls are hashed
        /// like other values, so a second null also counts as a repeat: for {null, 3, null, 3} the
        /// answer is 2.
        /// </summary>
        int DuplicateValueIndex(IEnumerable<object> values)
        {
            var index = 0;
            var hash = new HashSet<object>();
            foreach (var element in values)
            {
                // HashSet.Add returns false for a value already present, which marks the repeat
                // without a separate lookup.
                if (!hash.Add(element))
                {
                    return index;
                }
                index++;
            }
            // Reached only when no repeat exists; index then equals the number of elements.
            return index;
        }
        /// <summary>
        /// Same search for sequences of nullable structs such as int? sequence numbers, with values
        /// compared as nullables; {4, 7, 4} gives 2. ValidateReport gets whichever overload matches
        /// the type its Select produces.
        /// </summary>
        int DuplicateValueIndex<T>(IEnumerable<Nullable<T>> values) where T : struct
        {
            var index = 0;
            var hash = new HashSet<Nullable<T>>();
            foreach (var element in values)
            {
                if (!hash.Add(element))
                {
                    return index;
                }
                index++;
            }
            return index;
        }
            
        /// <summary>
        /// True only for a non-null value whose text parses as a date under the current culture.
        /// The parsed date is discarded.
        /// </summary>
        static bool IsDate(object value)
        {
            DateTime date;
            return value != null && DateTime.TryParse(value.ToString(), out date);
        }
        /// <summary>
        /// Parses with the current culture and falls back to DateTime.MinValue, so an unparseable
        /// string and a real minimum date give the same result.
        /// </summary>
        public DateTime AsDate(string dateAsString)
        {
            DateTime result = DateTime.MinValue;
            DateTime datetime;
            if (DateTime.TryParse(dateAsString, out datetime))
            {
                result = datetime;
            }

            return result;
        }
        /// <summary>
        /// Drops the time of day. Null becomes DateTime.MinValue, whose date part is itself.
        /// </summary>
        public DateTime Date(DateTime? datetime)
        {
            return  datetime.GetValueOrDefault().Date;
        }
        /// <summary>
        /// Builds the XML gDay and gMonth forms ---d and --m from integers and delegates to the
        /// string overload. Any part equal to 0 is passed as null, so the result is null. Day 5,
        /// month 7 and year Y become ---5, --7 and Y, then the text Y-7-5 is parsed.
        /// </summary>
        public DateTime? ConvertToDate(int day, int month, int year)
        {
            return ConvertToDate(day == 0 ? null : "---" + day.ToString(), month == 0 ? null : "--" + month.ToString(), year == 0 ? null : year.ToString());
        }
        /// <summary>
        /// Returns null when any part is null or the joined text does not parse; otherwise it
        /// returns the parsed date. Day and month must carry their leading dashes: After returns an
        /// empty string when the dashes are missing, so a bare month 07 with day ---5 builds Y--5,
        /// which does not parse and gives null.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, string year)
        {
            if (year == null || month == null || day == null)
            {
                return null;
            }
            
            DateTime? result;
            DateTime datetime;
            // Joined as year-month-day so the parse sees the year first, whatever order the parts
            // arrive in.
            var dateTimeString = year + "-" + After(month, "--") + "-" + After(day, "---");
            if (DateTime.TryParse(dateTimeString, out datetime))
            {
                result = datetime;
            }
            else
            {
                result = null;
            }

            return result;
        }
        /// <summary>
        /// Same as the string overload, but the year is numeric and 0 stands for a missing year.
        /// </summary>
        public DateTime? ConvertToDate(string day, string month, int year)
        {
            if (year == 0 || month == null || day == null)
            {
                return null;
            }
            
            DateTime? result;
            DateTime datetime;
            var dateTimeString = year.ToString() + "-" + After(month, "--") + "-" + After(day, "---");
            if (DateTime.TryParse(dateTimeString, out datetime))
            {
                result = datetime;
            }
            else
            {
                result = null;
            }

            return result;
        }
        /// <summary>
        /// Day of month from parseable text, or 0 otherwise. Since no real day is 0, the value
        /// doubles as the failure marker.
        /// </summary>
        static int Day(string dateAsString)
        {
            int result = 0;
            DateTime datetime;
            if (DateTime.TryParse(dateAsString, out datetime))
            {
                result = datetime.Day;
            }

            return result;
        }
        /// <summary>
        /// Null gives 0, matching the failure value of the string overload.
        /// </summary>
        static int Day(DateTime? date)
        {
            if(date == null)
                return 0;
            return date.Value.Day;
        }
        /// <summary>
        /// Full month name in the current culture, such as July in English, or the fixed text
        /// NotAMonth when the text does not parse. Results therefore compare consistently only
        /// between machines that share a culture.
        /// </summary>
        static string Month(string dateAsString)
        {
            string result = null;
            DateTime datetime;
            if (DateTime.TryParse(dateAsString, out datetime))
            {
                result = datetime.ToString("MMMM");
            }
            else
            {
                return "NotAMonth";
            }
            return result;
        }
        /// <summary>
        /// A null date gives the same NotAMonth marker as an unparseable string.
        /// </summary>
        static string Month(DateTime? date)
        {
            if(date == null)
                return "NotAMonth";
            return date.Value.ToString("MMMM");
        }
        /// <summary>
        /// Month number 1 to 12, or 0 when the text does not parse.
        /// </summary>
        static int MonthAsInt(string dateAsString)
        {
            int result = 0;
            DateTime datetime;
            if (DateTime.TryParse(dateAsString, out datetime))
            {
                result = datetime.Month;
            }

            return result;
        }
        /// <summary>
        /// Null gives 0, the same marker as the string overload's failure.
        /// </summary>
        static int MonthAsInt(DateTime? date)
        {
            if (date == null)
            {
                return 0;
            }
            return date.Value.Month;
        }
        /// <summary>
        /// Year from parseable text, or 0 otherwise.
        /// </summary>
        static int Year(string dateAsString)
        {
            int result = 0;
            DateTime datetime;
            if (DateTime.TryParse(dateAsString, out datetime))
            {
                result = datetime.Year;
            }
            return result;
        }
        /// <summary>
        /// Null gives 0.
        /// </summary>
        static int Year(DateTime? date)
        {
            if(date == null)
                return 0;
            return date.Value.Year;
        }
        /// <summary>
        /// Reads the local clock through DateTime.Now with a year that starts in month 7. The
        /// result therefore moves up by one on the first day of month 7 each calendar year and
        /// depends on the server's time zone.
        /// </summary>
        static int CurrentFinancialYear()
        {
            return DateToFinancialYear(DateTime.Now, 7);
        }
        /// <summary>
        /// Financial year with month 7 as its first month. Unparseable text gives 0; see
        /// DateToFinancialYear for how the year number is chosen.
        /// </summary>
        static int FinancialYear(string dateAsString)
        {
            return DateToFinancialYear(dateAsString, 7);
        }
        /// <summary>
        /// Date overload of the month-7 financial year; null gives 0.
        /// </summary>
        static int FinancialYear(DateTime? date)
        {
            return DateToFinancialYear(date, 7);
        }
        /// <summary>
        /// String form: the text must parse under the current culture, otherwise the result is 0.
        /// </summary>
        static int DateToFinancialYear(string dateAsString, int startingMonth)
        {
            int result = 0;
            DateTime datetime;
            if (DateTime.TryParse(dateAsString, out datetime))
            {
                result = DateToFinancialYear(datetime, startingMonth);
            }

            return result;
        }
        /// <summary>
        /// Names a financial year by the calendar year in which it ends. Months before
        /// startingMonth belong to the year ending in the same calendar year, and startingMonth and
        /// later months belong to the next. With startingMonth 7, month 6 of year Y gives Y and
        /// month 7 of year Y gives Y + 1. Null gives 0.
        /// </summary>
        static int DateToFinancialYear(DateTime? date, int startingMonth)
        {
            int result;
            if (date == null) {
                result = 0;
            } else {
                int yr = date.Value.Year;
                int mth = date.Value.Month;
                // The comparison is strict, so the starting month itself already counts toward the
                // following year.
                if (startingMonth > mth) result = yr;
                else result = yr + 1;
            }
            return result;
        }
        /// <summary>
        /// Parses and defers to the date overload; unparseable text gives 0.
        /// </summary>
        static int FBTYear(string dateAsString)
        {
            int result = 0;
            DateTime datetime;
            if (DateTime.TryParse(dateAsString, out datetime))
                result = FBTYear(datetime);

            return result;
        }
        /// <summary>
        /// The year boundary falls after month 3. Months 1 to 3 of year Y give Y, and months 4 to
        /// 12 give Y + 1. Null gives 0.
        /// </summary>
        static int FBTYear(DateTime? date)
        {
            if(date == null)
                return 0;
            
            if (date.Value.Month > 3)
                return date.Value.Year + 1;
            else
                return date.Value.Year;
        }
        /// <summary>
        /// Null passes through as null. AddMonths keeps the day where it can and otherwise clamps
        /// to the month's last day, so day 31 plus one month into a 30-day month lands on day 30.
        /// </summary>
        static DateTime? AddMonthsToDate(DateTime? dateTime, int months)
        {
            return dateTime != null ? (DateTime?) dateTime.Value.AddMonths(months) : null;
        }
        /// <summary>
        /// True when the text form parses as a decimal under the current culture; null is false.
        /// </summary>
        static bool IsNumeric(object value)
        {
            decimal number;
            return value != null && decimal.TryParse(value.ToString(), out number);
        }
        /// <summary>
        /// Returns true when a present amount does not fit the given shape; a null amount is not
        /// checked and returns false. The pattern allows at most digits − decimals whole digits
        /// and, when decimals is above 0, an optional fraction of 1 to decimals digits. Sign U
        /// forbids a minus sign, and any other sign value allows one. With digits 13 and decimals 2
        /// the pattern is ^-?\d{1,11}(\.\d{1,2})?$, so 123.456 does not fit and the method returns
        /// true.
        /// </summary>
        static bool NotMonetary(Nullable<decimal> field, string sign, int digits, int decimals)
        {
            if(field == null)
                return false;
            string signString;
            if (sign == "U") signString = "^";
            else signString = "^-?";

            // Whole-digit budget: with digits 13 and decimals 2, at most 11 digits may come before
            // the point.
            int numDigitFront = digits - decimals;
            string numDigitBack;

            if (decimals > 0) numDigitBack = "(\\.\\d{1," + decimals + "})?$";
            else numDigitBack = "$";

            // The custom format prints up to 25 fraction digits and drops trailing zeros, and it
            // writes no point when there is no fraction. So 12.50 is tested as 12.5 and 100.00 as
            // 100, and scale alone never causes a failure.
            if (!Regex.IsMatch(field.Value.ToString("0.#########################"), signString+"\\d{1," + numDigitFront + "}" + numDigitBack)) return true;
            return false;
        }
        /// <summary>
        /// Same test as NotMonetary, used for numeric rather than monetary facts. Null is not
        /// checked, and true means the value breaks the digit budget, the fraction length or the
        /// sign rule.
        /// </summary>
        static bool NotNumeric(Nullable<decimal> field, string sign, int digits, int decimals)
        {
            if(field == null)
                return false;
            string signString;
            if (sign == "U") signString = "^";
            else signString = "^-?";

            int numDigitFront = digits - decimals;
            string numDigitBack;

            if (decimals > 0) numDigitBack = "(\\.\\d{1," + decimals + "})?$";
            else numDigitBack = "$";

            if (!Regex.IsMatch(field.Value.ToString("0.#########################"), signString + "\\d{1,"+ numDigitFront + "}" + numDigitBack)) return true;
            return false;
        }
        /// <summary>
        /// Integer form. decimals is accepted but ignored, and the pattern allows 1 to digits
        /// digits with an optional minus unless sign is U. With digits 3, 999 passes and 1234
        /// returns true; under U, -12 returns true.
        /// </summary>
        static bool NotNumeric(Nullable<int> field, string sign, int digits, int decimals=0)
        {
            if(field == null)
                return false;
            string signString;
            if (sign == "U") signString = "^";
            else signString = "^-?";
            if(!Regex.IsMatch(field.Value.ToString(), signString+"\\d{1,"+digits+"}$"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same check for long values, with the same ignored decimals argument.
        /// </summary>
        static bool NotNumeric(Nullable<long> field, string sign, int digits, int decimals = 0)
        {
            if(field == null)
                return false;
            string signString;
            if (sign == "U") signString = "^";
            else signString = "^-?";
            if(!Regex.IsMatch(field.Value.ToString(), signString+"\\d{1,"+digits+"}$"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True when field lies outside the inclusive band expression ± range. With expression 100
        /// and range 5, both 95 and 105 are inside, while 94.99 and 105.01 are outside.
        /// </summary>
        static bool OutsideRange(decimal field, decimal expression, int range)
        {
            return field < expression - range || field > expression + range;
        }
        /// <summary>
        /// Returns false, meaning no failure, when either input is null, so a missing value is left
        /// to presence rules. After trimming, a 14-character value passes only if its first 11
        /// characters equal the trimmed abn and its last 3 parse as an int. A 9-character value
        /// passes if it is three letters, four digits and two letters, as in ABC1234DE. Any other
        /// length fails.
        /// </summary>
        static bool FailsUSIAlgorithm(string usi, string abn)
        {
            bool returnValue = true;
            if(usi == null || abn == null)
            {
                returnValue = false;
            }
            else
            {
                usi = usi.Trim();
                abn = abn.Trim();
                if (usi.Length == 14)
                {
                    int usiSuffix;
                    // The ABN part is compared as text and is not run through its own check-digit
                    // test. A suffix such as 001 parses as an int and passes.
                    if (usi.Substring(0, 11) == abn && int.TryParse(usi.Substring(11, 3), out usiSuffix)) returnValue = false;
                }
                else if (usi.Length == 9)
                {

                    if (Regex.IsMatch(usi, "^([a-zA-Z]{3}\\d{4}[a-zA-Z]{2})$")) returnValue = false;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Null is not checked and returns false. Otherwise the trimmed text must be exactly eight
        /// ASCII digits, and any other content or length fails. The digits are weighted 7, 9, 8, 4,
        /// 6, 3, 5 and 1, and the value passes when the sum is a multiple of 11. For example,
        /// 10000004 gives 7 + 4 = 11 and passes, while 10000005 gives 12 and fails.
        /// </summary>
        static bool FailsTANAlgorithm(string tan)
        {
            if (tan == null)
                return false;

            tan = tan.Trim();
            decimal tanNumber;
            // Both tests are needed. decimal.TryParse alone would accept signs, spaces, separators
            // or a decimal point, and the regex limits the text to digits so that each int.Parse
            // below sees exactly one digit.
            if (!decimal.TryParse(tan, out tanNumber) || !Regex.IsMatch(tan, "^[0-9]+$"))
                return true;

            // Length is checked after the digit test. So 123 fails here, while 12a45678 has
            // already failed above; both return true.
            if (tan.Length != 8)
                return true;

            var weightedSum = 
                7 * int.Parse(tan.Substring(0, 1)) +
                9 * int.Parse(tan.Substring(1, 1)) +
                8 * int.Parse(tan.Substring(2, 1)) +
                4 * int.Parse(tan.Substring(3, 1)) +
                6 * int.Parse(tan.Substring(4, 1)) +
                3 * int.Parse(tan.Substring(5, 1)) +
                5 * int.Parse(tan.Substring(6, 1)) +
                int.Parse(tan.Substring(7, 1));

            if ((weightedSum % 11) == 0) return false;
            return true;
        }
        /// <summary>
        /// Null returns false; otherwise the trimmed text must be exactly eleven digits. One is
        /// subtracted from the first digit before it is weighted by 10. Digits two to eleven take
        /// weights 1, 3, 5, 7, 9, 11, 13, 15, 17 and 19, and the value passes when the sum is a
        /// multiple of 89. For 10000000000 the sum is (1 − 1) × 10 = 0, which passes.
        /// </summary>
        static bool FailsABNAlgorithm(string abn)
        {
            if (abn == null)
                return false;

            abn = abn.Trim();
            decimal abnNumber;
            if (!decimal.TryParse(abn, out abnNumber) || !Regex.IsMatch(abn, "^[0-9]+$"))
                return true;

            if (abn.Length != 11)
                return true;

            // A leading 0 contributes −10. C# keeps the sign in %, so such a sum passes only when
            // the other digits bring the total to an exact multiple of 89, as in 00020000000,
            // where 5 × 2 cancels the −10.
            var weightedSum =
                10 * (int.Parse(abn.Substring(0, 1)) - 1) +
                int.Parse(abn.Substring(1, 1)) +
                3 * int.Parse(abn.Substring(2, 1)) +
                5 * int.Parse(abn.Substring(3, 1)) +
                7 * int.Parse(abn.Substring(4, 1)) +
                9 * int.Parse(abn.Substring(5, 1)) +
                11 * int.Parse(abn.Substring(6, 1)) +
                13 * int.Parse(abn.Substring(7, 1)) +
                15 * int.Parse(abn.Substring(8, 1)) +
                17 * int.Parse(abn.Substring(9, 1)) +
                19 * int.Parse(abn.Substring(10, 1));

            if ((weightedSum % 89) == 0) return false;
            return true;
        }
        /// <summary>
        /// Null returns false; otherwise the trimmed text must be exactly nine digits. The first
        /// eight are weighted 8 down to 1, and the ninth must equal (10 − sum mod 10) mod 10. For
        /// 000000019 the sum is 1, the remainder is 1 and the expected check digit is 9, so it
        /// passes.
        /// </summary>
        static bool FailsACNAlgorithm(string acn)
        {
            if (acn == null)
                return false;

            acn = acn.Trim();
            decimal acnNumber;
            if (!decimal.TryParse(acn, out acnNumber) || !Regex.IsMatch(acn, "^[0-9]+$"))
                return true;

            if (acn.Length != 9)
                return true;

            var weightedSum =
                8 * int.Parse(acn.Substring(0, 1)) +
                7 * int.Parse(acn.Substring(1, 1)) +
                6 * int.Parse(acn.Substring(2, 1)) +
                5 * int.Parse(acn.Substring(3, 1)) +
                4 * int.Parse(acn.Substring(4, 1)) +
                3 * int.Parse(acn.Substring(5, 1)) +
                2 * int.Parse(acn.Substring(6, 1)) +
                int.Parse(acn.Substring(7, 1));

            // With a remainder of 0 the expected check digit is also 0. The outer mod 10 turns 10
            // − 0 into 0 for exactly that case.
            var remainder = weightedSum % 10;
            var checkDigit = int.Parse(acn.Substring(8, 1));

            // The subtraction is done in decimal and compared with the int check digit. Numeric
            // comparison is by value, so the mixed types do not change the outcome.
            if (((((new decimal(10)) - remainder) % 10)) == checkDigit) return false;
            return true;
        }
        /// <summary>
        /// Null returns false. The remaining text must be digits only and eight or nine long:
        /// shorter fails, and longer falls through to the final return and fails. The first seven
        /// digits take weights 1, 4, 3, 7, 5, 8 and 6, and the completed sum must be a multiple of
        /// 11.
        /// </summary>
        static bool FailsTFNAlgorithm(string tfn)
        {
            if (tfn == null)
                return false;

            tfn = tfn.Trim();
            // Zeros are stripped before any other test, so 012345678 is judged as the eight-digit
            // 12345678. A value made only of zeros becomes an empty string, which decimal.TryParse
            // rejects, so it fails.
            tfn = Regex.Replace(tfn, @"^0+", ""); //strip off leading zeros

            decimal tfnNumber;
            if (!decimal.TryParse(tfn, out tfnNumber) || !Regex.IsMatch(tfn, "^[0-9]+$"))
                return true;
            // Checked after the digit test, so 1234567 fails here while 12345x789 has already
            // failed above.
            if (tfn.Length < 8)
                return true;

            var weightedSum =
                int.Parse(tfn.Substring(0, 1)) +
                4 * int.Parse(tfn.Substring(1, 1)) +
                3 * int.Parse(tfn.Substring(2, 1)) +
                7 * int.Parse(tfn.Substring(3, 1)) +
                5 * int.Parse(tfn.Substring(4, 1)) +
                8 * int.Parse(tfn.Substring(5, 1)) +
                6 * int.Parse(tfn.Substring(6, 1));
            // The eighth digit weighted by 9 is used only by the nine-digit branch. The
            // eight-digit branch weights that same digit by 10 instead.
            var shiftedWeightedSum =
                9 * int.Parse(tfn.Substring(7, 1));

            // 8 digit
            if (tfn.Length == 8)
            {

                // Eight digits: 10000001 gives 1 + 10 × 1 = 11 and passes, while 10000002 gives 21
                // and fails.
                var weightedSumCheck = weightedSum + (10 * int.Parse(tfn.Substring(7, 1)));

                if ((weightedSumCheck % 11) == 0) return false;
                return true;
            }
            // 9 digit
            else if (tfn.Length == 9)
            {
                // Nine digits: the ninth digit takes weight 10 and the eighth weight 9, so
                // 100000001 gives 1 + 9 × 0 + 10 × 1 = 11 and passes.
                var shiftedWeightedSum2 =
                    10 * int.Parse(tfn.Substring(8, 1));

                var weightedSumCheck = weightedSum + shiftedWeightedSum + shiftedWeightedSum2;

                if ((weightedSumCheck % 11) == 0) return false;
                return true;
            }

            // Reached only when ten or more digits remain after the zeros are stripped.
            return true;
        }
        /// <summary>
        /// A null in the chosen branch becomes 0, so ConditionalValue(true, null, 5) is 0, not 5.
        /// The branch not chosen is never looked at.
        /// </summary>
        static decimal ConditionalValue(bool expression, Nullable<decimal> trueVal, Nullable<decimal> falseVal)
        {
            return expression ? trueVal.GetValueOrDefault() : falseVal.GetValueOrDefault();
        }
        /// <summary>
        /// Unparseable or null text gives 0, because TryParse leaves its out argument at 0 when it
        /// fails and the result is not checked.
        /// </summary>
        static decimal AsNumeric(string value)
        {
            decimal result;
            decimal.TryParse(value, out result);
            return result;
        }
        /// <summary>
        /// Turns the flag letters into RegexOptions before matching; a null field never matches.
        /// </summary>
        static bool RegexMatch(Nullable<int> field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }
        /// <summary>
        /// String form of the flag-letter match, with the same null rule as IsMatch.
        /// </summary>
        static bool RegexMatch(string field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }
        /// <summary>
        /// Maps each letter of flags to an option and ORs them together: i ignore case, m
        /// multiline, s single line, n explicit capture, x ignore pattern whitespace. Other letters
        /// are skipped silently and repeats do no harm, so "ixq" gives IgnoreCase |
        /// IgnorePatternWhitespace.
        /// </summary>
        static RegexOptions GetRegexOption(string flags)
        {
            RegexOptions regexOptions = RegexOptions.None;
            char[] splitedFlag = flags.ToCharArray();
            foreach (var c in splitedFlag)
            {
                switch (c)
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
        /// XPath position suffix: 3 gives [3], while 0 or a negative value gives nothing and leaves
        /// a bare element path. The count-cap rules use it to point at the last context of a list.
        /// </summary>
        public string OccurrenceIndex(int occurrenceIndex)
        {
            return occurrenceIndex > 0 ? "[" + occurrenceIndex + "]" : "";
        }

        /// <summary>
        /// Set at the start of each ValidateReport call to the report being checked, and kept
        /// afterwards; a later call replaces it.
        /// </summary>
        public DDCTNS2019 ConsumedReport { get; private set; }

        /// <summary>
        /// Runs every rule against the report and returns a new list of findings, which is empty
        /// when nothing applies. Rules append in a fixed order, so message order follows this
        /// method's layout: cross-context rules, collection rules, per-context loops, then
        /// parameter clean-up. Every rule tests a collection for null or goes through Count before
        /// using it, so a missing collection never stops the run.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public List<DataContracts.ProcessMessageDocument> ValidateReport(DDCTNS2019 report)
        {
            // Messages from every rule collect here. Later rules never remove or reorder earlier
            // entries; only the final pass edits their parameters in place.
            var response = new List<DataContracts.ProcessMessageDocument>();

            // Recorded before any rule runs, so it holds this report even if a rule throws
            // part-way through.
            ConsumedReport = report;

            // The five cross-context rules come first, so their messages head the list.
            VRATODDCTNS000151(response, report);
            VRATODDCTNS000152(response, report);
            VRATODDCTNS000153(response, report);
            VRATODDCTNS000154(response, report);
            VRATODDCTNS000155(response, report);

            // Duplicate check on the car sequence values. Contexts with a null value are ignored,
            // and one message is raised however many repeats exist.
            if(HasDuplicateValues(report.RPCarSeqNumContextCollection == null ? null : report.RPCarSeqNumContextCollection.Select(f => f.DDCTNS100).Cast<object>().ToArray()))
            {
                // The Location names the context at the first repeat that DuplicateValueIndex
                // finds. That lookup runs only after a duplicate is confirmed, so the index always
                // falls inside the list.
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000001",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Car Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPCarSeqNumContextCollection[DuplicateValueIndex(report.RPCarSeqNumContextCollection.Select(f => f.DDCTNS100))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000001"
                        }
                    }
                });
            }
            // Caps car contexts at 10, counting only non-null entries, so 11 gives one error. The
            // Location uses the last context's LastOccurrenceIndex, or a bare path when the list
            // is null or empty.
            if(Count(report.RPCarSeqNumContextCollection) > 10)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000002",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting Party Car contexts must not exceed 10.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPCarSeqNumContextCollection == null || report.RPCarSeqNumContextCollection.Count() == 0 ? 0 : report.RPCarSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000002"
                        }
                    }
                });
            }
            // A warning, not an error. It sums DDCTNS103 across all car contexts, counting a
            // missing value as 0, and fires above 10,000. Two contexts with 6,000 and 5,000 total
            // 11,000 and warn; a total of exactly 10,000 does not.
            if((report.RPCarSeqNumContextCollection == null ? 0 : report.RPCarSeqNumContextCollection.Sum(f => f.DDCTNS103.GetValueOrDefault())) > 10000)
            {
                // A total above 10,000 needs at least one context, so First() always has an
                // element. The message points at the first context whichever one holds the large
                // figure, and its parameter carries the fixed text DDCTNS103, not a kilometre
                // figure.
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.W00007",
                    Severity = DataContracts.ProcessMessageSeverity.Warning,
                    Description = "Check total number of Car expenses business kilometres travelled",
                    LongDescription = "The total number of all Car expenses business kilometres travelled exceeds 10,000. Check and correct if necessary.",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarBusinessKilometres.Number[@contextRef='" + report.RPCarSeqNumContextCollection.First().Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.W00007"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS103",
                            Value = "DDCTNS103"
                        }
                    }
                });
            }
            // Caps dividend deduction contexts at 20, so 21 non-null entries raise one error.
            if(Count(report.RPDivDedSeqNumContextCollection) > 20)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000016",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting Party Dividend Deductions contexts must not exceed 20.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPDivDedSeqNumContextCollection == null || report.RPDivDedSeqNumContextCollection.Count() == 0 ? 0 : report.RPDivDedSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000016"
                        }
                    }
                });
            }
            // Duplicate DDCTNS130 values among dividend contexts, with nulls ignored.
            if(HasDuplicateValues(report.RPDivDedSeqNumContextCollection == null ? null : report.RPDivDedSeqNumContextCollection.Select(f => f.DDCTNS130).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000017",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Dividend Deductions Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPDivDedSeqNumContextCollection[DuplicateValueIndex(report.RPDivDedSeqNumContextCollection.Select(f => f.DDCTNS130))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000017"
                        }
                    }
                });
            }
            // One message when any dividend context lacks DDCTNS132, however many lack it. The
            // Location is the element path with no context filter.
            if(report.RPDivDedSeqNumContextCollection != null && report.RPDivDedSeqNumContextCollection.Any(DDCTNS132Repeat => DDCTNS132Repeat.DDCTNS132 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000018",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Dividend deduction amount must be provided",
                    LongDescription = "Where a Reporting Party Dividend Deductions instance is present, Dividend deduction amount must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.Dividend.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000018"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS132",
                            Value = "DDCTNS132"
                        }
                    }
                });
            }
            // Other-deduction contexts are capped at 100, the highest cap among these lists.
            if(Count(report.RPOthDedSeqNumContextCollection) > 100)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000019",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting Party Other Deductions contexts must not exceed 100.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPOthDedSeqNumContextCollection == null || report.RPOthDedSeqNumContextCollection.Count() == 0 ? 0 : report.RPOthDedSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000019"
                        }
                    }
                });
            }
            // Duplicate DDCTNS135 values among other-deduction contexts.
            if(HasDuplicateValues(report.RPOthDedSeqNumContextCollection == null ? null : report.RPOthDedSeqNumContextCollection.Select(f => f.DDCTNS135).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000020",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Other Deductions Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPOthDedSeqNumContextCollection[DuplicateValueIndex(report.RPOthDedSeqNumContextCollection.Select(f => f.DDCTNS135))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000020"
                        }
                    }
                });
            }
            // Missing claim type code DDCTNS136 in any other-deduction context. Like the other
            // presence rules here, it tests for null only.
            if(report.RPOthDedSeqNumContextCollection != null && report.RPOthDedSeqNumContextCollection.Any(DDCTNS136Repeat => DDCTNS136Repeat.DDCTNS136 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000021",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Other deduction claim type code must be provided",
                    LongDescription = "Where a Reporting Party Other Deductions instance is present, Other deduction claim type code must be provided",
                    Location = "/xbrli:xbrl/tns:Expense.DeductibleOther.Code",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000021"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS136",
                            Value = "DDCTNS136"
                        }
                    }
                });
            }
            // The amount DDCTNS138 has a separate rule, so a context missing both code and amount
            // produces two messages.
            if(report.RPOthDedSeqNumContextCollection != null && report.RPOthDedSeqNumContextCollection.Any(DDCTNS138Repeat => DDCTNS138Repeat.DDCTNS138 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000022",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Other deductions amount must be provided",
                    LongDescription = "Where a Reporting Party Other Deductions instance is present, Other deductions amount must be provided",
                    Location = "/xbrli:xbrl/tns:Expense.DeductibleOther.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000022"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS138",
                            Value = "DDCTNS138"
                        }
                    }
                });
            }
            // Report-level DDCTNS200 is required only when at least one non-null education context
            // exists. Its parameter value comes out empty here, which the clean-up pass replaces
            // with the empty-parameter text.
            if(report.DDCTNS200 == null && Count(report.RPEduSeqNumContextCollection) > 0)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000100",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Self education reason must be provided",
                    LongDescription = "When Self education expense instances are present, the Self education reason must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationCircumstances.Code",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000100"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS200",
                            Value = GetValueOrEmpty(report.DDCTNS200)
                        }
                    }
                });
            }
            // Caps education contexts at 20.
            if(Count(report.RPEduSeqNumContextCollection) > 20)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000101",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting Party Education contexts must not exceed 20.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPEduSeqNumContextCollection == null || report.RPEduSeqNumContextCollection.Count() == 0 ? 0 : report.RPEduSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000101"
                        }
                    }
                });
            }
            // Duplicate DDCTNS201 values among education contexts.
            if(HasDuplicateValues(report.RPEduSeqNumContextCollection == null ? null : report.RPEduSeqNumContextCollection.Select(f => f.DDCTNS201).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000102",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Education Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPEduSeqNumContextCollection[DuplicateValueIndex(report.RPEduSeqNumContextCollection.Select(f => f.DDCTNS201))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000102"
                        }
                    }
                });
            }
            // A null category here also counts as not Car expenses in the per-context education
            // loop, so the same context can be reported again there if any of its car fields are
            // present.
            if(report.RPEduSeqNumContextCollection != null && report.RPEduSeqNumContextCollection.Any(DDCTNS202Repeat => DDCTNS202Repeat.DDCTNS202 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000103",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Self education expense category must be provided",
                    LongDescription = "Where a Reporting Party Self education instance is present, Self education expense category must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.SelfEducation.Code",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000103"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS202",
                            Value = "DDCTNS202"
                        }
                    }
                });
            }
            // Caps project pool contexts at 20.
            if(Count(report.RPProjPoolSeqNumContextCollection) > 20)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000107",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting Party Project Pool contexts must not exceed 20.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPProjPoolSeqNumContextCollection == null || report.RPProjPoolSeqNumContextCollection.Count() == 0 ? 0 : report.RPProjPoolSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000107"
                        }
                    }
                });
            }
            // Duplicate DDCTNS210 values among project pool contexts.
            if(HasDuplicateValues(report.RPProjPoolSeqNumContextCollection == null ? null : report.RPProjPoolSeqNumContextCollection.Select(f => f.DDCTNS210).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000108",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Project Pool Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPProjPoolSeqNumContextCollection[DuplicateValueIndex(report.RPProjPoolSeqNumContextCollection.Select(f => f.DDCTNS210))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000108"
                        }
                    }
                });
            }
            // Any project pool context without DDCTNS212 raises a single message.
            if(report.RPProjPoolSeqNumContextCollection != null && report.RPProjPoolSeqNumContextCollection.Any(DDCTNS212Repeat => DDCTNS212Repeat.DDCTNS212 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000109",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Project pool amount must be provided",
                    LongDescription = "Where a Reporting Party Project pool instance is present, Project pool amount must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ProjectPool.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000109"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS212",
                            Value = "DDCTNS212"
                        }
                    }
                });
            }
            // Caps cost-of-managing-tax-affairs contexts at 20.
            if(Count(report.RPMangTaxAffSeqNumContextCollection) > 20)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000200",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Cost of Managing Tax Affairs contexts must not exceed 20.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPMangTaxAffSeqNumContextCollection == null || report.RPMangTaxAffSeqNumContextCollection.Count() == 0 ? 0 : report.RPMangTaxAffSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000200"
                        }
                    }
                });
            }
            // Duplicate DDCTNS303 values among those contexts.
            if(HasDuplicateValues(report.RPMangTaxAffSeqNumContextCollection == null ? null : report.RPMangTaxAffSeqNumContextCollection.Select(f => f.DDCTNS303).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000201",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Cost of managing tax affairs Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPMangTaxAffSeqNumContextCollection[DuplicateValueIndex(report.RPMangTaxAffSeqNumContextCollection.Select(f => f.DDCTNS303))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000201"
                        }
                    }
                });
            }
            // Caps forestry managed investment contexts at 20.
            if(Count(report.RPForestManInvSeqNumContextCollection) > 20)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000206",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Forestry Managed Investment contexts must not exceed 20.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPForestManInvSeqNumContextCollection == null || report.RPForestManInvSeqNumContextCollection.Count() == 0 ? 0 : report.RPForestManInvSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000206"
                        }
                    }
                });
            }
            // Duplicate DDCTNS307 values among forestry contexts.
            if(HasDuplicateValues(report.RPForestManInvSeqNumContextCollection == null ? null : report.RPForestManInvSeqNumContextCollection.Select(f => f.DDCTNS307).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000207",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Forestry Managed Investment Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPForestManInvSeqNumContextCollection[DuplicateValueIndex(report.RPForestManInvSeqNumContextCollection.Select(f => f.DDCTNS307))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000207"
                        }
                    }
                });
            }
            // Missing type code DDCTNS304 in any tax-affairs context. The amount DDCTNS306 is
            // checked separately just below, so one context can raise both.
            if(report.RPMangTaxAffSeqNumContextCollection != null && report.RPMangTaxAffSeqNumContextCollection.Any(DDCTNS304Repeat => DDCTNS304Repeat.DDCTNS304 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000208",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Cost of managing tax affairs type code must be provided",
                    LongDescription = "Where a Reporting Party Cost of managing tax affairs instance is present, Cost of managing tax affairs type code must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TaxAffairManagementAdjustmentReason.Code",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000208"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS304",
                            Value = "DDCTNS304"
                        }
                    }
                });
            }
            // Missing amount DDCTNS306 in any tax-affairs context.
            if(report.RPMangTaxAffSeqNumContextCollection != null && report.RPMangTaxAffSeqNumContextCollection.Any(DDCTNS306Repeat => DDCTNS306Repeat.DDCTNS306 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000209",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Cost of managing tax affairs amount must be provided",
                    LongDescription = "Where a Reporting Party Cost of managing tax affairs instance is present, Cost of managing tax affairs amount must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.TaxAffairManagement.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000209"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS306",
                            Value = "DDCTNS306"
                        }
                    }
                });
            }
            // Missing amount DDCTNS309 in any forestry context.
            if(report.RPForestManInvSeqNumContextCollection != null && report.RPForestManInvSeqNumContextCollection.Any(DDCTNS309Repeat => DDCTNS309Repeat.DDCTNS309 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000210",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Forestry managed investment amount must be provided",
                    LongDescription = "Where a Reporting Party forestry managed investment instance is present, Forestry managed amount must be provided",
                    Location = "/xbrli:xbrl/tns:Expense.ForestryManagedInvestmentSchemeDeduction.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000210"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS309",
                            Value = "DDCTNS309"
                        }
                    }
                });
            }
            // All-or-nothing rule for the report-level amounts DDCTNS310, DDCTNS311 and DDCTNS312.
            // It fires when at least one is present and at least one is missing. Only DDCTNS310
            // present gives an error, while all three or none give nothing. The message carries
            // all three values, with empty text for the missing ones.
            if((report.DDCTNS310 != null || report.DDCTNS311 != null || report.DDCTNS312 != null) && ((report.DDCTNS310 == null || report.DDCTNS311 == null) || report.DDCTNS312 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000211",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "If any low value pool amount is provided, all must be provided",
                    LongDescription = "If any of Low value pool deductions relating to financial investments, Low value pool deductions relating to rental properties or Other low value pool deductions are provided, all three must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.LowValuePoolFinancialInvestments.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000211"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS310",
                            Value = GetValueOrEmpty(report.DDCTNS310)
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS311",
                            Value = GetValueOrEmpty(report.DDCTNS311)
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS312",
                            Value = GetValueOrEmpty(report.DDCTNS312)
                        }
                    }
                });
            }
            // The reporting-party context count must be exactly 1, so both 0 and 2 fail. The
            // message uses a GEN code while its rule identifier carries the DDCTNS number.
            if(!(Count(report.RPCount) == 1))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.GEN.430296",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting party contexts must equal 1",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPLastOccurrenceIndex),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000212"
                        }
                    }
                });
            }
            // Caps other work-related expense contexts at 50.
            if(Count(report.RPOTHWRSeqNumContextCollection) > 50)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000213",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Other Work Related Expenses contexts must not exceed 50.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPOTHWRSeqNumContextCollection == null || report.RPOTHWRSeqNumContextCollection.Count() == 0 ? 0 : report.RPOTHWRSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000213"
                        }
                    }
                });
            }
            // Duplicate DDCTNS313 values among those contexts.
            if(HasDuplicateValues(report.RPOTHWRSeqNumContextCollection == null ? null : report.RPOTHWRSeqNumContextCollection.Select(f => f.DDCTNS313).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000214",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Other Work Related Expenses Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPOTHWRSeqNumContextCollection[DuplicateValueIndex(report.RPOTHWRSeqNumContextCollection.Select(f => f.DDCTNS313))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000214"
                        }
                    }
                });
            }
            // Missing amount DDCTNS315 in any other work-related context.
            if(report.RPOTHWRSeqNumContextCollection != null && report.RPOTHWRSeqNumContextCollection.Any(DDCTNS315Repeat => DDCTNS315Repeat.DDCTNS315 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000215",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Other work related expenses amount must be provided",
                    LongDescription = "Where a Reporting Party Other work related expenses instance is present, Other work related expenses amount must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.WorkRelatedOther.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000215"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS315",
                            Value = "DDCTNS315"
                        }
                    }
                });
            }
            // Caps interest deduction contexts at 20.
            if(Count(report.RPIntDedSeqNumContextCollection) > 20)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000216",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Interest Deductions contexts must not exceed 20.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPIntDedSeqNumContextCollection == null || report.RPIntDedSeqNumContextCollection.Count() == 0 ? 0 : report.RPIntDedSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000216"
                        }
                    }
                });
            }
            // Duplicate DDCTNS316 values among interest contexts.
            if(HasDuplicateValues(report.RPIntDedSeqNumContextCollection == null ? null : report.RPIntDedSeqNumContextCollection.Select(f => f.DDCTNS316).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000217",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Interest Deductions Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPIntDedSeqNumContextCollection[DuplicateValueIndex(report.RPIntDedSeqNumContextCollection.Select(f => f.DDCTNS316))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000217"
                        }
                    }
                });
            }
            // Missing amount DDCTNS318 in any interest context.
            if(report.RPIntDedSeqNumContextCollection != null && report.RPIntDedSeqNumContextCollection.Any(DDCTNS318Repeat => DDCTNS318Repeat.DDCTNS318 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000218",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Interest deduction amount must be provided",
                    LongDescription = "Where a Reporting Party Interest deductions instance is present, Interest deduction amount must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.Interest.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000218"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS318",
                            Value = "DDCTNS318"
                        }
                    }
                });
            }
            // Runs the ABN check over the superannuation contexts. A null DDCTNS405 is skipped
            // because FailsABNAlgorithm returns false for null, so only an ABN that is present but
            // malformed or fails the check raises the error. The parameter value is fixed text.
            if(report.RPSCSeqNumContextCollection != null && report.RPSCSeqNumContextCollection.Any(DDCTNS405Repeat => FailsABNAlgorithm(DDCTNS405Repeat.DDCTNS405)))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000304",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid ABN",
                    LongDescription = "The Superannuation fund Australian Business Number (ABN) has failed the ABN algorithm check",
                    Location = "/xbrli:xbrl/tns:Identifiers.AustralianBusinessNumber.Identifier",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000304"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS405",
                            Value = "Count(DDCTNS405)"
                        }
                    }
                });
            }
            // TFN check over the same contexts, with the same null handling. Leading zeros are
            // stripped inside FailsTFNAlgorithm before the digit count is judged.
            if(report.RPSCSeqNumContextCollection != null && report.RPSCSeqNumContextCollection.Any(DDCTNS406Repeat => FailsTFNAlgorithm(DDCTNS406Repeat.DDCTNS406)))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000305",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid TFN",
                    LongDescription = "The Superannuation fund Tax File Number (TFN) has failed the algorithm check",
                    Location = "/xbrli:xbrl/tns:Identifiers.TaxFileNumber.Identifier",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000305"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS406",
                            Value = "Count(DDCTNS406)"
                        }
                    }
                });
            }
            // Caps personal superannuation contribution contexts at 25.
            if(Count(report.RPSCSeqNumContextCollection) > 25)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000306",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting Party Personal Superannuation Contributions contexts must not exceed 25.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPSCSeqNumContextCollection == null || report.RPSCSeqNumContextCollection.Count() == 0 ? 0 : report.RPSCSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000306"
                        }
                    }
                });
            }
            // Duplicate DDCTNS400 values among superannuation contexts.
            if(HasDuplicateValues(report.RPSCSeqNumContextCollection == null ? null : report.RPSCSeqNumContextCollection.Select(f => f.DDCTNS400).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000307",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Superannuation Contributions Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPSCSeqNumContextCollection[DuplicateValueIndex(report.RPSCSeqNumContextCollection.Select(f => f.DDCTNS400))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000307"
                        }
                    }
                });
            }
            // Caps travel contexts at 20.
            if(Count(report.RPTrvlSeqNumContextCollection) > 20)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000308",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting Party Work Related Travel expenses contexts must not exceed 20.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPTrvlSeqNumContextCollection == null || report.RPTrvlSeqNumContextCollection.Count() == 0 ? 0 : report.RPTrvlSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000308"
                        }
                    }
                });
            }
            // Duplicate DDCTNS408 values among travel contexts.
            if(HasDuplicateValues(report.RPTrvlSeqNumContextCollection == null ? null : report.RPTrvlSeqNumContextCollection.Select(f => f.DDCTNS408).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000309",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Work Related Travel expenses Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPTrvlSeqNumContextCollection[DuplicateValueIndex(report.RPTrvlSeqNumContextCollection.Select(f => f.DDCTNS408))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000309"
                        }
                    }
                });
            }
            // A superannuation context without DDCTNS407 raises this even if its other details are
            // present; the per-context empty-instance rule below can fire for the same context.
            if(report.RPSCSeqNumContextCollection != null && report.RPSCSeqNumContextCollection.Any(DDCTNS407Repeat => DDCTNS407Repeat.DDCTNS407 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000310",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Superannuation deduction claimed must be provided",
                    LongDescription = "Where a Reporting Party Personal Superannuation Contributions instance is present, Superannuation deduction claimed amount must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.SuperannuationContribution.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000310"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS407",
                            Value = "DDCTNS407"
                        }
                    }
                });
            }
            // Missing amount DDCTNS410 in any travel context.
            if(report.RPTrvlSeqNumContextCollection != null && report.RPTrvlSeqNumContextCollection.Any(DDCTNS410Repeat => DDCTNS410Repeat.DDCTNS410 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000313",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Work related travel amount must be provided",
                    LongDescription = "Where a Reporting Party Travel expenses instance is present, a Work related travel amount must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.Travel.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000313"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS410",
                            Value = "DDCTNS410"
                        }
                    }
                });
            }
            // Caps gift or donation contexts at 20.
            if(Count(report.RPGiftDonSeqNumContextCollection) > 20)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000314",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Gifts or Donations contexts must not exceed 20.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPGiftDonSeqNumContextCollection == null || report.RPGiftDonSeqNumContextCollection.Count() == 0 ? 0 : report.RPGiftDonSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000314"
                        }
                    }
                });
            }
            // Duplicate DDCTNS411 values among gift contexts.
            if(HasDuplicateValues(report.RPGiftDonSeqNumContextCollection == null ? null : report.RPGiftDonSeqNumContextCollection.Select(f => f.DDCTNS411).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000315",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Gifts or donations Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPGiftDonSeqNumContextCollection[DuplicateValueIndex(report.RPGiftDonSeqNumContextCollection.Select(f => f.DDCTNS411))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000315"
                        }
                    }
                });
            }
            // Missing amount DDCTNS413 in any gift context.
            if(report.RPGiftDonSeqNumContextCollection != null && report.RPGiftDonSeqNumContextCollection.Any(DDCTNS413Repeat => DDCTNS413Repeat.DDCTNS413 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000316",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Gifts or donations amount must be provided",
                    LongDescription = "Where a Reporting Party Gifts or Donations instance is present, a Gifts or donations amount must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.GiftDonation.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000316"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS413",
                            Value = "DDCTNS413"
                        }
                    }
                });
            }
            // Caps clothing contexts at 20.
            if(Count(report.RPClthngSeqNumContextCollection) > 20)
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000317",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Invalid context. The number of Reporting Party Work Related Clothing expenses contexts must not exceed 20.",
                    Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex((report.RPClthngSeqNumContextCollection == null || report.RPClthngSeqNumContextCollection.Count() == 0 ? 0 : report.RPClthngSeqNumContextCollection.Last().LastOccurrenceIndex)),
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000317"
                        }
                    }
                });
            }
            // Duplicate DDCTNS414 values among clothing contexts.
            if(HasDuplicateValues(report.RPClthngSeqNumContextCollection == null ? null : report.RPClthngSeqNumContextCollection.Select(f => f.DDCTNS414).Cast<object>().ToArray()))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000318",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Sequence Container must not be duplicated",
                    LongDescription = "The Sequence Container within the Work Related Clothing expenses Sequence Dimension context instance must not be duplicated",
                    Location = "/xbrli:xbrl/xbrli:context[@id='" + report.RPClthngSeqNumContextCollection[DuplicateValueIndex(report.RPClthngSeqNumContextCollection.Select(f => f.DDCTNS414))].Id + "']",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000318"
                        }
                    }
                });
            }
            // Missing amount DDCTNS416 in any clothing context.
            if(report.RPClthngSeqNumContextCollection != null && report.RPClthngSeqNumContextCollection.Any(DDCTNS416Repeat => DDCTNS416Repeat.DDCTNS416 == null))
            {
                response.Add(new DataContracts.ProcessMessageDocument()
                {
                    Code = "CMN.PRIBEZA.DDCTNS.000320",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Work related clothing expenses amount must be provided",
                    LongDescription = "Where a Reporting Party Clothing expenses instance is present, a Work related clothing expenses amount must be provided",
                    Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.Clothing.Amount",
                    Parameters = new DataContracts.ProcessMessageParameters()
                    {
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "RuleIdentifier",
                            Value = "VR.PRIBEZA.DDCTNS.000320"
                        },
                        new DataContracts.ProcessMessageParameter
                        {
                            Name = "DDCTNS416",
                            Value = "DDCTNS416"
                        }
                    }
                });
            }
            // Per-context car checks. Each context is tested on its own, so one report can yield
            // several messages with the same code, each with a Location filtered to that context's
            // Id through contextRef.
            if(report.RPCarSeqNumContextCollection != null)
            {
                 var RPCarSeqNumContextCollectionCounter = 0;
                 foreach(var RPCarSeqNumContextCollectionCurrent in report.RPCarSeqNumContextCollection)
                 {
                    RPCarSeqNumContextCollectionCounter++;
                    // The parameter value here is the null method itself, which the clean-up pass
                    // replaces with the empty-parameter text. The method tests below compare exact
                    // strings, so a null or differently cased method skips all of them.
                    if(RPCarSeqNumContextCollectionCurrent.DDCTNS102 == null)
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000003",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Where a Reporting Party Car instance is present, Car expenses calculation method must be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarCalculationMethod.Code[@contextRef='" + RPCarSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000003"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS102",
                                    Value = RPCarSeqNumContextCollectionCurrent.DDCTNS102
                                }
                            }
                        });
                    }
                    // The cents-per-kilometre method rules out the logbook fields DDCTNS104,
                    // DDCTNS105 and DDCTNS106, and any one of them present fires. DDCTNS104 is
                    // reported through GetValueOrDefault, so a missing value shows as 0 rather
                    // than empty.
                    if(RPCarSeqNumContextCollectionCurrent.DDCTNS102 == "Cents per kilometre" && (RPCarSeqNumContextCollectionCurrent.DDCTNS104 != null || RPCarSeqNumContextCollectionCurrent.DDCTNS105 != null || RPCarSeqNumContextCollectionCurrent.DDCTNS106 != null))
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000004",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Incorrect Car expenses calculation method details provided",
                            LongDescription = "When the Car expenses calculation method is \"Cents per kilometre\", logbook method details must not be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarCalculationMethod.Code[@contextRef='" + RPCarSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000004"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS102",
                                    Value = RPCarSeqNumContextCollectionCurrent.DDCTNS102
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS104",
                                    Value = RPCarSeqNumContextCollectionCurrent.DDCTNS104.GetValueOrDefault().ToString()
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS105",
                                    Value = GetValueOrEmpty(RPCarSeqNumContextCollectionCurrent.DDCTNS105)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS106",
                                    Value = GetValueOrEmpty(RPCarSeqNumContextCollectionCurrent.DDCTNS106)
                                }
                            }
                        });
                    }
                    // The logbook method must not carry the kilometre figure DDCTNS103.
                    if(RPCarSeqNumContextCollectionCurrent.DDCTNS102 == "Logbook" && RPCarSeqNumContextCollectionCurrent.DDCTNS103 != null)
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000005",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Incorrect Car expenses calculation method details provided",
                            LongDescription = "When the Car expenses calculation method is \"Logbook\", Car expenses business kilometres travelled must not be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarCalculationMethod.Code[@contextRef='" + RPCarSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000005"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS102",
                                    Value = RPCarSeqNumContextCollectionCurrent.DDCTNS102
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS103",
                                    Value = RPCarSeqNumContextCollectionCurrent.DDCTNS103.GetValueOrDefault().ToString()
                                }
                            }
                        });
                    }
                    // Cents per kilometre needs DDCTNS103. Since the rule fires only when it is
                    // null, the DDCTNS103 parameter is always the default 0 text.
                    if(RPCarSeqNumContextCollectionCurrent.DDCTNS102 == "Cents per kilometre" && RPCarSeqNumContextCollectionCurrent.DDCTNS103 == null)
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000006",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Car expenses business kilometres travelled must be provided",
                            LongDescription = "When the Car expenses calculation method is \"Cents per kilometre\", Car expenses business kilometres travelled must be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarBusinessKilometres.Number[@contextRef='" + RPCarSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000006"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS102",
                                    Value = RPCarSeqNumContextCollectionCurrent.DDCTNS102
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS103",
                                    Value = RPCarSeqNumContextCollectionCurrent.DDCTNS103.GetValueOrDefault().ToString()
                                }
                            }
                        });
                    }
                    // Logbook needs both DDCTNS104 and DDCTNS105, and one message covers either or
                    // both missing. DDCTNS106 is not required here, even though the
                    // cents-per-kilometre rule treats it as a logbook field.
                    if(RPCarSeqNumContextCollectionCurrent.DDCTNS102 == "Logbook" && (RPCarSeqNumContextCollectionCurrent.DDCTNS104 == null || RPCarSeqNumContextCollectionCurrent.DDCTNS105 == null))
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000008",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Car expenses logbook details must be provided",
                            LongDescription = "When the Car expenses calculation method is \"Logbook\", both Car expenses percentage of business use and Car expenses amount must be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarLogBookMethodBusinessUseRecorded.Percent[@contextRef='" + RPCarSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000008"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS102",
                                    Value = RPCarSeqNumContextCollectionCurrent.DDCTNS102
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS104",
                                    Value = RPCarSeqNumContextCollectionCurrent.DDCTNS104.GetValueOrDefault().ToString()
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS105",
                                    Value = GetValueOrEmpty(RPCarSeqNumContextCollectionCurrent.DDCTNS105)
                                }
                            }
                        });
                    }
                 }
            }
            // Per-context education checks. The car fields DDCTNS120 to DDCTNS125 belong only to
            // the Car expenses category, and within it the method DDCTNS121 decides which of them
            // may appear.
            if(report.RPEduSeqNumContextCollection != null)
            {
                 var RPEduSeqNumContextCollectionCounter = 0;
                 foreach(var RPEduSeqNumContextCollectionCurrent in report.RPEduSeqNumContextCollection)
                 {
                    RPEduSeqNumContextCollectionCounter++;
                    // Any category other than the exact text Car expenses, null included, together
                    // with any car field present fires. A context with category Other and a
                    // DDCTNS122 value fails here.
                    if(RPEduSeqNumContextCollectionCurrent.DDCTNS202 != "Car expenses" && (RPEduSeqNumContextCollectionCurrent.DDCTNS120 != null || RPEduSeqNumContextCollectionCurrent.DDCTNS121 != null || RPEduSeqNumContextCollectionCurrent.DDCTNS122 != null || RPEduSeqNumContextCollectionCurrent.DDCTNS123 != null || RPEduSeqNumContextCollectionCurrent.DDCTNS124 != null || RPEduSeqNumContextCollectionCurrent.DDCTNS125 != null))
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000010",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Self education expense category must be \"Car expenses\" when Self education car expenses fields are provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.SelfEducation.Code[@contextRef='" + RPEduSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000010"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS202",
                                    Value = RPEduSeqNumContextCollectionCurrent.DDCTNS202
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS120",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS120)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS121",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS121)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS122",
                                    Value = RPEduSeqNumContextCollectionCurrent.DDCTNS122.GetValueOrDefault().ToString()
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS123",
                                    Value = RPEduSeqNumContextCollectionCurrent.DDCTNS123.GetValueOrDefault().ToString()
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS124",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS124)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS125",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS125)
                                }
                            }
                        });
                    }
                    // The Car expenses category requires the method DDCTNS121. The parameter for a
                    // missing method ends up as the empty-parameter text.
                    if(RPEduSeqNumContextCollectionCurrent.DDCTNS202 == "Car expenses" && RPEduSeqNumContextCollectionCurrent.DDCTNS121 == null)
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000011",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Self education car expenses calculation method must be provided",
                            LongDescription = "Where Self education expense category is \"Car expenses\", Self education car expenses calculation method must be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarCalculationMethod.Code[@contextRef='" + RPEduSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000011"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS202",
                                    Value = RPEduSeqNumContextCollectionCurrent.DDCTNS202
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS121",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS121)
                                }
                            }
                        });
                    }
                    // These method checks look at DDCTNS121 alone and ignore the category, so a
                    // non-car context that carries a method can hit both this rule and the
                    // category rule above.
                    if(RPEduSeqNumContextCollectionCurrent.DDCTNS121 == "Cents per kilometre" && (RPEduSeqNumContextCollectionCurrent.DDCTNS123 != null || RPEduSeqNumContextCollectionCurrent.DDCTNS124 != null || RPEduSeqNumContextCollectionCurrent.DDCTNS125 != null))
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000012",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Incorrect Self education car expenses calculation method details provided",
                            LongDescription = "When the Self education car expenses calculation method is \"Cents per kilometre\", logbook method details must not be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarCalculationMethod.Code[@contextRef='" + RPEduSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000012"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS121",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS121)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS123",
                                    Value = RPEduSeqNumContextCollectionCurrent.DDCTNS123.GetValueOrDefault().ToString()
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS124",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS124)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS125",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS125)
                                }
                            }
                        });
                    }
                    // The logbook method rules out the kilometre figure DDCTNS122.
                    if(RPEduSeqNumContextCollectionCurrent.DDCTNS121 == "Logbook" && RPEduSeqNumContextCollectionCurrent.DDCTNS122 != null)
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000013",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Incorrect Self education car expenses calculation method details provided",
                            LongDescription = "When the Self education expenses calculation method is \"Logbook\", Self education car expenses business kilometres travelled must not be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarCalculationMethod.Code[@contextRef='" + RPEduSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000013"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS121",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS121)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS122",
                                    Value = RPEduSeqNumContextCollectionCurrent.DDCTNS122.GetValueOrDefault().ToString()
                                }
                            }
                        });
                    }
                    // Cents per kilometre needs DDCTNS122, so the reported DDCTNS122 here is
                    // always 0 text.
                    if(RPEduSeqNumContextCollectionCurrent.DDCTNS121 == "Cents per kilometre" && RPEduSeqNumContextCollectionCurrent.DDCTNS122 == null)
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000014",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Self education car expenses business kilometres travelled must be provided",
                            LongDescription = "When the Self education car expenses calculation method is \"Cents per kilometre\", Self education car expenses business kilometres travelled must be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarBusinessKilometres.Number[@contextRef='" + RPEduSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000014"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS121",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS121)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS122",
                                    Value = RPEduSeqNumContextCollectionCurrent.DDCTNS122.GetValueOrDefault().ToString()
                                }
                            }
                        });
                    }
                    // Logbook needs DDCTNS123 and DDCTNS124, while DDCTNS125 is not required; one
                    // message covers either or both missing.
                    if(RPEduSeqNumContextCollectionCurrent.DDCTNS121 == "Logbook" && (RPEduSeqNumContextCollectionCurrent.DDCTNS123 == null || RPEduSeqNumContextCollectionCurrent.DDCTNS124 == null))
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000015",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Self education car expenses logbook method details must be provided",
                            LongDescription = "When the Self education car expenses calculation method is \"Logbook\", both Self education car expenses percentage of business use and Self education car expenses amount must be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.CarLogBookMethodBusinessUseRecorded.Percent[@contextRef='" + RPEduSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000015"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS121",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS121)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS123",
                                    Value = RPEduSeqNumContextCollectionCurrent.DDCTNS123.GetValueOrDefault().ToString()
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS124",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS124)
                                }
                            }
                        });
                    }
                    // The Car expenses category together with an expense or depreciation amount
                    // DDCTNS204 is rejected.
                    if(RPEduSeqNumContextCollectionCurrent.DDCTNS202 == "Car expenses" && RPEduSeqNumContextCollectionCurrent.DDCTNS204 != null)
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000104",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Self education expense category is incorrect",
                            LongDescription = "When the Self education expense/depreciation amount is present, the only valid Self education expense category codes are; \"Other\", \"Decline in value\", \"Repair expenses\" or \"Non-deductible expenses\"",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.SelfEducation.Code[@contextRef='" + RPEduSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000104"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS202",
                                    Value = RPEduSeqNumContextCollectionCurrent.DDCTNS202
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS204",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS204)
                                }
                            }
                        });
                    }
                    // A description DDCTNS203 needs the amount DDCTNS204, whatever the category.
                    if(RPEduSeqNumContextCollectionCurrent.DDCTNS203 != null && RPEduSeqNumContextCollectionCurrent.DDCTNS204 == null)
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000105",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Self education expense/depreciation amount must be provided",
                            LongDescription = "When the Self education expense description is present, the Self education expense/depreciation amount must be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.EducationCategoryOther.Description[@contextRef='" + RPEduSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000105"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS203",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS203)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS204",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS204)
                                }
                            }
                        });
                    }
                    // Any non-null category other than Car expenses needs DDCTNS204; a null
                    // category is left to the collection-level missing-category rule. A non-car
                    // context with DDCTNS203 present and DDCTNS204 missing triggers both this rule
                    // and the description rule.
                    if(RPEduSeqNumContextCollectionCurrent.DDCTNS204 == null && RPEduSeqNumContextCollectionCurrent.DDCTNS202 != null && RPEduSeqNumContextCollectionCurrent.DDCTNS202 != "Car expenses")
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000106",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Self education expense/depreciation amount must be provided",
                            LongDescription = "The Self education expense/depreciation amount must be provided when the Self education expense category is \"Other\", \"Decline in value\", \"Repair expenses\" or \"Non-deductible expenses\"",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.Education.Amount[@contextRef='" + RPEduSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000106"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS204",
                                    Value = GetValueOrEmpty(RPEduSeqNumContextCollectionCurrent.DDCTNS204)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS202",
                                    Value = RPEduSeqNumContextCollectionCurrent.DDCTNS202
                                }
                            }
                        });
                    }
                 }
            }
            // Per-context checks on personal superannuation contributions, each message pointing
            // at its own context through contextRef.
            if(report.RPSCSeqNumContextCollection != null)
            {
                 var RPSCSeqNumContextCollectionCounter = 0;
                 foreach(var RPSCSeqNumContextCollectionCurrent in report.RPSCSeqNumContextCollection)
                 {
                    RPSCSeqNumContextCollectionCounter++;
                    // Fires when the flag DDCTNS401 is missing or false while the claimed amount
                    // DDCTNS407 is above zero. A lifted comparison makes null > 0 false, so no
                    // amount means no error, and an amount of 0 also passes.
                    if((RPSCSeqNumContextCollectionCurrent.DDCTNS401 == null || RPSCSeqNumContextCollectionCurrent.DDCTNS401 == false) && RPSCSeqNumContextCollectionCurrent.DDCTNS407 > 0)
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000300",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Answer to 'Did you provide your fund (including a retirement savings account) with a notice of intent to claim a deduction for personal superannuation contributions, and receive an acknowledgement from your fund?' must be true",
                            LongDescription = "To be eligible to claim a deduction for personal super contributions, the response to 'Did you provide your fund (including a retirement savings account) with a notice of intent to claim a deduction for personal superannuation contributions, and receive an acknowledgement from your fund?' must be 'yes' (true)",
                            Location = "/xbrli:xbrl/tns:SuperannuationContribution.NOIProvidedAcknowledgmentReceived.Indicator[@contextRef='" + RPSCSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000300"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS401",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS401)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS407",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS407)
                                }
                            }
                        });
                    }
                    // Catches an empty superannuation context: both text fields blank and the
                    // three other fields null. Text fields use IsNullOrWhiteSpace, so a name of
                    // spaces counts as missing, while the other three count as missing only when
                    // null.
                    if(string.IsNullOrWhiteSpace(RPSCSeqNumContextCollectionCurrent.DDCTNS402) && string.IsNullOrWhiteSpace(RPSCSeqNumContextCollectionCurrent.DDCTNS404) && RPSCSeqNumContextCollectionCurrent.DDCTNS407 == null && RPSCSeqNumContextCollectionCurrent.DDCTNS405 == null && RPSCSeqNumContextCollectionCurrent.DDCTNS406 == null)
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000301",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "At least one of the Personal Superannuation Contributions details must be provided",
                            LongDescription = "Where a Personal Superannuation Contributions (SC) instance has been provided, at least one of the SC details must be provided",
                            Location = "/xbrli:xbrl/tns:OrganisationNameDetails.OrganisationalName.Text[@contextRef='" + RPSCSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000301"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS402",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS402)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS404",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS404)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS407",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS407)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS405",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS405)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS406",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS406)
                                }
                            }
                        });
                    }
                    // With a positive amount, the context needs a name or account from the first
                    // pair and an ABN or TFN from the second, and one of each pair is enough. A
                    // name with neither ABN nor TFN fires, while an account plus a TFN passes.
                    if(RPSCSeqNumContextCollectionCurrent.DDCTNS407 > 0 && ((string.IsNullOrWhiteSpace(RPSCSeqNumContextCollectionCurrent.DDCTNS402) && string.IsNullOrWhiteSpace(RPSCSeqNumContextCollectionCurrent.DDCTNS404)) || (RPSCSeqNumContextCollectionCurrent.DDCTNS405 == null && RPSCSeqNumContextCollectionCurrent.DDCTNS406 == null)))
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000303",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Personal superannuation contributions information is required",
                            LongDescription = "An amount is present at Superannuation deduction claimed for Personal superannuation contributions. Either the Full superannuation fund name and the Superannuation account number are not populated, or the Superannuation fund Australiant Business Number (ABN) and Superannuation fund Tax File Number (TFN) are not populated.",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.SuperannuationContribution.Amount[@contextRef='" + RPSCSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000303"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS407",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS407)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS402",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS402)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS404",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS404)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS405",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS405)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS406",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS406)
                                }
                            }
                        });
                    }
                    // The date DDCTNS403, when present, must lie within the report period
                    // DDCTNS300 to DDCTNS301, both bounds inclusive. A missing bound becomes its
                    // type's default, the earliest value, so a missing start accepts any early
                    // date while a missing end rejects every date.
                    if(RPSCSeqNumContextCollectionCurrent.DDCTNS403 != null && (RPSCSeqNumContextCollectionCurrent.DDCTNS403.GetValueOrDefault() < report.DDCTNS300.GetValueOrDefault() || RPSCSeqNumContextCollectionCurrent.DDCTNS403.GetValueOrDefault() > report.DDCTNS301.GetValueOrDefault()))
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000312",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Date of last eligible superannuation contribution must be within the current financial year",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.SuperannuationContributionEligible.Date[@contextRef='" + RPSCSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000312"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS403",
                                    Value = GetValueOrEmpty(RPSCSeqNumContextCollectionCurrent.DDCTNS403)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS300",
                                    Value = GetValueOrEmpty(report.DDCTNS300)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS301",
                                    Value = GetValueOrEmpty(report.DDCTNS301)
                                }
                            }
                        });
                    }
                 }
            }
            // Per-context clothing check, one message per offending context.
            if(report.RPClthngSeqNumContextCollection != null)
            {
                 var RPClthngSeqNumContextCollectionCounter = 0;
                 foreach(var RPClthngSeqNumContextCollectionCurrent in report.RPClthngSeqNumContextCollection)
                 {
                    RPClthngSeqNumContextCollectionCounter++;
                    // A clothing amount above zero needs the claim type DDCTNS415. A null amount
                    // or an amount of 0 does not, because the lifted > with null is false.
                    if(RPClthngSeqNumContextCollectionCurrent.DDCTNS416 > 0 && RPClthngSeqNumContextCollectionCurrent.DDCTNS415 == null)
                    {
                        response.Add(new DataContracts.ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.DDCTNS.000319",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Work related clothing expenses claim type must be provided",
                            LongDescription = "When an amount above zero is provided for Work related clothing expenses amount, the Work related clothing expenses claim type must be provided",
                            Location = "/xbrli:xbrl/tns:IncomeTax.Deduction.ClothingType.Code[@contextRef='" + RPClthngSeqNumContextCollectionCurrent.Id + "']",
                            Parameters = new DataContracts.ProcessMessageParameters()
                            {
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DDCTNS.000319"
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS416",
                                    Value = GetValueOrEmpty(RPClthngSeqNumContextCollectionCurrent.DDCTNS416)
                                },
                                new DataContracts.ProcessMessageParameter
                                {
                                    Name = "DDCTNS415",
                                    Value = GetValueOrEmpty(RPClthngSeqNumContextCollectionCurrent.DDCTNS415)
                                }
                            }
                        });
                    }
                 }
            }
            // Clean-up over every message built above. It edits parameter objects in place so that
            // each name and value is non-empty and within the configured lengths.
            foreach(var msg in response)
            {
                if(msg.Parameters != null)
                {
                    foreach(DataContracts.ProcessMessageParameter item in msg.Parameters)
                    {
                        // Null or empty names get the empty-parameter text before the length test,
                        // so that text is itself cut if it is longer than the limit.
                        if(string.IsNullOrEmpty(item.Name))
                        {
                            item.Name = _emptyParameterValue;
                        }
                        // Over-long names keep the limit minus one characters. With the default
                        // limit of 20, a 25-character name becomes 19 characters, and a
                        // 20-character name is left alone.
                        if(item.Name.Length > _maxParameterNameLength)
                        {
                            item.Name = item.Name.Substring(0, (_maxParameterNameLength - 1));
                        }
                        // Empty values get the empty-parameter text, which is EMPTY by default.
                        // These include the empty text GetValueOrEmpty gives for missing fields
                        // and the null method values in the car rules.
                        if(string.IsNullOrEmpty(item.Value))
                        {
                            item.Value = _emptyParameterValue;
                        }
                        // Values longer than the limit keep the limit minus one characters, so
                        // with the default 4096 a 5000-character value is cut to 4095.
                        if(item.Value.Length > _maxParameterValueLength)
                        {
                            item.Value = item.Value.Substring(0, (_maxParameterValueLength - 1));
                        }
                    }
                }
            }
            // The same list that every rule appended to, now with its parameters normalised.
            return response;
        }

        /// <summary>
        /// Static, so a single dictionary is shared by every validator instance rather than one per
        /// instance.
        /// </summary>
        static Dictionary<string, DataContracts.ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, DataContracts.ProcessMessageDocument>();
    }
}
