/*
 * Part of a partial class that declares an empty public constructor and one shared regex matching
 * whitespace.
 */
using System.Xml.XPath;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using System.Reflection.Emit;
using System.CodeDom;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2021Consumer
    {
        public IDS2021Consumer()
        {
        }

        /// <summary>
        /// The pattern \s* also matches empty runs, so replacing matches with an empty string
        /// deletes all whitespace.
        /// </summary>
        private static Regex StripWhitespace = new Regex(@"\s*");
    }
}
