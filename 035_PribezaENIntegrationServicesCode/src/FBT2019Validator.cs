#region System references

using System.Collections.Generic;

#endregion

#region Application references

using Pribeza.EN.IntegrationServices.DataContracts;
using Pribeza.EN.Utility;
using Pribeza.EN.Utility.Encryption;
using Pribeza.EN.Utility.Message;
using Pribeza.EN.Utility.Schema.Contracts;
using Pribeza.EN.Utility.Validation;
using Pribeza.EN.Utility.Validation.Helpers;
#endregion

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
	public partial class FBT2019Validator
	{
        /// <summary>
        /// Static, so one dictionary is shared by every instance of this partial class. Dictionary
        /// is not thread-safe, so concurrent writers need external locking.
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
	}
}
