/*
 * Checks auditor contact tuples of an SMSFAR.2021 report and collects rule failures into a shared
 * error list rather than throwing. Each validator takes the tuple elements, the contexts that
 * count and the report. It skips tuples whose first child lies outside those contexts, then reads
 * child facts by their qualified element names. The telephone validator adds at most one error per
 * tuple.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DataContracts = global::DataContracts;
    using SBR = Au.Gov.Sbr.Xbrl.Metadata;
    using Au.Gov.Sbr.Xbrl;
    using System.Text.RegularExpressions;

    /// <summary>
    /// The Consumer for SBR Document type SMSFAR.2021
    /// </summary>
    public partial class SMSFAR2021Consumer {

    private static Regex StripWhitespace = new Regex(@"\s*");

    protected virtual void ValidateAuditorElectronicContactTelephoneCollection(List<DataContracts::ProcessMessageDocument> errors, IEnumerable<SBR::SBRElement> tupleCollection, IEnumerable<SBR::SBRContext> contexts, SMSFAR2021 report) {
      if (tupleCollection is null) return;
      var checkedDistinct = new HashSet<string>();
      foreach (var tuple in tupleCollection) {
        // A tuple is checked only when it has children and its first child's context is one of the
        // given contexts. A null context set therefore skips every tuple.
        if (!(tuple.ChildElements?.Count > 0 && contexts?.Contains(tuple.ChildElements[0].Context) == true))
          continue;
        
        var tupleChildMap = tuple.PopulatedChildElementsMap;
        bool isValid = true;

        // fields from tuple members
        string factUsageCode = null;
        // A nil fact leaves the field null, the same as a missing one, so later checks cannot tell
        // the two apart.
        if (tupleChildMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Usage.Code", out var factMember_261)) {
          if (!factMember_261.IsNil)
            factUsageCode = factMember_261.Value;
        }
        string factServiceLineCode = null;
        if (tupleChildMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.ServiceLine.Code", out var factMember_264)) {
          if (!factMember_264.IsNil)
            factServiceLineCode = factMember_264.Value;
        }
        string factAreaCode = null;
        if (tupleChildMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Area.Code", out var factMember_265)) {
          if (!factMember_265.IsNil)
            factAreaCode = factMember_265.Value;
        }
        string factMinimalNumber = null;
        // This fact's variable is reused for the error location. When the element is absent, the
        // location is built from the tuple's path with its occurrence index plus this element's
        // name.
        if (tupleChildMap.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Minimal.Number", out var factMember_275)) {
          if (!factMember_275.IsNil)
            factMinimalNumber = factMember_275.Value;
        }

        // tuple fragment content
        if (isValid && (factUsageCode != "03" || !IsMatch(factServiceLineCode, "^(01|02)$", RegexOptions.IgnoreCase))) {
          // Fails when the usage code is anything but "03", or the service line code does not
          // match 01 or 02, case ignored. For example, usage "03" with line "02" passes, while
          // usage "01" fails whatever the line code is.
          errors.Add(new DataContracts::ProcessMessageDocument{
            Code = "CMN.PRIBEZA.GEN.500131", Severity = DataContracts::ProcessMessageSeverity.Error, 
            Description = "Telephone must include usage code '03' and service line code '01' or '02'.",
            Location = factMember_275 is null ? $"{DeriveSbrElementLocation(tuple, addOccurrenceIndex:true)}/tns:ElectronicContact.Telephone.Minimal.Number" : DeriveSbrElementLocation(factMember_275),
            Parameters = new DataContracts::ProcessMessageParameters {
              // The parameters carry both codes exactly as read, so either may be null.
              new DataContracts::ProcessMessageParameter{Name="RuleIdentifier", Value="VR.PRIBEZA.GEN.500131"},
              new DataContracts::ProcessMessageParameter(){Name="SMSFAR261", Value=factUsageCode},
              new DataContracts::ProcessMessageParameter(){Name="SMSFAR264", Value=factServiceLineCode},
              }
            });
        }
      }
    }

    /// <summary>
    /// Applies the same context filter and builds each address tuple's child map, but checks
    /// nothing in it and adds no error.
    /// </summary>
    protected virtual void ValidateAuditorAddressDetailsCollection(List<DataContracts::ProcessMessageDocument> errors, IEnumerable<SBR::SBRElement> tupleCollection, IEnumerable<SBR::SBRContext> contexts, SMSFAR2021 report) {
      if (tupleCollection is null) return;
      var checkedDistinct = new HashSet<string>();
      foreach (var tuple in tupleCollection) {
        if (!(tuple.ChildElements?.Count > 0 && contexts?.Contains(tuple.ChildElements[0].Context) == true))
          continue;
        
        var tupleChildMap = tuple.PopulatedChildElementsMap;
      }
    }
  }
}
