namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR
{
  using System.Collections.Generic;
  using DataContracts;

  /// <summary>
  /// The validator that the lodgement service runs on a consumed FITR 2018 report. No part of the
  /// project holds FITR 2018 report rules (the consumer's tuple rules run while consuming, the
  /// cross-form rules run apart), so it has none and returns an empty list.
  /// </summary>
  public partial class FITR2018Validator {

    private int _maxParameterNameLength;
    private int _maxParameterValueLength;
    private string _emptyParameterValue;

    public FITR2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
    {
      _maxParameterNameLength = maxParameterNameLength;
      _maxParameterValueLength = maxParameterValueLength;
      _emptyParameterValue = emptyParameterValue;
    }

    public List<ProcessMessageDocument> ValidateReport(FITR2018 report)
    {
      return new List<ProcessMessageDocument>();
    }
  }
}
