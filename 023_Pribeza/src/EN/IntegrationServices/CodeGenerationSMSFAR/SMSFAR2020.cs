namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// The SMSFAR 2020 report as SMSFAR2020Consumer fills it and the cross-form checks read it. The
  /// members have the names and types of the 2021 report (SMSFAR2021); only those that some part
  /// reads are held. Values start null or false, so a value not supplied stays apart from false,
  /// zero or an empty string.
  /// </summary>
  public class SMSFAR2020
  {
      public System.Nullable<System.DateTime> RPStartDate = null;
      public System.Nullable<System.DateTime> RPEndDate = null;
      public string RPIdentifierTFN = null;
      public System.Nullable<System.Int32> SMSFAR1 = null;
      public string SMSFAR5 = null;
      public string SMSFAR234 = null;
      public string SMSFAR319 = null;
      public string SMSFAR4 = null;
      public string SMSFAR6 = null;
      public System.Nullable<decimal> SMSFAR33 = null;
      public System.Nullable<decimal> SMSFAR42 = null;
      public System.Nullable<System.Int32> SMSFAR162 = null;
      public string SMSFAR163 = null;
      public System.Nullable<System.Int32> SMSFAR164 = null;
      public string SMSFAR165 = null;
      public Boolean INTExists = false;
      public string INTIdentifierABN = null;
      public System.Nullable<decimal> SMSFAR85 = null;
      /// <summary>
      /// Read by the losses cross-form checks. Its context (RP.Y0Plus.Closing, an instant) names a
      /// dimension member that no part of the project shows, so the consumer leaves it unset.
      /// </summary>
      public System.Nullable<decimal> SMSFAR380 = null;
  }
}
