/*
 * Adds to a partial class a single static lookup from string keys to process message documents.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;

using DataContracts;

using Microsoft.CSharp;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    public partial class FBT2017Validator
    {
        /// <summary>
        /// Static, so every instance shares one map; it starts empty.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
    }

}
