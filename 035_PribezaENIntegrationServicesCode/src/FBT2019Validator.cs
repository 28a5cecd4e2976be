/*
 * Declares a static string-keyed lookup of ProcessMessageDocument objects for FBT2019Validator.
 */
#region System references

using System.Collections.Generic;

#endregion

#region Application references

using DataContracts;
#endregion

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
	public partial class FBT2019Validator
	{
        /// <summary>
        /// Shared by all instances; starts empty, and keys compare case-sensitively under the
        /// default comparer.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
	}
}
