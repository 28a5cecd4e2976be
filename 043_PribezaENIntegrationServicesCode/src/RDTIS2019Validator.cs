/*
 * Private helpers for the RDTIS2019 validator: a weighted check-digit test on TFN strings, numeric
 * helpers that turn null or unparseable input into 0, translation of letter flags into regex
 * options, and a bracketed index suffix builder. Both RegexMatch overloads build options with
 * GetRegexOption and then pass the match to IsMatch.
 */
#pragma warning disable 1591

namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS
{	using System;
	using System.Web;
	using System.Web.Security;
	using EN.IntegrationServices.CodeGenerationRDTIS;
	using System.Xml.XPath;
	/// <summary>
	/// Validator Class for Report: RDTIS2019
	///</summary>
	public partial class RDTIS2019Validator
	{
	private static bool 
			FailsTFNAlgorithm(string tfn)
		{

			// A null TFN counts as passing. Leading zeros are stripped before checking, so an
			// all-zero value becomes empty and fails.
			if (tfn==null) return false;
			   tfn = tfn.Trim();
				tfn = System.Text.RegularExpressions.Regex.Replace(tfn, "^0+", "");
				decimal t;
				if(!decimal.TryParse(tfn, out t) || !System.Text.RegularExpressions.Regex.IsMatch(tfn, "^[0-9]+$"))
				{
					return true;
				}
				
				if(tfn.Length < 8)
				{
					return true;
				}

			 // The first seven digits are weighted 1,4,3,7,5,8,6. For example, "12345678" gives
			 // 161, plus 10×8 = 241. Since 241 mod 11 = 10, it fails.
			 decimal checkSum=(int.Parse(tfn.Substring(0,1))*1)+
							(int.Parse(tfn.Substring(1,1))*4)+
							(int.Parse(tfn.Substring(2,1))*3)+
							(int.Parse(tfn.Substring(3,1))*7)+
							(int.Parse(tfn.Substring(4,1))*5)+
							(int.Parse(tfn.Substring(5,1))*8)+
							(int.Parse(tfn.Substring(6,1))*6);
				
				// In a nine-digit value the eighth digit is weighted 9 and the ninth 10. In an
				// eight-digit value the eighth is weighted 10.
				decimal check9=(9*int.Parse(tfn.Substring(7,1)));

				if(tfn.Length == 8)
				{
					decimal check10=(10*int.Parse(tfn.Substring(7,1)));
					return ((checkSum+check10) % 11 == 0) ? false : true;
				}
				else
					if(tfn.Length == 9)
					{
						decimal check10=(10*int.Parse(tfn.Substring(8,1)));
						return ((checkSum+check9+check10) % 11 == 0)? false : true;
					}
					
			// Values longer than nine digits always fail.
			return true;
		}

		private static decimal 
			ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
		{
			
			// A null branch value yields 0.
			return expression ? trueVal ?? 0 : falseVal ?? 0;
		}

		private static decimal 
			AsNumeric(string value)
		{
				decimal val;
				// On a failed parse TryParse leaves val at 0, so text that is not a number reads
				// as 0.
				decimal.TryParse(value, out val);
				return val;
		}

	private static bool 
			RegexMatch(int? field, string expression, string flags = "") {
				return IsMatch(field, expression, GetRegexOption(flags));
			}

		private static bool 
			RegexMatch(string field, string expression, string flags = "") {
				return IsMatch(field, expression, GetRegexOption(flags));
			}

		
		private static System.Text.RegularExpressions.RegexOptions 
			GetRegexOption(string flags)
		{
			var options = System.Text.RegularExpressions.RegexOptions.None;
			// Unrecognised flag letters are ignored. A null flags string throws.
			foreach (var flag in flags.ToCharArray())
			{
				switch(flag) {
					case 'i':
						options |= System.Text.RegularExpressions.RegexOptions.IgnoreCase;
						break;
					case 'm':
						options |= System.Text.RegularExpressions.RegexOptions.Multiline;
						break;
					case 's':
						options |= System.Text.RegularExpressions.RegexOptions.Singleline;
						break;
					case 'x':
						options |= System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace;
						break;
					case 'n':
						options |= System.Text.RegularExpressions.RegexOptions.ExplicitCapture;
						break;
				}
			}
			return options;
		}

	 
		public string 
			OccurrenceIndex(int occurrenceIndex)
		{
			// Zero or negative gives an empty string; for example, 3 gives "[3]".
			return (occurrenceIndex <= 0) ? "" : "[" + occurrenceIndex + "]";
		}

		
		 public RDTIS2019 ConsumedReport { get; private set; }

	}

}
