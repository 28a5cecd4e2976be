/*
 * Holds one static whitespace regex shared across the partial consumer class.
 */
using System.Text.RegularExpressions;
using System.Security;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2019Consumer
    {
        /// <summary>
        /// Star quantifier also matches empty spans between characters, not just whitespace runs.
        /// </summary>
        private static Regex StripWhitespace = new Regex(@"\s*");
    }
}
