using System.Text.RegularExpressions;
namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
	// This is the class which implements reporting logic.
#if !REPORT_WRITER
	public
#endif
	partial class IITR2018Validator
	{
		private static RegexOptions GetRegexOption( string flags )
		{
			var option = RegexOptions.None;
			foreach( var f in flags.ToCharArray() )
			{
				switch( f )
				{
					case 'i': option |= RegexOptions.IgnoreCase; break;
					case 'm': option |= RegexOptions.Multiline; break;
					case 's': option |= RegexOptions.Singleline; break;
					case 'n': option |= RegexOptions.ExplicitCapture; break;
					case 'x': option |= RegexOptions.IgnorePatternWhitespace; break;
				}
			}
			return option;
		}

		public string OccurrenceIndex (int occurrenceIndex)
		{
			//BR-4.5: If the line item is repeating (i.e., has a universal maximum number of occurrences greater than 1), then occurrenceIndex shall correspond to its 1-origin occurrence within its group of repeating items.
			return occurrenceIndex <= 0 ? "" : "[" + occurrenceIndex + "]";
		}

	#if !REPORT_WRITER
		public IITR2018 ConsumedReport { get; private set; }
	#endif
	}

}
