/*
 * Adds one shared regular expression, matching whitespace runs, to the partial class.
 */
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    public partial class IITR2018Consumer
    {
		
        /// <summary>
        /// \s* also matches empty runs; Replace with "" turns "a b" into "ab".
        /// </summary>
        static Regex StripWhitespace = new Regex(@"\s*");

    }
}
