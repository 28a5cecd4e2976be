/*
 * Gives the validator class a lookup of ProcessMessageDocument objects keyed by string.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using DataContracts;
using System.Xml.Serialization;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2021Validator    
    {
    /// <summary>
    /// Static and created empty, so every validator instance shares this one dictionary.
    /// </summary>
    static Dictionary<string, ProcessMessageDocument> _processMessageDocuments =
			new Dictionary<string, ProcessMessageDocument>();
    }
}
