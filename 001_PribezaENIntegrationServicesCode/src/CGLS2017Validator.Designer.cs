#region namespaces
using System.Collections.Generic;
using DataContracts;
#endregion                         // System Namespaces
namespace Pribeza.EN.IntegrationServices.CodeGenerationCGLS
{                                   // Main Class Namespace
  public partial class CGLS2017Validator
  {
    private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
  } // Main Class
} // Main Class Namespace
