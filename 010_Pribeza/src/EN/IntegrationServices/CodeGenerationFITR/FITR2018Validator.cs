namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR 
{
  using System.Collections.Generic;
  using DataContracts;
  using Pribeza.CD.Inbound.Shared;


  public partial class FITR2018Validator : IFormValidationHandler {

    /// <summary>
    /// Static member variable to hold the dataContracts.ProcessMessageDocument for a document
    /// </summary>
    private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
  }
}
