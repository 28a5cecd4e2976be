/*
 * Supplies the helper routines used by the FTER2018 rule methods and the entry point that runs
 * them. ValidateReport stores the report in ConsumedReport and passes one shared response list to
 * each rule method in a fixed order. It then fills empty message parameter names and values and
 * shortens long ones, using limits held in fields. The ACN and TFN checks return true when a
 * number fails its checksum and false for null, so a missing number is not reported as failing.
 * The regex helpers turn a flag string into RegexOptions before calling IsMatch.
 */
using System;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFTER
{
	public partial class FTER2018Validator
	{
		#region ABN and TFN validation algorithms

		/// <summary>
		/// Weights the first eight digits 8 down to 1; the ninth digit must equal (10 - sum % 10) %
		/// 10. For example, "000000019" gives sum 1, and (10 - 1) % 10 = 9 matches the last digit,
		/// so it passes.
		/// </summary>
		private static bool FailsACNAlgorithm(string acn)
		{
			if (acn == null) return false;
			// Text that is only whitespace trims to empty, fails the parse and is reported as
			// failing.
			acn = acn.Trim();
			Decimal companyNumber;
			if (!Decimal.TryParse(acn, out companyNumber)) return  true;
			// Decimal.TryParse also accepts signs and decimal points, so this digits-only match is
			// still needed.
			if (!Regex.IsMatch(acn, @"^[0-9]+$")) return  true;
			if (acn.Length != 9) return  true;
			Decimal sum = 8 * Int32.Parse(acn.Substring(0, 1)) + 7 * Int32.Parse(acn.Substring(1, 1)) + 6 * Int32.Parse(acn.Substring(2, 1)) + 5 * Int32.Parse(acn.Substring(3, 1)) + 4 * Int32.Parse(acn.Substring(4, 1)) + 3 * Int32.Parse(acn.Substring(5, 1)) + 2 * Int32.Parse(acn.Substring(6, 1)) + Int32.Parse(acn.Substring(7, 1));
			Decimal checkBit = Int32.Parse(acn.Substring(8, 1));
			Decimal remainder = sum % 10;
			return !(((10 - remainder) % 10) == checkBit);
		}

		private static bool FailsTFNAlgorithm(string tfn)
		{
			if (tfn == null) return false;
			tfn = tfn.Trim();
			// Leading zeros are removed before the length checks, so "012345678" is checked as the
			// 8-digit "12345678". An all-zero value becomes empty and fails the parse.
			tfn = Regex.Replace(tfn, @"^0+", "");
			Decimal taxFileNumber;
			if (!Decimal.TryParse(tfn, out taxFileNumber)) return true;
			if (!Regex.IsMatch(tfn, @"^[0-9]+$")) return true;
			if (tfn.Length < 8) return  true;
			// The first seven digits are weighted 1, 4, 3, 7, 5, 8, 6, and the total with the
			// remaining digits must divide by 11.
			Decimal sum = (Int32.Parse(tfn.Substring(0, 1)) + 4 * Int32.Parse(tfn.Substring(1, 1)) + 3 * Int32.Parse(tfn.Substring(2, 1)) + 7 * Int32.Parse(tfn.Substring(3, 1)) + 5 * Int32.Parse(tfn.Substring(4, 1)) + 8 * Int32.Parse(tfn.Substring(5, 1)) + 6 * Int32.Parse(tfn.Substring(6, 1)));
			Decimal eighthTimesNine = 9 * Int32.Parse(tfn.Substring(7, 1));
			if (tfn.Length == 8)
			{
				// In the 8-digit form the eighth digit is weighted 10. For example, "10000001"
				// gives 1 + 10 = 11, so it passes.
				Decimal eighth = 10 * Int32.Parse(tfn.Substring(7, 1));
				return !((sum + eighth) % 11 == 0);
			}
			else
			{
				if (tfn.Length == 9)
				{
					// In the 9-digit form the eighth digit is weighted 9 and the ninth is weighted
					// 10.
					Decimal ninth = 10 * Int32.Parse(tfn.Substring(8, 1));
					return !((sum + eighthTimesNine + ninth) % 11 == 0);
				}
				// Anything longer than nine digits fails.
				return true;
			}
		}

		#endregion

        /// <summary>
        /// A null branch value becomes 0, so the result is never null.
        /// </summary>
        private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
        {
            if (!expression) return falseVal ?? 0m;
            return trueVal ?? 0m;
        }

        private static decimal AsNumeric(string value)
        {
            decimal result;
            // A failed parse leaves result at 0, so null or non-numeric text gives 0.
            Decimal.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Both overloads change the flag letters into options, then pass the call to IsMatch.
        /// </summary>
        private static bool RegexMatch(int? field, string expression, String flags = "") {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        private static bool RegexMatch(string field, string expression, String flags = "") {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        private static RegexOptions GetRegexOption(String flags) {
            var regexOption = RegexOptions.None;
            // Letters other than i, m, s, n and x are ignored, and an empty string gives None.
            // Flags must not be null, because ToCharArray is called on it.
            foreach (var flag in flags.ToCharArray())
            {
                switch (flag)
                {
                    case 'i':
                        regexOption = regexOption | RegexOptions.IgnoreCase;
                        break;
                    case 'm':
                        regexOption = regexOption | RegexOptions.Multiline;
                        break;
                    case 's':
                        regexOption = regexOption | RegexOptions.Singleline;
                        break;
                    case 'n':
                        regexOption = regexOption | RegexOptions.ExplicitCapture;
                        break;
                    case 'x':
                        regexOption = regexOption | RegexOptions.IgnorePatternWhitespace;
                        break;
                }
            }
            return regexOption;
        }
        
		public string OccurrenceIndex(int occurrenceIndex)
		{
            // Zero or a negative index gives an empty string, and a positive index n gives "[n]",
            // so 3 gives "[3]".
            if (occurrenceIndex <= 0)
            {
                return "";
            }
			return "[" + occurrenceIndex + "]";
		}
		
		/// <summary>
		/// The parsed XBRL generic report instances to be validated against this BCC set.
		/// </summary>
		public FTER2018 ConsumedReport { get; private set; }

		/// <summary>
		/// Runs the 18 rules on the report in file order, then brings each message parameter
		/// within the limits given to the constructor. No rule reads isStandalone.
		/// </summary>
		public System.Collections.Generic.List<DataContracts.ProcessMessageDocument> ValidateReport(FTER2018 report, bool isStandalone)
		{
			var response = new System.Collections.Generic.List<DataContracts.ProcessMessageDocument>();
			// ConsumedReport is set before any rule runs and still holds this report after the
			// method returns.
			ConsumedReport = report;

			VRATOFTER408051(response, report, isStandalone);
			VRATOFTER408052(response, report, isStandalone);
			VRATOFTER408055(response, report, isStandalone);
			VRATOFTER408081(response, report, isStandalone);
			VRATOFTER408056(response, report, isStandalone);
			VRATOGEN408058(response, report, isStandalone);
			VRATOFTER408169(response, report, isStandalone);
			VRATOFTER408077(response, report, isStandalone);
			VRATOFTER408078(response, report, isStandalone);
			VRATOFTER408079(response, report, isStandalone);
			VRATOFTER408084(response, report, isStandalone);
			VRATOFTER408085(response, report, isStandalone);
			VRATOFTER408086(response, report, isStandalone);
			VRATOFTER408164(response, report, isStandalone);
			VRATOFTER408166(response, report, isStandalone);
			VRATOFTER408166_(response, report, isStandalone);
			VRATOFTER408167(response, report, isStandalone);
			VRATOFTER408031(response, report, isStandalone);

			foreach (var item in response)
			{
				if (item.Parameters != null)
				{
					foreach (DataContracts.ProcessMessageParameter p in item.Parameters)
					{
						// Empty names and values are filled first, so the length checks that
						// follow also apply to the fill value.
						if (string.IsNullOrEmpty(p.Name))
							p.Name = _emptyParameterValue;
						if (p.Name.Length > _maxParameterNameLength)
							p.Name = p.Name.Substring(0, (_maxParameterNameLength - 1));
						if (string.IsNullOrEmpty(p.Value))
							p.Value = _emptyParameterValue;
						if (p.Value.Length > _maxParameterValueLength)
							p.Value = p.Value.Substring(0, (_maxParameterValueLength - 1));
					}
				}
			}
			return response;
		}
    }
}
