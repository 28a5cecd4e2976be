/*
 * Gives the partial class one shared, compiled-once regular expression that matches runs of
 * whitespace.
 */
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2020Consumer
    {
        #region Private static variables
        /// <summary>
        /// The pattern also matches empty runs, so replacing its matches with an empty string
        /// deletes all whitespace.
        /// </summary>
        static Regex StripWhitespace = new Regex(@"\s*");
        #endregion Private static variables
    }
}
