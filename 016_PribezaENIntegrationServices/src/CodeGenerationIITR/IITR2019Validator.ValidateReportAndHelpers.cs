/*
 * Runs the report's validation rules and normalizes the resulting messages, alongside small
 * helpers for matching, formatting, date building and range checks. ValidateReport passes the
 * report to ValidateManualRules and then rewrites every parameter of each returned message in
 * place. Empty names and values become the configured placeholder, and over-long ones are
 * shortened. The three limits are set once in the constructor and read only during this
 * normalization.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    public partial class IITR2019Validator
    {
        public IITR2019Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
        {
            this._maxParameterNameLength = maxParameterNameLength;
            this._maxParameterValueLength = maxParameterValueLength;
            this._emptyParameterValue = emptyParameterValue;
        }

        public List<ProcessMessageDocument> ValidateReport(IITR2019 report)
        {
            var validationResults = ValidateManualRules(report, new List<ProcessMessageDocument>());

            foreach (var validationResult in validationResults)
            {
                if (validationResult.Parameters != null)
                {
                    foreach (ProcessMessageParameter parameter in validationResult.Parameters)
                    {
                        // The placeholder is substituted before the length check, so a placeholder
                        // longer than the limit is cut as well.
                        if (string.IsNullOrEmpty(parameter.Name))
                        {
                            parameter.Name = _emptyParameterValue;
                        }
                        if (parameter.Name.Length > _maxParameterNameLength)
                        {
                            // Keeps maxParameterNameLength - 1 characters, so with the default 20
                            // a 25-character name ends up 19 characters long; values are cut the
                            // same way.
                            parameter.Name = parameter.Name.Substring(0, _maxParameterNameLength - 1);
                        }
                        if (string.IsNullOrEmpty(parameter.Value))
                        {
                            parameter.Value = _emptyParameterValue;
                        }
                        if (parameter.Value.Length > _maxParameterValueLength)
                        {
                            parameter.Value = parameter.Value.Substring(0, _maxParameterValueLength - 1);
                        }
                    }
                }
            }
            return validationResults;
        }

        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None)
        {
            // A null field counts as no match rather than being passed to Regex.IsMatch.
            if (field == null)
                return false;
            return Regex.IsMatch(field, expression, options);
        }

        private static string GetValueOrEmpty(bool? val)
        {
            // Null becomes an empty string, otherwise the value's ToString text, e.g. "True".
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }

        private static string GetValueOrEmpty(DateTime? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }

        private static string After(string value, string a)
        {
            // Returns the text after the last occurrence of a, or an empty string when a is absent
            // or ends the value, e.g. After("--07", "--") gives "07".
            int posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            if (adjustedPosA >= value.Length)
            {
                return "";
            }
            return value.Substring(adjustedPosA);
        }

        public DateTime? ConvertToDate(int day, int month, int year)
        {
            // A zero part becomes null, so the string overload returns null; other parts get the
            // prefixes that overload strips, e.g. (5, 3, 2019) is parsed as "2019-3-5".
            return ConvertToDate(day == 0 ? null : "---" + day, month == 0 ? null : "--" + month, year == 0 ? null : year.ToString());
        }

        public DateTime? ConvertToDate(string day, string month, string year)
        {
            if (year == null || month == null || day == null)
            {
                return null;
            }

            DateTime outputDate;

            // An impossible combination such as "2019-2-31" fails TryParse and yields null.
            if (DateTime.TryParse(year + "-" + After(month, "--") + "-" + After(day, "---"), out outputDate))
            {
                return outputDate;
            }
            else
            {
                return null;
            }
        }

        private static bool OutsideRange(decimal field, decimal expression, int range)
        {
            // Both bounds are inclusive: with expression 100 and range 5, 105 is inside and 106
            // outside.
            if (field < expression - range || field > expression + range)
            {
                return true;
            }
            return false;
        }

        private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
        {
            // A null value on the chosen branch counts as 0.
            return expression ? (trueVal ?? 0) : (falseVal ?? 0);
        }

        public string OccurrenceIndex(int occurrenceIndex)
        {
            // Zero or negative indexes give an empty string; 3 gives "[3]".
            if (occurrenceIndex <= 0)
            {
                return "";
            }
            return "[" + occurrenceIndex + "]";
        }
    }
}
