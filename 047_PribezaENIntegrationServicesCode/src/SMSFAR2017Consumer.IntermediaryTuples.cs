/*
 * Validates the intermediary tuple collections of an SMSFAR2017 report: declarations, person
 * names, organisation names and telephones. Each failed rule adds a ProcessMessageDocument to a
 * list the caller supplies. Every method walks its tuples and keeps only those whose first child
 * element has a context in the supplied contexts. It then reads named child values from the
 * tuple's PopulatedChildElementsMap, treating nil elements as absent, and applies fixed code
 * checks. Apart from the errors list and the report, the methods share no state, so they can run
 * in any order.
 */
using Au.Gov.Sbr.Xbrl.Metadata;
using DocumentInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.ServiceModel;
using DataContracts;





namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2017Consumer
    {
      #region Validation Of Complex Elements

      /// <summary>
      /// Checks each intermediary declaration tuple against two rules. Rule 438061 fires once per
      /// matching tuple whose statement type code is not "TrueAndCorrect" while report.INTExists is
      /// true. Rule 436288 fires at most once per call, when an intermediary exists and
      /// report.DeclarationCollection_TrueAndCorrect_INTCount is not 1. Example: an intermediary
      /// with two matching tuples, both "TrueAndCorrect", and a count of 2 gives no 438061 errors
      /// and a single 436288 error located on the first tuple.
      /// </summary>
      protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
    {
        // Records the rule identifiers already reported during this call, so a rule judged on the
        // whole collection is reported once rather than once per tuple. The set is created fresh
        // on each call, so separate calls do not share it.
        HashSet<string> ruleDictAML = new HashSet<string>();
        // A null collection adds no errors, and the method returns without touching the report.
        if (tupleCollection != null)
        {
            foreach(var tuple in tupleCollection)
            {
                // Tuples with no child elements are skipped, and so is every tuple when contexts
                // is null. The Count check also makes the ChildElements[0] lookup below safe.
                if (tuple.ChildElements != null && tuple.ChildElements.Count != 0 && contexts != null)
                {
                    // Check the first child element for a matching context (all the child elements should have it)
                    if (contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // refs maps namespaced element names to the tuple's populated children. A
                        // key that is missing leaves the matching subtmpelm variable null, and
                        // that null later selects the fallback error location.
                        var refs = tuple.PopulatedChildElementsMap;
                        SBRElement subtmpelm = null;
                        string statementTypeCode = null;
                        // statementTypeCode stays null when the element is missing or nil. Null is
                        // never equal to "TrueAndCorrect", so both cases fail rule 438061 in the
                        // same way as a wrong code.
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.StatementType.Code", out subtmpelm)) 
                        {
                            if (!subtmpelm.IsNil)
                            {
                                statementTypeCode = subtmpelm.Value;
                            }
                        }
                        SBRElement subtmpelm1 = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.StatementAccepted.Indicator", out subtmpelm1)) 
                        {
                            if (!subtmpelm1.IsNil)
                            {
								ToBoolean(subtmpelm1.Value);
                            }
                        }
                        SBRElement subtmpelm2 = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.SignatoryIdentifier.Text", out subtmpelm2)) 
                        {
                            if (!subtmpelm2.IsNil)
                            {
                                _ = subtmpelm2.Value;
                            }
                        }
                        SBRElement subtmpelm3 = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.Statement.Text", out subtmpelm3)) 
                        {
                            if (!subtmpelm3.IsNil)
                            {
                                _ = subtmpelm3.Value;
                            }
                        }
                        SBRElement subtmpelm4 = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}Declaration.Signature.Date", out subtmpelm4)) 
                        {
                            if (!subtmpelm4.IsNil)
                            {
                                // DateTime.Parse throws a FormatException for text it cannot read
                                // as a date under the current culture. Such a value ends the
                                // method with an exception rather than adding an error document,
                                // and any later tuples go unchecked.
                                DateTime.Parse(subtmpelm4.Value);
                            }
                        }
                        
                        // The comparison is ordinal and case-sensitive, so "trueandcorrect" fails.
                        // When report.INTExists is false, no tuple is checked, whatever its code.
                        if (report.INTExists && statementTypeCode != "TrueAndCorrect") 
                        {
                            // The location points at the statement type element when the tuple has
                            // one. Otherwise it is the tuple's derived location followed by
                            // "/tns:Declaration.StatementType.Code", so a missing element is still
                            // reported where it was expected.
                            var doc = new ProcessMessageDocument {Code = "CMN.PRIBEZA.GEN.438061",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Declaration statement type code is required.",
                        LongDescription = "If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\".",
                        Location = subtmpelm != null ? DeriveSbrElementLocation(subtmpelm, false) : DeriveSbrElementLocation(tuple, true) + "/tns:Declaration.StatementType.Code",
                        Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438061"}}};
                            // The submitted code, which may be null, is attached as parameter
                            // SMSFAR270 after the RuleIdentifier parameter set in the initializer.
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR270", Value = statementTypeCode } );
                            errors.Add(doc);
                        }
                        // The set is checked first, so once this rule has fired, later tuples skip
                        // it. The count comes from the report, not from the tuples walked here, so
                        // every tuple would give the same answer.
                        if (!ruleDictAML.Contains("VR.PRIBEZA.SMSFAR.436288") && report.INTExists && report.DeclarationCollection_TrueAndCorrect_INTCount != 1) 
                        {
                            // The identifier is recorded before the document is built, which keeps
                            // any later tuple in this call from adding a second 436288 error.
                            ruleDictAML.Add("VR.PRIBEZA.SMSFAR.436288");
                            // This location is always the tuple's own location plus the statement
                            // type element name, even when that element exists. This differs from
                            // the fallback logic used for 438061.
                            var doc = new ProcessMessageDocument {Code = "CMN.PRIBEZA.SMSFAR.436288",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "If there is an intermediary, there must be a single declaration by them.",
                        Location = DeriveSbrElementLocation(tuple, false) + "/tns:Declaration.StatementType.Code",
                        Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436288"}}};
                            errors.Add(doc);
                        }
						
                    }
                }
            }
        }
    }

    /// <summary>
    /// Checks each intermediary person name tuple against three rules: currency code present
    /// (410183), name type code present (410216), and the combination "LGL", "C" and "Contact"
    /// (436294). Example: a tuple with currency "C" and name type "LGL" but no usage code gets only
    /// 436294, with SMSFAR274 null. A tuple with none of the three codes gets all three errors.
    /// </summary>
    protected virtual void ValidateINTPersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
    {
        HashSet<string> ruleDictAML = new HashSet<string>();
        if (tupleCollection != null)
        {
            foreach(var tuple in tupleCollection)
            {
                if (tuple.ChildElements != null && tuple.ChildElements.Count != 0 && contexts != null)
                {
                    // Check the first child element for a matching context (all the child elements should have it)
                    if (contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var refs = tuple.PopulatedChildElementsMap;                  
                        // inc is set true here and nothing in this method changes it, so every
                        // rule it guards runs for each matching tuple.
                        bool inc = true;
                        SBRElement subtmpelm = null;
                        // Each code variable stays null when its element is missing or nil, and
                        // the presence and combination rules below read these variables.
                        string currencyCode = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Currency.Code", out subtmpelm)) 
                        {
                            if (!subtmpelm.IsNil)
                            {
                                currencyCode = subtmpelm.Value;
                            }
                        }
                        SBRElement subtmpelm1 = null;
                        string nameTypeCode = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.PersonNameType.Code", out subtmpelm1)) 
                        {
                            if (!subtmpelm1.IsNil)
                            {
                                nameTypeCode = subtmpelm1.Value;
                            }
                        }
                        SBRElement subtmpelm2 = null;
                        string usageCode = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Usage.Code", out subtmpelm2)) 
                        {
                            if (!subtmpelm2.IsNil)
                            {
                                usageCode = subtmpelm2.Value;
                            }
                        }
                        SBRElement subtmpelm3 = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Title.Text", out subtmpelm3)) 
                        {
                            if (!subtmpelm3.IsNil)
                            {
                                _ = subtmpelm3.Value;
                            }
                        }
                        SBRElement subtmpelm4 = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.NameSuffix.Text", out subtmpelm4)) 
                        {
                            if (!subtmpelm4.IsNil)
                            {
                                _ = subtmpelm4.Value;
                            }
                        }
                        SBRElement subtmpelm5 = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.FamilyName.Text", out subtmpelm5)) 
                        {
                            if (!subtmpelm5.IsNil)
                            {
                                _ = subtmpelm5.Value;
                            }
                        }
                        SBRElement subtmpelm6 = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.GivenName.Text", out subtmpelm6)) 
                        {
                            if (!subtmpelm6.IsNil)
                            {
                                _ = subtmpelm6.Value;
                            }
                        }
                        SBRElement subtmpelm7 = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.OtherGivenName.Text", out subtmpelm7)) 
                        {
                            if (!subtmpelm7.IsNil)
                            {
                                _ = subtmpelm7.Value;
                            }
                        }

                        // IsNullOrWhiteSpace also treats an empty or blank value such as " " as
                        // missing. Such a value then fails both this rule and the combined rule
                        // 436294.
                        if (inc && string.IsNullOrWhiteSpace(currencyCode)) 
                        {
                            var doc = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.410183",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Person Name Currency Code must be present",
                        Location = subtmpelm != null ? DeriveSbrElementLocation(subtmpelm, false) : DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.Currency.Code",
                        Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410183"}}
                        };
                            // The value is attached even when null or blank, so the message
                            // records what was actually submitted.
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR275", Value = currencyCode } );
                            errors.Add(doc);
                        }
                        // The name type code has the same presence test as the currency code, with
                        // its own rule and location. A tuple missing both gets two separate
                        // errors.
                        if (inc && string.IsNullOrWhiteSpace(nameTypeCode)) 
                        {
                            var doc = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.410216",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Person NameType code must be present",
                        Location = subtmpelm1 != null ? DeriveSbrElementLocation(subtmpelm1, false) : DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.PersonNameType.Code",
                        Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410216"}}
                        };
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR273", Value = nameTypeCode } );
                            errors.Add(doc);
                        }
                        
                        // All three comparisons are ordinal and exact, and any one mismatch fires
                        // the rule. For example, "lgl" fails, and so does a missing usage code.
                        // The error is placed on the family name element, or on the tuple path
                        // plus "PersonNameDetails.FamilyName.Text" when that element is missing.
                        if (inc && (nameTypeCode != "LGL" || currencyCode != "C" || usageCode != "Contact")) 
                        {
                            var doc = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.SMSFAR.436294",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Individual name Type code, Currency code and Usage code must be present and correct",
                        LongDescription = "Each person name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error",
                        Location = subtmpelm5 != null ? DeriveSbrElementLocation(subtmpelm5, false) : DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.FamilyName.Text",
                        Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.SMSFAR.436294"}}
                            };
                            // The name type, currency and usage codes are each attached as their
                            // own parameter, null included, so one message shows the whole
                            // combination that failed.
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR273", Value = nameTypeCode } );
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR275", Value = currencyCode } );
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR274", Value = usageCode } );
                            errors.Add(doc);
                        }
						
                    }
                }
            }
        }
    }

    /// <summary>
    /// Checks each intermediary organisation name tuple against four rules: currency present
    /// (410140), name type present (410147), currency 'C' or 'P' (430850), and name type "MN" with
    /// currency "C" (438006). Example: currency "p" with type "MN" passes 430850 because that check
    /// ignores case, but fails 438006, which needs an exact "C". Currency "X" fails both. A missing
    /// currency fails 410140 and 438006 but not 430850.
    /// </summary>
    protected virtual void ValidateINTOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
    {
        HashSet<string> ruleDictAML = new HashSet<string>();
        if (tupleCollection != null)
        {
            foreach(var tuple in tupleCollection)
            {
                if (tuple.ChildElements != null && tuple.ChildElements.Count != 0 && contexts != null)
                {
                    // Check the first child element for a matching context (all the child elements should have it)
                    if (contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var refs = tuple.PopulatedChildElementsMap;                  
                        // inc is set true here and never changed in this method, so the rules
                        // guarded by it apply to every matching tuple.
                        bool inc = true;
                        SBRElement subtmpelm = null;
                        string currencyCode = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.Currency.Code", out subtmpelm)) 
                        {
                            if (!subtmpelm.IsNil)
                            {
                                currencyCode = subtmpelm.Value;
                            }
                        }
                        SBRElement subtmpelm1 = null;
                        string nameTypeCode = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalNameType.Code", out subtmpelm1)) 
                        {
                            if (!subtmpelm1.IsNil)
                            {
                                nameTypeCode = subtmpelm1.Value;
                            }
                        }
                        SBRElement subtmpelm2 = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalName.Text", out subtmpelm2)) 
                        {
                            if (!subtmpelm2.IsNil)
                            {
                                _ = subtmpelm2.Value;
                            }
                        }

                        // Blank or whitespace-only values count as missing, just as a nil or
                        // absent element does.
                        if (inc && string.IsNullOrWhiteSpace(currencyCode)) 
                        {
                            var doc = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.410140",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Organisation Name Currency Code must be present",
                        Location = subtmpelm != null ? DeriveSbrElementLocation(subtmpelm, false) : DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.Currency.Code",
                        Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410140"}}
                        };
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR318", Value = currencyCode } );
                            errors.Add(doc);
                        }
                        // The name type code is tested for presence on its own. A missing code
                        // also fails 438006 below, so the same tuple gets two errors for it.
                        if (inc && string.IsNullOrWhiteSpace(nameTypeCode)) 
                        {
                            var doc = new ProcessMessageDocument
                        {
                            Code = "CMN.PRIBEZA.GEN.410147",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Name Type Code must be present if Name of the Interposed Entity is present.",
                        Location = subtmpelm1 != null ? DeriveSbrElementLocation(subtmpelm1, false) : DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalNameType.Code",
                        Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.410147"}}
                        };
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR276", Value = nameTypeCode } );
                            errors.Add(doc);
                        }
                        
                        // The non-blank guard keeps a missing currency from being reported a
                        // second time here. The anchored pattern with IgnoreCase accepts exactly
                        // one character, C or P in either case, so "CP" or " C" fail.
                        if (!string.IsNullOrWhiteSpace(currencyCode) && !(IsMatch(currencyCode, "^(C|P)$", RegexOptions.IgnoreCase))) 
                        {
                            var doc = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.430850",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Orgnaisation name Currency code must be 'C' or 'P'",
                        LongDescription = "Organisation Name Details Currency Code must be 'C' for current organisation name or 'P' for previous organisation name",
                        Location = subtmpelm != null ? DeriveSbrElementLocation(subtmpelm, false) : DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.Currency.Code",
                        Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.430850"}}
                            };
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR318", Value = currencyCode } );
                            errors.Add(doc);
                        }
                        // Both comparisons are ordinal and exact. A previous-name currency "P"
                        // passes 430850 yet still fails here, and so does a lowercase "c". The
                        // error is placed on the organisation name element, or on the tuple path
                        // when that element is missing.
                        if (inc && (nameTypeCode != "MN" || currencyCode != "C")) 
                        {
                            var doc = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.438006",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'.",
                        Location = subtmpelm2 != null ? DeriveSbrElementLocation(subtmpelm2, false) : DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438006"}}
                            };
                            // Both codes are attached, including nulls, so the message shows which
                            // half of the pair was wrong.
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR276", Value = nameTypeCode } );
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR318", Value = currencyCode } );
                            errors.Add(doc);
                        }
						
                    }
                }
            }
        }
    }

    /// <summary>
    /// Checks each intermediary telephone tuple against one combined rule, 432016: a number must be
    /// present, the usage code must be exactly "03", and the service line must be "01" or "02".
    /// Example: number present, usage "03" and service line "2" fails, because the anchored pattern
    /// needs both digits. Usage "3" also fails the exact comparison. The area code is read but no
    /// rule here checks it.
    /// </summary>
    protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2017 report)
    {
        HashSet<string> ruleDictAML = new HashSet<string>();
        if (tupleCollection != null)
        {
            foreach(var tuple in tupleCollection)
            {
                if (tuple.ChildElements != null && tuple.ChildElements.Count != 0 && contexts != null)
                {
                    // Check the first child element for a matching context (all the child elements should have it)
                    if (contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var refs = tuple.PopulatedChildElementsMap;                  
                        // inc is set true here and nothing in this method changes it, so the
                        // combined rule runs for every matching tuple.
                        bool inc = true;
                        SBRElement subtmpelm = null;
                        // minimalNumber stays null only when the number element is missing or nil.
                        // The rule below tests it only against null, so an empty string counts as
                        // present.
                        string minimalNumber = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Minimal.Number", out subtmpelm)) 
                        {
                            if (!subtmpelm.IsNil)
                            {
                                minimalNumber = subtmpelm.Value;
                            }
                        }
                        SBRElement subtmpelm1 = null;
                        string usageCode = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Usage.Code", out subtmpelm1)) 
                        {
                            if (!subtmpelm1.IsNil)
                            {
                                usageCode = subtmpelm1.Value;
                            }
                        }
                        SBRElement subtmpelm2 = null;
                        string serviceLineCode = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.ServiceLine.Code", out subtmpelm2)) 
                        {
                            if (!subtmpelm2.IsNil)
                            {
                                serviceLineCode = subtmpelm2.Value;
                            }
                        }
                        SBRElement subtmpelm3 = null;
                        if (refs.TryGetValue("{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Area.Code", out subtmpelm3)) 
                        {
                            if (!subtmpelm3.IsNil)
                            {
                                _ = subtmpelm3.Value;
                            }
                        }
                        
                        // The conditions are joined by OR, so the first one that fails is enough
                        // to fire the rule, and one error covers all three problems. The usage
                        // comparison is ordinal. IgnoreCase makes no difference to the digit-only
                        // service line pattern.
                        if (inc && (minimalNumber == null || usageCode != "03" || !(IsMatch(serviceLineCode, "^(01|02)$", RegexOptions.IgnoreCase)))) 
                        {
                            // The location points at the number element when it exists, otherwise
                            // at the tuple path plus the number element name, even when the real
                            // problem is the usage or service line code.
                            var doc = new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.432016",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Telephone must include number, usage code '03' and service line code '01' or '02'.",
                        LongDescription = "A telephone must include the number, a usage code of '03' - contact, and a service line code of '01' - Mobile or '02' - Landline or fixed line. An two digit area code should be provided for a landline.",
                        Location = subtmpelm != null ? DeriveSbrElementLocation(subtmpelm, false) : DeriveSbrElementLocation(tuple, true) + "/tns:ElectronicContact.Telephone.Minimal.Number",
                        Parameters = new ProcessMessageParameters {new ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.432016"}}
                            };
                            // The number, usage code and service line code are each attached as
                            // their own parameter, nulls included, so the message shows which part
                            // of the telephone failed.
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR184", Value = minimalNumber } );
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR263", Value = usageCode } );
                            doc.Parameters.Add(new ProcessMessageParameter { Name = "SMSFAR266", Value = serviceLineCode } );
                            errors.Add(doc);
                        }
						
                    }
                }
            }
        }
    }


    #endregion

	}
}
