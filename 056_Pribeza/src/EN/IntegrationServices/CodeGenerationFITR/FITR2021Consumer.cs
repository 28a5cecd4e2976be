using Au.Gov.Sbr.Xbrl.Document;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Linq;
using System.Xml.Xsl;
// FITR2021Consumer generated code file.
// DO NOT EDIT - this is a generated file.
// ReSharper disable InconsistentNaming
// ReSharper disable PossiblyMistakenUseOfParamsMethod
// ReSharper disable RedundantExplicitArrayCreation
// ReSharper disable RedundantNameQualifier

namespace Pribeza.EN.IntegrationServices.CodeGenerationFITR
{
   public partial class FITR2021Consumer
   {
      public FITR2021 Consume(SBRDocument sbrDocument, bool validationMode, out List<ProcessMessageDocument> errors)
      {
         var result = new FITR2021();
         errors = new List<ProcessMessageDocument>();
         var defaultTypedSegmentContextsMap = sbrDocument.ContextsMap.Values.ToArray();
         var parentElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
         if (validationMode) ValidateUnsupportedRules(sbrDocument, parentElementsMap, defaultTypedSegmentContextsMap, errors);
         IList<SBRElement> elements;
         SBRElement element = null;
         IList<SBRElement> registeringParties;
         IList<SBRElement> reportingParties;
         IEnumerable<SBRElement> populated;
         IEnumerable<SBRElement> nestedPopulated;
         IEnumerable<SBRContext> sbrINTContexts = null;
         DateTime date;
         bool b;
         decimal d;
         int i;
         long l;
         XmlDocumentFragment xmlFragment;
         XmlNamespaceManager xmlNamespaceManager;
         XmlNode xmlNode;
         SBRContext context = null;
         sbrINTContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Intermediary"))).ToList();
         var sbrINTElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrINTContexts != null && sbrINTContexts.Count() > 0)
         {
            context = sbrINTContexts.First();
            result.INTId = context.Id;
            result.INTIdentifier = context.EntityIdentifier;
            result.INTIdentifierScheme = context.EntityScheme;
            result.INTCount = sbrINTContexts.Count();
            result.INTExists = true;
            result.INTOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.INTLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrINTContexts.Last()) + 1;
            if (result.INTIdentifierScheme == "http://www.pribeza.gov.au/abn") result.INTIdentifierABN = result.INTIdentifier;
            result.INTStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.INTEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrINTElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrINTContexts.Count(); index++)
            {
               context = sbrINTContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrINTElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrINTElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrINTElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  result.DeclarationCollectionExists = true;
                  result.DeclarationCollectionCount = populated.Count();
                  var TrueAndCorrect = populated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "Declaration.StatementType.Code" && te.Value == "TrueAndCorrect" && sbrINTContexts.Contains(te.Context)));
                  if (TrueAndCorrect != null && TrueAndCorrect.Count() > 0)
                  {
                     var TrueAndCorrect_INT = TrueAndCorrect.ElementAt(0);
                     var TrueAndCorrect_INTMap = TrueAndCorrect_INT.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                     // Setup result.DeclarationCollection_TrueAndCorrect_INT properties
                     result.DeclarationCollection_TrueAndCorrect_INTExists = true;
                     result.DeclarationCollection_TrueAndCorrect_INTCount = TrueAndCorrect.Count();
                     result.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex = TrueAndCorrect_INT.OccurrenceIndex + 1;
                     result.DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex = TrueAndCorrect.Last().OccurrenceIndex + 1;
                     // Setup result.DeclarationCollection_TrueAndCorrect_INT properties and result.FITR164
                     if (TrueAndCorrect_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementType.Code", out element))
                     {
                        if (!element.IsNil) result.FITR164 = element.Value;
                     }
                     // Setup result.DeclarationCollection_TrueAndCorrect_INT properties and result.FITR165
                     if (TrueAndCorrect_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementAccepted.Indicator", out element))
                     {
                        if (!element.IsNil) result.FITR165 = ToBoolean(element.Value);
                     }
                     // Setup result.DeclarationCollection_TrueAndCorrect_INT properties and result.FITR124
                     if (TrueAndCorrect_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Statement.Text", out element))
                     {
                        if (!element.IsNil) result.FITR124 = element.Value;
                     }
                     // Setup result.DeclarationCollection_TrueAndCorrect_INT properties and result.FITR125
                     if (TrueAndCorrect_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Signature.Date", out element))
                     {
                        if (!element.IsNil) result.FITR125 = DateTime.Parse(element.Value);
                     }
                     // Setup result.DeclarationCollection_TrueAndCorrect_INT properties and result.FITR163
                     if (TrueAndCorrect_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.SignatoryIdentifier.Text", out element))
                     {
                        if (!element.IsNil) result.FITR163 = element.Value;
                     }
                     if (TrueAndCorrect_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName", out element)) nestedPopulated = element.Occurrences; else nestedPopulated = null;
                     if (nestedPopulated != null)
                     {
                        result.Declaration_PersonUnstructuredNameCollectionExists = true;
                        result.Declaration_PersonUnstructuredNameCollectionCount = nestedPopulated.Count();
                        var DeclarationSignatory = nestedPopulated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonUnstructuredName.Usage.Code" && te.Value == "DeclarationSignatory" && sbrINTContexts.Contains(te.Context)));
                        if (DeclarationSignatory != null && DeclarationSignatory.Count() > 0)
                        {
                           var DeclarationSignatory_PersonUnstructuredNameCollection_INT = DeclarationSignatory.ElementAt(0);
                           var DeclarationSignatory_PersonUnstructuredNameCollection_INTMap = DeclarationSignatory_PersonUnstructuredNameCollection_INT.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                           // Setup result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INT properties
                           result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists = true;
                           result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount = DeclarationSignatory.Count();
                           result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex = DeclarationSignatory_PersonUnstructuredNameCollection_INT.OccurrenceIndex + 1;
                           result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex = DeclarationSignatory.Last().OccurrenceIndex + 1;
                           // Setup result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INT properties and result.FITR168
                           if (DeclarationSignatory_PersonUnstructuredNameCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.Usage.Code", out element))
                           {
                              if (!element.IsNil) result.FITR168 = element.Value;
                           }
                           // Setup result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INT properties and result.FITR169
                           if (DeclarationSignatory_PersonUnstructuredNameCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.FullName.Text", out element))
                           {
                              if (!element.IsNil) result.FITR169 = element.Value;
                           }
                        }
                     }
                     if (validationMode) ValidateINTDeclaration_PersonUnstructuredNameCollection(errors, nestedPopulated, sbrINTContexts, result);
                  }
               }
               if (validationMode) ValidateINTDeclarationCollection(errors, populated, sbrINTContexts, result);
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  result.PersonNameDetailsCollectionExists = true;
                  result.PersonNameDetailsCollectionCount = populated.Count();
                  var LGL_Contact_C = populated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.PersonNameType.Code" && te.Value == "LGL") && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Usage.Code" && te.Value == "Contact") && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Currency.Code" && te.Value == "C" && sbrINTContexts.Contains(te.Context)));
                  if (LGL_Contact_C != null && LGL_Contact_C.Count() > 0)
                  {
                     var LGL_Contact_C_PersonNameDetailsCollection_INT = LGL_Contact_C.ElementAt(0);
                     var LGL_Contact_C_PersonNameDetailsCollection_INTMap = LGL_Contact_C_PersonNameDetailsCollection_INT.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_INT properties
                     result.PersonNameDetailsCollection_LGL_Contact_C_INTExists = true;
                     result.PersonNameDetailsCollection_LGL_Contact_C_INTCount = LGL_Contact_C.Count();
                     result.PersonNameDetailsCollection_LGL_Contact_C_INTOccurrenceIndex = LGL_Contact_C_PersonNameDetailsCollection_INT.OccurrenceIndex + 1;
                     result.PersonNameDetailsCollection_LGL_Contact_C_INTLastOccurrenceIndex = LGL_Contact_C.Last().OccurrenceIndex + 1;
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_INT properties and result.FITR153
                     if (LGL_Contact_C_PersonNameDetailsCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.PersonNameType.Code", out element))
                     {
                        if (!element.IsNil) result.FITR153 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_INT properties and result.FITR155
                     if (LGL_Contact_C_PersonNameDetailsCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Usage.Code", out element))
                     {
                        if (!element.IsNil) result.FITR155 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_INT properties and result.FITR154
                     if (LGL_Contact_C_PersonNameDetailsCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Currency.Code", out element))
                     {
                        if (!element.IsNil) result.FITR154 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_INT properties and result.FITR111
                     if (LGL_Contact_C_PersonNameDetailsCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Title.Text", out element))
                     {
                        if (!element.IsNil) result.FITR111 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_INT properties and result.FITR113
                     if (LGL_Contact_C_PersonNameDetailsCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.NameSuffix.Text", out element))
                     {
                        if (!element.IsNil) result.FITR113 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_INT properties and result.FITR112
                     if (LGL_Contact_C_PersonNameDetailsCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.FamilyName.Text", out element))
                     {
                        if (!element.IsNil) result.FITR112 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_INT properties and result.FITR114
                     if (LGL_Contact_C_PersonNameDetailsCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.GivenName.Text", out element))
                     {
                        if (!element.IsNil) result.FITR114 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_INT properties and result.FITR115
                     if (LGL_Contact_C_PersonNameDetailsCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.OtherGivenName.Text", out element))
                     {
                        if (!element.IsNil) result.FITR115 = element.Value;
                     }
                  }
               }
               if (validationMode) ValidateINTPersonNameDetailsCollection(errors, populated, sbrINTContexts, result);
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  result.OrganisationNameDetailsCollectionExists = true;
                  result.OrganisationNameDetailsCollectionCount = populated.Count();
                  var MN_C = populated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrINTContexts.Contains(te.Context)));
                  if (MN_C != null && MN_C.Count() > 0)
                  {
                     var MN_C_OrganisationNameDetailsCollection_INT = MN_C.ElementAt(0);
                     var MN_C_OrganisationNameDetailsCollection_INTMap = MN_C_OrganisationNameDetailsCollection_INT.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                     // Setup result.OrganisationNameDetailsCollection_MN_C_INT properties
                     result.OrganisationNameDetailsCollection_MN_C_INTExists = true;
                     result.OrganisationNameDetailsCollection_MN_C_INTCount = MN_C.Count();
                     result.OrganisationNameDetailsCollection_MN_C_INTOccurrenceIndex = MN_C_OrganisationNameDetailsCollection_INT.OccurrenceIndex + 1;
                     result.OrganisationNameDetailsCollection_MN_C_INTLastOccurrenceIndex = MN_C.Last().OccurrenceIndex + 1;
                     // Setup result.OrganisationNameDetailsCollection_MN_C_INT properties and result.FITR159
                     if (MN_C_OrganisationNameDetailsCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code", out element))
                     {
                        if (!element.IsNil) result.FITR159 = element.Value;
                     }
                     // Setup result.OrganisationNameDetailsCollection_MN_C_INT properties and result.FITR198
                     if (MN_C_OrganisationNameDetailsCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code", out element))
                     {
                        if (!element.IsNil) result.FITR198 = element.Value;
                     }
                     // Setup result.OrganisationNameDetailsCollection_MN_C_INT properties and result.FITR116
                     if (MN_C_OrganisationNameDetailsCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text", out element))
                     {
                        if (!element.IsNil) result.FITR116 = element.Value;
                     }
                  }
               }
               if (validationMode) ValidateINTOrganisationNameDetailsCollection(errors, populated, sbrINTContexts, result);
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContactTelephone", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  result.ElectronicContactTelephoneCollectionExists = true;
                  result.ElectronicContactTelephoneCollectionCount = populated.Count();
                  var _03 = populated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "ElectronicContact.Telephone.Usage.Code" && te.Value == "03" && sbrINTContexts.Contains(te.Context)));
                  if (_03 != null && _03.Count() > 0)
                  {
                     var _03_ElectronicContactTelephoneCollection_INT = _03.ElementAt(0);
                     var _03_ElectronicContactTelephoneCollection_INTMap = _03_ElectronicContactTelephoneCollection_INT.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                     // Setup result.ElectronicContactTelephoneCollection_03_INT properties
                     result.ElectronicContactTelephoneCollection_03_INTExists = true;
                     result.ElectronicContactTelephoneCollection_03_INTCount = _03.Count();
                     result.ElectronicContactTelephoneCollection_03_INTOccurrenceIndex = _03_ElectronicContactTelephoneCollection_INT.OccurrenceIndex + 1;
                     result.ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex = _03.Last().OccurrenceIndex + 1;
                     // Setup result.ElectronicContactTelephoneCollection_03_INT properties and result.FITR156
                     if (_03_ElectronicContactTelephoneCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Usage.Code", out element))
                     {
                        if (!element.IsNil) result.FITR156 = element.Value;
                     }
                     // Setup result.ElectronicContactTelephoneCollection_03_INT properties and result.FITR157
                     if (_03_ElectronicContactTelephoneCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.ServiceLine.Code", out element))
                     {
                        if (!element.IsNil) result.FITR157 = element.Value;
                     }
                     // Setup result.ElectronicContactTelephoneCollection_03_INT properties and result.FITR117
                     if (_03_ElectronicContactTelephoneCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Area.Code", out element))
                     {
                        if (!element.IsNil) result.FITR117 = element.Value;
                     }
                     // Setup result.ElectronicContactTelephoneCollection_03_INT properties and result.FITR118
                     if (_03_ElectronicContactTelephoneCollection_INTMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Minimal.Number", out element))
                     {
                        if (!element.IsNil) result.FITR118 = element.Value;
                     }
                  }
               }
               if (validationMode) ValidateINTElectronicContactTelephoneCollection(errors, populated, sbrINTContexts, result);
               if (sbrINTElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Identifiers.TaxAgentClientReference.Text", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR119 = registeringParties[0].Value;
               }
               if (sbrINTElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Identifiers.TaxAgentNumber.Identifier", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR2 = registeringParties[0].Value;
               }
            }
         }
         var sbrRPContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))).ToList();
         var sbrRPElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPContexts != null && sbrRPContexts.Count() > 0)
         {
            context = sbrRPContexts.First();
            result.RPId = context.Id;
            result.RPIdentifier = context.EntityIdentifier;
            result.RPIdentifierScheme = context.EntityScheme;
            result.RPCount = sbrRPContexts.Count();
            result.RPExists = true;
            result.RPOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPContexts.Last()) + 1;
            if (result.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPIdentifierTFN = result.RPIdentifier;
            result.RPStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.RPEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrRPElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPContexts.Count(); index++)
            {
               context = sbrRPContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR5 property
               result.FITR5 = result.RPIdentifier;
               // Setup result.FITR1 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.TargetFinancial.Year", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR1 = int.Parse(registeringParties[0].Value);
               }
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails", out element)) populated = element.Occurrences; else populated = null;
               // Setup result.FITR6 properties
               if (populated != null)
               {
                  var MN_C = populated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context)));
                  if (MN_C != null && MN_C.Count() > 0)
                  {
                     var MN_C_OrganisationNameDetailsCollection_RP = MN_C.ElementAt(0);
                     var MN_C_OrganisationNameDetailsCollection_RPMap = MN_C_OrganisationNameDetailsCollection_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                     // Setup result.OrganisationNameDetailsCollection_MN_C_RP properties
                     result.OrganisationNameDetailsCollection_MN_C_RPExists = true;
                     result.OrganisationNameDetailsCollection_MN_C_RPCount = MN_C.Count();
                     result.OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = MN_C_OrganisationNameDetailsCollection_RP.OccurrenceIndex + 1;
                     result.OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = MN_C.Last().OccurrenceIndex + 1;
                     // Setup result.OrganisationNameDetailsCollection_MN_C_RP properties and result.FITR151
                     if (MN_C_OrganisationNameDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code", out element))
                     {
                        if (!element.IsNil) result.FITR151 = element.Value;
                     }
                     // Setup result.OrganisationNameDetailsCollection_MN_C_RP properties and result.FITR192
                     if (MN_C_OrganisationNameDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code", out element))
                     {
                        if (!element.IsNil) result.FITR192 = element.Value;
                     }
                     // Setup result.OrganisationNameDetailsCollection_MN_C_RP properties and result.FITR6
                     if (MN_C_OrganisationNameDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text", out element))
                     {
                        if (!element.IsNil) result.FITR6 = element.Value;
                     }
                  }
               }
               if (validationMode) ValidateRPOrganisationNameDetailsCollection(errors, populated, sbrRPContexts, result);
               // Setup result.FITR7 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Identifiers.AustralianBusinessNumber.Identifier", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR7 = registeringParties[0].Value;
               }
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  result.AddressDetailsCollectionExists = true;
                  result.AddressDetailsCollectionCount = populated.Count();
                  var POS_C = populated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "AddressDetails.Usage.Code" && te.Value == "POS") && ce.ChildElements.Any(te => te.Name == "AddressDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context)));
                  if (POS_C != null && POS_C.Count() > 0)
                  {
                     var POS_C_AddressDetailsCollection_RP = POS_C.ElementAt(0);
                     var POS_C_AddressDetailsCollection_RPMap = POS_C_AddressDetailsCollection_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                     // Setup result.AddressDetailsCollection_POS_C_RP properties
                     result.AddressDetailsCollection_POS_C_RPExists = true;
                     result.AddressDetailsCollection_POS_C_RPCount = POS_C.Count();
                     result.AddressDetailsCollection_POS_C_RPOccurrenceIndex = POS_C_AddressDetailsCollection_RP.OccurrenceIndex + 1;
                     result.AddressDetailsCollection_POS_C_RPLastOccurrenceIndex = POS_C.Last().OccurrenceIndex + 1;
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR143
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.OverseasAddress.Indicator", out element))
                     {
                        if (!element.IsNil) result.FITR143 = ToBoolean(element.Value);
                     }
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR144
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Usage.Code", out element))
                     {
                        if (!element.IsNil) result.FITR144 = element.Value;
                     }
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR145
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Currency.Code", out element))
                     {
                        if (!element.IsNil) result.FITR145 = element.Value;
                     }
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR8
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line1.Text", out element))
                     {
                        if (!element.IsNil) result.FITR8 = element.Value;
                     }
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR146
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line2.Text", out element))
                     {
                        if (!element.IsNil) result.FITR146 = element.Value;
                     }
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR147
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line3.Text", out element))
                     {
                        if (!element.IsNil) result.FITR147 = element.Value;
                     }
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR148
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Line4.Text", out element))
                     {
                        if (!element.IsNil) result.FITR148 = element.Value;
                     }
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR9
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.LocalityName.Text", out element))
                     {
                        if (!element.IsNil) result.FITR9 = element.Value;
                     }
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR11
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Postcode.Text", out element))
                     {
                        if (!element.IsNil) result.FITR11 = element.Value;
                     }
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR10
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.StateOrTerritory.Code", out element))
                     {
                        if (!element.IsNil) result.FITR10 = element.Value;
                     }
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR149
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.CountryName.Text", out element))
                     {
                        if (!element.IsNil) result.FITR149 = element.Value;
                     }
                     // Setup result.AddressDetailsCollection_POS_C_RP properties and result.FITR150
                     if (POS_C_AddressDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}AddressDetails.Country.Code", out element))
                     {
                        if (!element.IsNil) result.FITR150 = element.Value;
                     }
                  }
               }
               if (validationMode) ValidateRPAddressDetailsCollection(errors, populated, sbrRPContexts, result);
               // Setup result.FITR171 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.Amendment.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR171 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR174 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.AmendmentSequence.Number", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR174 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR173 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.AmendmentReason.Text", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR173 = registeringParties[0].Value;
               }
               // Setup result.FITR172 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.AmendmentType.Code", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR172 = registeringParties[0].Value;
               }
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Trustee", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  result.TrusteeCollectionExists = true;
                  result.TrusteeCollectionCount = populated.Count();
                  var Trustee_RP = populated.ElementAt(0);
                  var Trustee_RPMap = Trustee_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                  if (Trustee_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails", out element)) nestedPopulated = element.Occurrences; else nestedPopulated = null;
                  if (nestedPopulated != null)
                  {
                     result.Trustee_OrganisationNameDetailsCollectionExists = true;
                     result.Trustee_OrganisationNameDetailsCollectionCount = nestedPopulated.Count();
                     var Trustee_OrganisationNameDetailsCollection_MN_C = nestedPopulated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context)));
                     if (Trustee_OrganisationNameDetailsCollection_MN_C != null && Trustee_OrganisationNameDetailsCollection_MN_C.Count() > 0)
                     {
                        var Trustee_OrganisationNameDetailsCollection_MN_C_RP = Trustee_OrganisationNameDetailsCollection_MN_C.ElementAt(0);
                        var Trustee_OrganisationNameDetailsCollection_MN_C_RPMap = Trustee_OrganisationNameDetailsCollection_MN_C_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                        // Setup result.Trustee_OrganisationNameDetailsCollection_MN_C_RP properties
                        result.Trustee_OrganisationNameDetailsCollection_MN_C_RPExists = true;
                        result.Trustee_OrganisationNameDetailsCollection_MN_C_RPCount = Trustee_OrganisationNameDetailsCollection_MN_C.Count();
                        result.Trustee_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = Trustee_OrganisationNameDetailsCollection_MN_C_RP.OccurrenceIndex + 1;
                        result.Trustee_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = Trustee_OrganisationNameDetailsCollection_MN_C.Last().OccurrenceIndex + 1;
                        // Setup result.Trustee_OrganisationNameDetailsCollection_MN_C_RP properties and result.FITR152
                        if (Trustee_OrganisationNameDetailsCollection_MN_C_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code", out element))
                        {
                           if (!element.IsNil) result.FITR152 = element.Value;
                        }
                        // Setup result.Trustee_OrganisationNameDetailsCollection_MN_C_RP properties and result.FITR194
                        if (Trustee_OrganisationNameDetailsCollection_MN_C_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code", out element))
                        {
                           if (!element.IsNil) result.FITR194 = element.Value;
                        }
                        // Setup result.Trustee_OrganisationNameDetailsCollection_MN_C_RP properties and result.FITR12
                        if (Trustee_OrganisationNameDetailsCollection_MN_C_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text", out element))
                        {
                           if (!element.IsNil) result.FITR12 = element.Value;
                        }
                     }
                  }
                  if (validationMode) ValidateRPTrustee_OrganisationNameDetailsCollection(errors, nestedPopulated, sbrRPContexts, result);
                  // Setup result.FITR13 property
                  if (Trustee_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Identifiers.AustralianBusinessNumber.Identifier", out element))
                  {
                     if (!element.IsNil) result.FITR13 = element.Value;
                  }
               }
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  result.FinancialInstitutionAccountCollectionExists = true;
                  result.FinancialInstitutionAccountCollectionCount = populated.Count();
                  var FinancialInstitutionAccountCollection_RP = populated.ElementAt(0);
                  var FinancialInstitutionAccountCollection_RPMap = FinancialInstitutionAccountCollection_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                  // Setup result.FITR176 property
                  if (FinancialInstitutionAccountCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount.BankStateBranch.Number", out element))
                  {
                     if (!element.IsNil) result.FITR176 = element.Value;
                  }
                  // Setup result.FITR177 property
                  if (FinancialInstitutionAccountCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount.FinancialInstitutionAccount.Number", out element))
                  {
                     if (!element.IsNil) result.FITR177 = element.Value;
                  }
                  // Setup result.FITR178 property
                  if (FinancialInstitutionAccountCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount.FinancialInstitutionAccountName.Text", out element))
                  {
                     if (!element.IsNil) result.FITR178 = element.Value;
                  }
                  // Setup result.FITR179 property
                  if (FinancialInstitutionAccountCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount.FinancialInstitutionBranchName.Text", out element))
                  {
                     if (!element.IsNil) result.FITR179 = element.Value;
                  }
                  // Setup result.FITR180 property
                  if (FinancialInstitutionAccountCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}FinancialInstitutionAccount.FinancialInstitutionName.Text", out element))
                  {
                     if (!element.IsNil) result.FITR180 = element.Value;
                  }
               }
               // Setup result.FITR14 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Party.Type.Code", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR14 = registeringParties[0].Value;
               }
               // Setup result.FITR15 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationFundDetails.AustralianSuperannuationFundStatus.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR15 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR16 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationFundDetails.FundBenefitStructure.Code", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR16 = registeringParties[0].Value;
               }
               // Setup result.FITR18 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationDetails.Establishment.Date", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR18 = DateTime.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR19 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationDetails.OperationCease.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR19 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR20 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationDetails.OrganisationActivityStatusEnd.Date", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR20 = DateTime.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR212 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationDetails.SignificantGlobalEntityStatus.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR212 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR219 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.CountryByCountryReportingEntityStatus.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR219 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR21 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}CapitalGainsTax.Event.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR21 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR203 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}CapitalGainsTax.ExemptionOrRolloverApplied.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR203 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR204Collection property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}CapitalGainsTax.ExemptionOrRolloverApplied.Code", out registeringParties))
               {
                  result.FITR204Collection = new List<string>();
                  try
                  {
                     foreach (var item in registeringParties)
                        if (!item.IsNil) result.FITR204Collection.Add(item.Value);
                  }
                  catch (Exception)
                  {
                  };
               }
               // Setup result.FITR23 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.CapitalGainsNet.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR23 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR24 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.RentLeasingHiringGross.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR24 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR25 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Interest.Gross.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR25 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR26 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.ForestryManagedInvestmentScheme.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR26 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR29 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.FrankingCredits.ReceivedFromNewZealandCompanies.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR29 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR30 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Equity.InternationalDealings.ForeignFundTransfers.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR30 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR31 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.ForeignFundTransfers.Count", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR31 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR32 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Remuneration.ABNNotQuotedPaymentGross.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR32 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR33 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.PartnershipDistributionGross.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR33 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR34 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.DividendsUnfranked.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR34 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR35 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.DividendsFranked.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR35 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR36 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.FrankingCredits.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR36 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR37 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.TrustDistributionUnfranked.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR37 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR38 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.TrustDistributionFranked.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR38 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR39 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.FrankingCredits.FrankingCreditShareReceivedIndirectly.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR39 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR40 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.TrustDistributionOther.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR40 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR41 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.EmployerAssessable.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR41 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR42 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.PersonalAssessable.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR42 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR43 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.EmployerContributionsTaxFileNumberNotQuoted.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR43 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR44 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.ContributionsExcludedByTrustee.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR44 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR45 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.ReducedContributions.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR45 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR46 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationContribution.LiabilityTransferToLifeInsuranceCompanyOrPooledSuperannuationTrustAssessable.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR46 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR186 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.ForeignExchangeGains.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR186 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR47 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Other.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR47 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR48 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Other.Code", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR48 = registeringParties[0].Value;
               }
               // Setup result.FITR49 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.AssessableIncomeDueToFundTaxStatusChange.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR49 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR50 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.NonArmsLengthOtherNet.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR50 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR200 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxConcession.PensionIncomeExemptDeduction.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR200 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR54 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Remuneration.WagesandSalaries.Payments.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR54 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR55 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.CapitalWorksDeduction.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR55 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR56 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.DepreciationAllowableDeduction.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR56 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR57 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.PremiumsDeathOrDisability.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR57 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR59 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.Investment.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR59 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR190 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.Operating.ManagementExpense.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR190 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR188 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.Operating.AdministrativeExpense.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR188 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR61 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.ForestryManagedInvestmentSchemeDeduction.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR61 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR187 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.ForeignExchangeLosses.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR187 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR62 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.DeductibleOther.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR62 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR63 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.DeductibleOther.Code", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR63 = registeringParties[0].Value;
               }
               // Setup result.FITR64 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Deduction.TaxLossesDeducted.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR64 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR65 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Taxable.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR65 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR182 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TotalTaxOnTaxableIncome.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR182 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR181 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TFNNotQuotedContributionsTax.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR181 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR66 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxableGross.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR66 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR67 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.InternationalDealings.TaxOffset.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR67 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR68 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetsAndRebatesTotal.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR68 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR189 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetNonRefundableNonCarryForward.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR189 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR183 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.SubtotalTaxPayable.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR183 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR215 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetNonRefundableCarryForward.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR215 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR216 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetCarriedForwardSubTotal.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR216 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR73 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.FrankingCredits.Refundable.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR73 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR131 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetTFNNotQuoted.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR131 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR133 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetEntitlementForNationalRentalAffordabilityScheme.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR133 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR206 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetExplorationCredits.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR206 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR184 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TotalRefundableTaxOffsets.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR184 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR199 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Payable.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR199 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR69 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.AAMInterestSection102.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR69 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR70 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Interest.EarlyPaymentCredit.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR70 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR71 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldFromForeignResidents.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR71 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR72 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.PayAsYouGoWithholding.CreditForAmountsWithheldTFNNotQuotedAndABNNotQuoted.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR72 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR175 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.PayAsYouGoWithholding.CreditForTaxWithheldFromCloselyHeldTrustShareReceivedIndirectly.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR175 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR132 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TaxOffsetCalculatedInterestTFNNotQuoted.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR132 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR209 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.PayAsYouGoWithholding.CreditForCapitalGainsWithheldFromForeignResidents.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR209 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR201 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Deduction.CreditsEligibleTotal.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR201 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR185 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.TotalRemainderOfRefundableTaxOffsets.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR185 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR74 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.LiabilityInstalmentsTotal.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR74 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR75 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.PayableOrRefundableTotal.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR75 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR83 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Equity.NetAssetsCalculated.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR83 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR84 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Superannuation.TransferredAssessable.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR84 = ToBoolean(registeringParties[0].Value);
               }
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Transferee", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  result.TransfereeCollectionExists = true;
                  result.TransfereeCollectionCount = populated.Count();
                  if (populated != null && populated.Count() > 0)
                  {
                     result.TransfereeCollection = new List<FITR2021.Transferee>();
                     for (var ai = 0; ai < populated.Count(); ++ai)
                     {
                        var Transferee_RP = populated.ElementAt(ai);
                        var Transferee_RPMap = Transferee_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                        var Transferee = new FITR2021.Transferee();
                        result.TransfereeCollection.Add(Transferee);
                        Transferee.OccurrenceIndex = ai+1;
                        if (Transferee_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails", out element)) nestedPopulated = element.Occurrences; else nestedPopulated = null;
                        if (nestedPopulated != null)
                        {
                           Transferee.Transferee_OrganisationNameDetailsCollectionExists = true;
                           Transferee.Transferee_OrganisationNameDetailsCollectionCount = nestedPopulated.Count();
                           var Transferee_OrganisationNameDetailsCollection_MN_C = nestedPopulated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.OrganisationalNameType.Code" && te.Value == "MN") && ce.ChildElements.Any(te => te.Name == "OrganisationNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context)));
                           if (Transferee_OrganisationNameDetailsCollection_MN_C != null && Transferee_OrganisationNameDetailsCollection_MN_C.Count() > 0)
                           {
                              var Transferee_OrganisationNameDetailsCollection_MN_C_RP = Transferee_OrganisationNameDetailsCollection_MN_C.ElementAt(0);
                              var Transferee_OrganisationNameDetailsCollection_MN_C_RPMap = Transferee_OrganisationNameDetailsCollection_MN_C_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                              // Setup Transferee properties
                              Transferee.Transferee_OrganisationNameDetailsCollection_MN_C_RPExists = true;
                              Transferee.Transferee_OrganisationNameDetailsCollection_MN_C_RPCount = Transferee_OrganisationNameDetailsCollection_MN_C.Count();
                              Transferee.Transferee_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex = Transferee_OrganisationNameDetailsCollection_MN_C_RP.OccurrenceIndex + 1;
                              Transferee.Transferee_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex = Transferee_OrganisationNameDetailsCollection_MN_C.Last().OccurrenceIndex + 1;
                              // Setup Transferee properties and Transferee.FITR170
                              if (Transferee_OrganisationNameDetailsCollection_MN_C_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalNameType.Code", out element))
                              {
                                 if (!element.IsNil) Transferee.FITR170 = element.Value;
                              }
                              // Setup Transferee properties and Transferee.FITR196
                              if (Transferee_OrganisationNameDetailsCollection_MN_C_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.Currency.Code", out element))
                              {
                                 if (!element.IsNil) Transferee.FITR196 = element.Value;
                              }
                              // Setup Transferee properties and Transferee.FITR85
                              if (Transferee_OrganisationNameDetailsCollection_MN_C_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationNameDetails.OrganisationalName.Text", out element))
                              {
                                 if (!element.IsNil) Transferee.FITR85 = element.Value;
                              }
                           }
                        }
                        if (validationMode) ValidateRPTransferee_OrganisationNameDetailsCollection(errors, nestedPopulated, sbrRPContexts, result);
                        // Setup Transferee properties and Transferee.FITR86
                        if (Transferee_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Identifiers.AustralianBusinessNumber.Identifier", out element))
                        {
                           if (!element.IsNil) Transferee.FITR86 = element.Value;
                        }
                        // Setup Transferee properties and Transferee.FITR87
                        if (Transferee_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Superannuation.TransferredAssessable.Amount", out element))
                        {
                           if (!element.IsNil) Transferee.FITR87 = decimal.Parse(element.Value);
                        }
                        // Setup Transferee properties and Transferee.FITR88
                        if (Transferee_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Superannuation.MarketValueTransfer.Amount", out element))
                        {
                           if (!element.IsNil) Transferee.FITR88 = decimal.Parse(element.Value);
                        }
                     }
                  }
               }
               // Setup result.FITR89 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Superannuation.MarketValueTotal.Amount", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR89 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR90 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.RelatedPartiesTransactions.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR90 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR91 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.RelatedPartiesTransactionsExcessAggregateValue.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR91 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR92 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.DirectOrIndirectOverseasInterest.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR92 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR93 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.ForeignSourceIncomeExcessAggregateValue.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR93 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR94 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}InternationalDealings.TransactionsWithTaxHavenCountries.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR94 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR95 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxConcession.ClaimedExemptCurrentPensionIncomeAndCertificateObtained.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR95 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR96 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Deduction.ClaimedDeathOrDisabilityDeductionWhichRequiresCertificate.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR96 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR97 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}IncomeTax.Deduction.ClaimedDeathOrDisabilityDeductionCertificateObtained.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR97 = ToBoolean(registeringParties[0].Value);
               }
               // Setup result.FITR98 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}SuperannuationPayment.PaymentsToContributingEmployersAndAssociates.Indicator", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR98 = ToBoolean(registeringParties[0].Value);
               }
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  var TrueAndCorrect = populated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "Declaration.StatementType.Code" && te.Value == "TrueAndCorrect" && sbrRPContexts.Contains(te.Context)));
                  if (TrueAndCorrect != null && TrueAndCorrect.Count() > 0)
                  {
                     var TrueAndCorrect_RP = TrueAndCorrect.ElementAt(0);
                     var TrueAndCorrect_RPMap = TrueAndCorrect_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                     // Setup result.DeclarationCollection_TrueAndCorrect_RP properties
                     result.DeclarationCollection_TrueAndCorrect_RPExists = true;
                     result.DeclarationCollection_TrueAndCorrect_RPCount = TrueAndCorrect.Count();
                     result.DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex = TrueAndCorrect_RP.OccurrenceIndex + 1;
                     result.DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex = TrueAndCorrect.Last().OccurrenceIndex + 1;
                     // Setup result.DeclarationCollection_TrueAndCorrect_RP properties and result.FITR161
                     if (TrueAndCorrect_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementType.Code", out element))
                     {
                        if (!element.IsNil) result.FITR161 = element.Value;
                     }
                     // Setup result.DeclarationCollection_TrueAndCorrect_RP properties and result.FITR162
                     if (TrueAndCorrect_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.StatementAccepted.Indicator", out element))
                     {
                        if (!element.IsNil) result.FITR162 = ToBoolean(element.Value);
                     }
                     // Setup result.DeclarationCollection_TrueAndCorrect_RP properties and result.FITR122
                     if (TrueAndCorrect_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Statement.Text", out element))
                     {
                        if (!element.IsNil) result.FITR122 = element.Value;
                     }
                     // Setup result.DeclarationCollection_TrueAndCorrect_RP properties and result.FITR123
                     if (TrueAndCorrect_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.Signature.Date", out element))
                     {
                        if (!element.IsNil) result.FITR123 = DateTime.Parse(element.Value);
                     }
                     // Setup result.DeclarationCollection_TrueAndCorrect_RP properties and result.FITR160
                     if (TrueAndCorrect_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Declaration.SignatoryIdentifier.Text", out element))
                     {
                        if (!element.IsNil) result.FITR160 = element.Value;
                     }
                     if (TrueAndCorrect_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName", out element)) nestedPopulated = element.Occurrences; else nestedPopulated = null;
                     if (nestedPopulated != null)
                     {
                        var DeclarationSignatory = nestedPopulated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonUnstructuredName.Usage.Code" && te.Value == "DeclarationSignatory" && sbrRPContexts.Contains(te.Context)));
                        if (DeclarationSignatory != null && DeclarationSignatory.Count() > 0)
                        {
                           var DeclarationSignatory_PersonUnstructuredNameCollection_RP = DeclarationSignatory.ElementAt(0);
                           var DeclarationSignatory_PersonUnstructuredNameCollection_RPMap = DeclarationSignatory_PersonUnstructuredNameCollection_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                           // Setup result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RP properties
                           result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPExists = true;
                           result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount = DeclarationSignatory.Count();
                           result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPOccurrenceIndex = DeclarationSignatory_PersonUnstructuredNameCollection_RP.OccurrenceIndex + 1;
                           result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex = DeclarationSignatory.Last().OccurrenceIndex + 1;
                           // Setup result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RP properties and result.FITR166
                           if (DeclarationSignatory_PersonUnstructuredNameCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.Usage.Code", out element))
                           {
                              if (!element.IsNil) result.FITR166 = element.Value;
                           }
                           // Setup result.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RP properties and result.FITR167
                           if (DeclarationSignatory_PersonUnstructuredNameCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonUnstructuredName.FullName.Text", out element))
                           {
                              if (!element.IsNil) result.FITR167 = element.Value;
                           }
                        }
                     }
                     if (validationMode) ValidateRPDeclaration_PersonUnstructuredNameCollection(errors, nestedPopulated, sbrRPContexts, result);
                  }
               }
               if (validationMode) ValidateRPDeclarationCollection(errors, populated, sbrRPContexts, result);
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  var LGL_Contact_C = populated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.PersonNameType.Code" && te.Value == "LGL") && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Usage.Code" && te.Value == "Contact") && ce.ChildElements.Any(te => te.Name == "PersonNameDetails.Currency.Code" && te.Value == "C" && sbrRPContexts.Contains(te.Context)));
                  if (LGL_Contact_C != null && LGL_Contact_C.Count() > 0)
                  {
                     var LGL_Contact_C_PersonNameDetailsCollection_RP = LGL_Contact_C.ElementAt(0);
                     var LGL_Contact_C_PersonNameDetailsCollection_RPMap = LGL_Contact_C_PersonNameDetailsCollection_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_RP properties
                     result.PersonNameDetailsCollection_LGL_Contact_C_RPExists = true;
                     result.PersonNameDetailsCollection_LGL_Contact_C_RPCount = LGL_Contact_C.Count();
                     result.PersonNameDetailsCollection_LGL_Contact_C_RPOccurrenceIndex = LGL_Contact_C_PersonNameDetailsCollection_RP.OccurrenceIndex + 1;
                     result.PersonNameDetailsCollection_LGL_Contact_C_RPLastOccurrenceIndex = LGL_Contact_C.Last().OccurrenceIndex + 1;
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_RP properties and result.FITR138
                     if (LGL_Contact_C_PersonNameDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.PersonNameType.Code", out element))
                     {
                        if (!element.IsNil) result.FITR138 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_RP properties and result.FITR140
                     if (LGL_Contact_C_PersonNameDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Usage.Code", out element))
                     {
                        if (!element.IsNil) result.FITR140 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_RP properties and result.FITR139
                     if (LGL_Contact_C_PersonNameDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Currency.Code", out element))
                     {
                        if (!element.IsNil) result.FITR139 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_RP properties and result.FITR102
                     if (LGL_Contact_C_PersonNameDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.Title.Text", out element))
                     {
                        if (!element.IsNil) result.FITR102 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_RP properties and result.FITR104
                     if (LGL_Contact_C_PersonNameDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.NameSuffix.Text", out element))
                     {
                        if (!element.IsNil) result.FITR104 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_RP properties and result.FITR103
                     if (LGL_Contact_C_PersonNameDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.FamilyName.Text", out element))
                     {
                        if (!element.IsNil) result.FITR103 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_RP properties and result.FITR105
                     if (LGL_Contact_C_PersonNameDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.GivenName.Text", out element))
                     {
                        if (!element.IsNil) result.FITR105 = element.Value;
                     }
                     // Setup result.PersonNameDetailsCollection_LGL_Contact_C_RP properties and result.FITR106
                     if (LGL_Contact_C_PersonNameDetailsCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}PersonNameDetails.OtherGivenName.Text", out element))
                     {
                        if (!element.IsNil) result.FITR106 = element.Value;
                     }
                  }
               }
               if (validationMode) ValidateRPPersonNameDetailsCollection(errors, populated, sbrRPContexts, result);
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContactTelephone", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  var _03 = populated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "ElectronicContact.Telephone.Usage.Code" && te.Value == "03" && sbrRPContexts.Contains(te.Context)));
                  if (_03 != null && _03.Count() > 0)
                  {
                     var _03_ElectronicContactTelephoneCollection_RP = _03.ElementAt(0);
                     var _03_ElectronicContactTelephoneCollection_RPMap = _03_ElectronicContactTelephoneCollection_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                     // Setup result.ElectronicContactTelephoneCollection_03_RP properties
                     result.ElectronicContactTelephoneCollection_03_RPExists = true;
                     result.ElectronicContactTelephoneCollection_03_RPCount = _03.Count();
                     result.ElectronicContactTelephoneCollection_03_RPOccurrenceIndex = _03_ElectronicContactTelephoneCollection_RP.OccurrenceIndex + 1;
                     result.ElectronicContactTelephoneCollection_03_RPLastOccurrenceIndex = _03.Last().OccurrenceIndex + 1;
                     // Setup result.ElectronicContactTelephoneCollection_03_RP properties and result.FITR141
                     if (_03_ElectronicContactTelephoneCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Usage.Code", out element))
                     {
                        if (!element.IsNil) result.FITR141 = element.Value;
                     }
                     // Setup result.ElectronicContactTelephoneCollection_03_RP properties and result.FITR142
                     if (_03_ElectronicContactTelephoneCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.ServiceLine.Code", out element))
                     {
                        if (!element.IsNil) result.FITR142 = element.Value;
                     }
                     // Setup result.ElectronicContactTelephoneCollection_03_RP properties and result.FITR107
                     if (_03_ElectronicContactTelephoneCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Area.Code", out element))
                     {
                        if (!element.IsNil) result.FITR107 = element.Value;
                     }
                     // Setup result.ElectronicContactTelephoneCollection_03_RP properties and result.FITR108
                     if (_03_ElectronicContactTelephoneCollection_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.Telephone.Minimal.Number", out element))
                     {
                        if (!element.IsNil) result.FITR108 = element.Value;
                     }
                  }
               }
               if (validationMode) ValidateRPElectronicContactTelephoneCollection(errors, populated, sbrRPContexts, result);
               if (parentElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContactElectronicMail", out element)) populated = element.Occurrences; else populated = null;
               if (populated != null)
               {
                  result.ElectronicContactElectronicMailCollectionExists = true;
                  result.ElectronicContactElectronicMailCollectionCount = populated.Count();
                  var _03 = populated.Where(ce => ce.ChildElements != null && ce.ChildElements.Any(te => te.Name == "ElectronicContact.ElectronicMail.Usage.Code" && te.Value == "03" && sbrRPContexts.Contains(te.Context)));
                  if (_03 != null && _03.Count() > 0)
                  {
                     var ElectronicContactElectronicMailCollection_03_RP = _03.ElementAt(0);
                     var ElectronicContactElectronicMailCollection_03_RPMap = ElectronicContactElectronicMailCollection_03_RP.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
                     // Setup result.ElectronicContactElectronicMailCollection_03_RP properties
                     result.ElectronicContactElectronicMailCollection_03_RPExists = true;
                     result.ElectronicContactElectronicMailCollection_03_RPCount = _03.Count();
                     result.ElectronicContactElectronicMailCollection_03_RPOccurrenceIndex = ElectronicContactElectronicMailCollection_03_RP.OccurrenceIndex + 1;
                     result.ElectronicContactElectronicMailCollection_03_RPLastOccurrenceIndex = _03.Last().OccurrenceIndex + 1;
                     // Setup result.ElectronicContactElectronicMailCollection_03_RP properties and result.FITR158
                     if (ElectronicContactElectronicMailCollection_03_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.ElectronicMail.Usage.Code", out element))
                     {
                        if (!element.IsNil) result.FITR158 = element.Value;
                     }
                     // Setup result.ElectronicContactElectronicMailCollection_03_RP properties and result.FITR109
                     if (ElectronicContactElectronicMailCollection_03_RPMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}ElectronicContact.ElectronicMail.Address.Text", out element))
                     {
                        if (!element.IsNil) result.FITR109 = element.Value;
                     }
                  }
               }
               if (validationMode) ValidateRPElectronicContactElectronicMailCollection(errors, populated, sbrRPContexts, result);
               // Setup result.FITR110 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Report.CompletionHours.Number", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR110 = decimal.Parse(registeringParties[0].Value);
               }
               // Setup result.FITR202 property
               if (sbrRPElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}RegulatoryDisclosures.GeneralInformationAboutFinancialStatements.Text", out registeringParties))
               {
                  if (!registeringParties[0].IsNil) result.FITR202 = registeringParties[0].Value;
               }
            }
         }
         var sbrRPInstantContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Instant && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty"))).ToList();
         var sbrRPInstantElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPInstantContexts != null && sbrRPInstantContexts.Count() > 0)
         {
            context = sbrRPInstantContexts.First();
            result.RPInstantId = context.Id;
            result.RPInstantIdentifier = context.EntityIdentifier;
            result.RPInstantIdentifierScheme = context.EntityScheme;
            result.RPInstantCount = sbrRPInstantContexts.Count();
            result.RPInstantExists = true;
            result.RPInstantOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPInstantLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPInstantContexts.Last()) + 1;
            if (result.RPInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPInstantIdentifierTFN = result.RPInstantIdentifier;
            result.RPInstantInstantDate = ((SBRInstantPeriod)context.Period).InstantAsDateObject;
            sbrRPInstantElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPInstantContexts.Count(); index++)
            {
               context = sbrRPInstantContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPInstantElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPInstantElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPInstantElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR208 property
               if (sbrRPInstantElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}OrganisationControl.RegisteredMember.Count", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR208 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }
         var sbrRPJAUSContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}InternationalJurisdictionDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Australian")))).ToList();
         var sbrRPJAUSElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPJAUSContexts != null && sbrRPJAUSContexts.Count() > 0)
         {
            context = sbrRPJAUSContexts.First();
            result.RPJAUSId = context.Id;
            result.RPJAUSIdentifier = context.EntityIdentifier;
            result.RPJAUSIdentifierScheme = context.EntityScheme;
            result.RPJAUSCount = sbrRPJAUSContexts.Count();
            result.RPJAUSExists = true;
            result.RPJAUSOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPJAUSLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPJAUSContexts.Last()) + 1;
            if (result.RPJAUSIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPJAUSIdentifierTFN = result.RPJAUSIdentifier;
            result.RPJAUSStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.RPJAUSEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrRPJAUSElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPJAUSContexts.Count(); index++)
            {
               context = sbrRPJAUSContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPJAUSElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPJAUSElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPJAUSElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR52 property
               if (sbrRPJAUSElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.Interest.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR52 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }
         var sbrRPJFOREIGNContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}InternationalJurisdictionDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Foreign")))).ToList();
         var sbrRPJFOREIGNElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPJFOREIGNContexts != null && sbrRPJFOREIGNContexts.Count() > 0)
         {
            context = sbrRPJFOREIGNContexts.First();
            result.RPJFOREIGNId = context.Id;
            result.RPJFOREIGNIdentifier = context.EntityIdentifier;
            result.RPJFOREIGNIdentifierScheme = context.EntityScheme;
            result.RPJFOREIGNCount = sbrRPJFOREIGNContexts.Count();
            result.RPJFOREIGNExists = true;
            result.RPJFOREIGNOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPJFOREIGNLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPJFOREIGNContexts.Last()) + 1;
            if (result.RPJFOREIGNIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPJFOREIGNIdentifierTFN = result.RPJFOREIGNIdentifier;
            result.RPJFOREIGNStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.RPJFOREIGNEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrRPJFOREIGNElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPJFOREIGNContexts.Count(); index++)
            {
               context = sbrRPJFOREIGNContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPJFOREIGNElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPJFOREIGNElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPJFOREIGNElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR27 property
               if (sbrRPJFOREIGNElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Gross.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR27 = decimal.Parse(reportingParties[0].Value);
               }
               // Setup result.FITR28 property
               if (sbrRPJFOREIGNElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.Net.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR28 = decimal.Parse(reportingParties[0].Value);
               }
               // Setup result.FITR53 property
               if (sbrRPJFOREIGNElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.Interest.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR53 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }
         var sbrRPTOFAContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}FinancialArrangementTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}TOFA")))).ToList();
         var sbrRPTOFAElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPTOFAContexts != null && sbrRPTOFAContexts.Count() > 0)
         {
            context = sbrRPTOFAContexts.First();
            result.RPTOFAId = context.Id;
            result.RPTOFAIdentifier = context.EntityIdentifier;
            result.RPTOFAIdentifierScheme = context.EntityScheme;
            result.RPTOFACount = sbrRPTOFAContexts.Count();
            result.RPTOFAExists = true;
            result.RPTOFAOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPTOFALastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPTOFAContexts.Last()) + 1;
            if (result.RPTOFAIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPTOFAIdentifierTFN = result.RPTOFAIdentifier;
            result.RPTOFAStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.RPTOFAEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrRPTOFAElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPTOFAContexts.Count(); index++)
            {
               context = sbrRPTOFAContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPTOFAElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPTOFAElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPTOFAElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR134 property
               if (sbrRPTOFAElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.GainsTotal.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR134 = decimal.Parse(reportingParties[0].Value);
               }
               // Setup result.FITR135 property
               if (sbrRPTOFAElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Expense.LossesTotal.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR135 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }
         var sbrRPClosingContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}OpeningAndClosingBalanceDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Closing")))).ToList();
         var sbrRPClosingElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPClosingContexts != null && sbrRPClosingContexts.Count() > 0)
         {
            context = sbrRPClosingContexts.First();
            result.RPClosingId = context.Id;
            result.RPClosingIdentifier = context.EntityIdentifier;
            result.RPClosingIdentifierScheme = context.EntityScheme;
            result.RPClosingCount = sbrRPClosingContexts.Count();
            result.RPClosingExists = true;
            result.RPClosingOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPClosingLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPClosingContexts.Last()) + 1;
            if (result.RPClosingIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPClosingIdentifierTFN = result.RPClosingIdentifier;
            result.RPClosingStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.RPClosingEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrRPClosingElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPClosingContexts.Count(); index++)
            {
               context = sbrRPClosingContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPClosingElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPClosingElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPClosingElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR76 property
               if (sbrRPClosingElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR76 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }
         var sbrRPClosingInstantContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Instant && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}OpeningAndClosingBalanceDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Closing")))).ToList();
         var sbrRPClosingInstantElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPClosingInstantContexts != null && sbrRPClosingInstantContexts.Count() > 0)
         {
            context = sbrRPClosingInstantContexts.First();
            result.RPClosingInstantId = context.Id;
            result.RPClosingInstantIdentifier = context.EntityIdentifier;
            result.RPClosingInstantIdentifierScheme = context.EntityScheme;
            result.RPClosingInstantCount = sbrRPClosingInstantContexts.Count();
            result.RPClosingInstantExists = true;
            result.RPClosingInstantOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPClosingInstantLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPClosingInstantContexts.Last()) + 1;
            if (result.RPClosingInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPClosingInstantIdentifierTFN = result.RPClosingInstantIdentifier;
            result.RPClosingInstantInstantDate = ((SBRInstantPeriod)context.Period).InstantAsDateObject;
            sbrRPClosingInstantElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPClosingInstantContexts.Count(); index++)
            {
               context = sbrRPClosingInstantContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPClosingInstantElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPClosingInstantElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPClosingInstantElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR207 property
               if (sbrRPClosingInstantElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Capital.Losses.CarriedForward.Net.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR207 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }
         var sbrRPCFCLCContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}CountryOfResidencyCFCClassificationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ListedCountry")))).ToList();
         var sbrRPCFCLCElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPCFCLCContexts != null && sbrRPCFCLCContexts.Count() > 0)
         {
            context = sbrRPCFCLCContexts.First();
            result.RPCFCLCId = context.Id;
            result.RPCFCLCIdentifier = context.EntityIdentifier;
            result.RPCFCLCIdentifierScheme = context.EntityScheme;
            result.RPCFCLCCount = sbrRPCFCLCContexts.Count();
            result.RPCFCLCExists = true;
            result.RPCFCLCOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPCFCLCLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPCFCLCContexts.Last()) + 1;
            if (result.RPCFCLCIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPCFCLCIdentifierTFN = result.RPCFCLCIdentifier;
            result.RPCFCLCStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.RPCFCLCEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrRPCFCLCElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPCFCLCContexts.Count(); index++)
            {
               context = sbrRPCFCLCContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPCFCLCElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPCFCLCElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPCFCLCElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR78 property
               if (sbrRPCFCLCElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.InternationalDealings.Attributed.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR78 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }
         var sbrRPCFCUCContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}CountryOfResidencyCFCClassificationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}UnlistedCountry")))).ToList();
         var sbrRPCFCUCElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPCFCUCContexts != null && sbrRPCFCUCContexts.Count() > 0)
         {
            context = sbrRPCFCUCContexts.First();
            result.RPCFCUCId = context.Id;
            result.RPCFCUCIdentifier = context.EntityIdentifier;
            result.RPCFCUCIdentifierScheme = context.EntityScheme;
            result.RPCFCUCCount = sbrRPCFCUCContexts.Count();
            result.RPCFCUCExists = true;
            result.RPCFCUCOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPCFCUCLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPCFCUCContexts.Last()) + 1;
            if (result.RPCFCUCIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPCFCUCIdentifierTFN = result.RPCFCUCIdentifier;
            result.RPCFCUCStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.RPCFCUCEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrRPCFCUCElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPCFCUCContexts.Count(); index++)
            {
               context = sbrRPCFCUCContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPCFCUCElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPCFCUCElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPCFCUCElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR80 property
               if (sbrRPCFCUCElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}Income.InternationalDealings.Attributed.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR80 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }
         var sbrRPLimitedPartnersContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}EarlyInvestorDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}LimitedPartners")))).ToList();
         var sbrRPLimitedPartnersElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPLimitedPartnersContexts != null && sbrRPLimitedPartnersContexts.Count() > 0)
         {
            context = sbrRPLimitedPartnersContexts.First();
            result.RPLimitedPartnersId = context.Id;
            result.RPLimitedPartnersIdentifier = context.EntityIdentifier;
            result.RPLimitedPartnersIdentifierScheme = context.EntityScheme;
            result.RPLimitedPartnersCount = sbrRPLimitedPartnersContexts.Count();
            result.RPLimitedPartnersExists = true;
            result.RPLimitedPartnersOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPLimitedPartnersLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPLimitedPartnersContexts.Last()) + 1;
            if (result.RPLimitedPartnersIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPLimitedPartnersIdentifierTFN = result.RPLimitedPartnersIdentifier;
            result.RPLimitedPartnersStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.RPLimitedPartnersEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrRPLimitedPartnersElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPLimitedPartnersContexts.Count(); index++)
            {
               context = sbrRPLimitedPartnersContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPLimitedPartnersElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPLimitedPartnersElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPLimitedPartnersElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR213 property
               if (sbrRPLimitedPartnersElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxOffsetClaim.NonRefundableOther.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR213 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }
         var sbrRPInvestorContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}EarlyInvestorDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Investor")))).ToList();
         var sbrRPInvestorElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPInvestorContexts != null && sbrRPInvestorContexts.Count() > 0)
         {
            context = sbrRPInvestorContexts.First();
            result.RPInvestorId = context.Id;
            result.RPInvestorIdentifier = context.EntityIdentifier;
            result.RPInvestorIdentifierScheme = context.EntityScheme;
            result.RPInvestorCount = sbrRPInvestorContexts.Count();
            result.RPInvestorExists = true;
            result.RPInvestorOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPInvestorLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPInvestorContexts.Last()) + 1;
            if (result.RPInvestorIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPInvestorIdentifierTFN = result.RPInvestorIdentifier;
            result.RPInvestorStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.RPInvestorEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrRPInvestorElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPInvestorContexts.Count(); index++)
            {
               context = sbrRPInvestorContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPInvestorElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPInvestorElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPInvestorElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR214 property
               if (sbrRPInvestorElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxOffsetClaim.NonRefundableOther.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR214 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }
         var sbrRPInvestorYPreviousContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 3 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}EarlyInvestorDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Investor")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}YPrevious")))).ToList();
         var sbrRPInvestorYPreviousElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPInvestorYPreviousContexts != null && sbrRPInvestorYPreviousContexts.Count() > 0)
         {
            context = sbrRPInvestorYPreviousContexts.First();
            result.RPInvestorYPreviousId = context.Id;
            result.RPInvestorYPreviousIdentifier = context.EntityIdentifier;
            result.RPInvestorYPreviousIdentifierScheme = context.EntityScheme;
            result.RPInvestorYPreviousCount = sbrRPInvestorYPreviousContexts.Count();
            result.RPInvestorYPreviousExists = true;
            result.RPInvestorYPreviousOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPInvestorYPreviousLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPInvestorYPreviousContexts.Last()) + 1;
            if (result.RPInvestorYPreviousIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPInvestorYPreviousIdentifierTFN = result.RPInvestorYPreviousIdentifier;
            result.RPInvestorYPreviousStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.RPInvestorYPreviousEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrRPInvestorYPreviousElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPInvestorYPreviousContexts.Count(); index++)
            {
               context = sbrRPInvestorYPreviousContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPInvestorYPreviousElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPInvestorYPreviousElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPInvestorYPreviousElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR218 property
               if (sbrRPInvestorYPreviousElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxOffsetClaim.NonRefundableOther.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR218 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }
         var sbrRPLimitedPartnersYPreviousContexts = defaultTypedSegmentContextsMap.Where(c => c.Period != null && c.Period.PeriodType == SBRPeriod_PeriodType.Duration && c.Segment != null && c.Segment.ExplicitOrTypedDimensionDomains.Count == 3 && (c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}ReportPartyTypeDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}EarlyInvestorDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}LimitedPartners")) && c.Segment.ExplicitOrTypedDimensionDomains.Any(dd => dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.Explicit && dd.Dimension.EndsWith("}RelativePeriodDurationDimension") && ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}YPrevious")))).ToList();
         var sbrRPLimitedPartnersYPreviousElements = new Dictionary<string, IList<SBRElement>>();
         if (sbrRPLimitedPartnersYPreviousContexts != null && sbrRPLimitedPartnersYPreviousContexts.Count() > 0)
         {
            context = sbrRPLimitedPartnersYPreviousContexts.First();
            result.RPLimitedPartnersYPreviousId = context.Id;
            result.RPLimitedPartnersYPreviousIdentifier = context.EntityIdentifier;
            result.RPLimitedPartnersYPreviousIdentifierScheme = context.EntityScheme;
            result.RPLimitedPartnersYPreviousCount = sbrRPLimitedPartnersYPreviousContexts.Count();
            result.RPLimitedPartnersYPreviousExists = true;
            result.RPLimitedPartnersYPreviousOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, context) + 1;
            result.RPLimitedPartnersYPreviousLastOccurrenceIndex = Array.IndexOf(defaultTypedSegmentContextsMap, sbrRPLimitedPartnersYPreviousContexts.Last()) + 1;
            if (result.RPLimitedPartnersYPreviousIdentifierScheme == "http://www.pribeza.gov.au/tfn") result.RPLimitedPartnersYPreviousIdentifierTFN = result.RPLimitedPartnersYPreviousIdentifier;
            result.RPLimitedPartnersYPreviousStartDate = ((SBRDurationPeriod)context.Period).DurationStartAsDateObject;
            result.RPLimitedPartnersYPreviousEndDate = ((SBRDurationPeriod)context.Period).DurationEndAsDateObject;
            sbrRPLimitedPartnersYPreviousElements = new Dictionary<string, IList<SBRElement>>();
            for (var index = 0; index < sbrRPLimitedPartnersYPreviousContexts.Count(); index++)
            {
               context = sbrRPLimitedPartnersYPreviousContexts.ElementAt(index);
               elements = sbrDocument.ElementsByContextId[context.Id];
               if (elements != null)
                  for (i = 0; i < elements.Count(); ++i)
                  {
                     element = elements[i];
                     if (element == null || element.IsInTuple) continue;
                     if (sbrRPLimitedPartnersYPreviousElements.ContainsKey("{" + element.Namespace + "}" + element.Name))
                        sbrRPLimitedPartnersYPreviousElements["{" + element.Namespace + "}" + element.Name].Add(element);
                     else
                        sbrRPLimitedPartnersYPreviousElements.Add("{" + element.Namespace + "}" + element.Name, new List<SBRElement> { element });
                  }
               // Setup result.FITR217 property
               if (sbrRPLimitedPartnersYPreviousElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fitr}TaxOffsetClaim.NonRefundableOther.Amount", out reportingParties))
               {
                  if (!reportingParties[0].IsNil) result.FITR217 = decimal.Parse(reportingParties[0].Value);
               }
            }
         }

         return result;
      }
   }
}
