/*
 * Checks tuples of a TRT2021 report against single-value rules and collects a
 * ProcessMessageDocument for each tuple that fails. The checking methods all take the same path.
 * They skip a null tuple collection and keep only tuples whose first child lies in one of the
 * given contexts. They read the tuple's populated children by namespace-qualified name and turn
 * each non-nil child into a string, nullable bool or nullable DateTime. Then they AND one test
 * into an accepted flag. A failed test appends an Error-severity message whose Location points at
 * a chosen child, or at the tuple path plus that child's tag when the child is absent. Its
 * parameters carry a RuleIdentifier and, in the INT methods, the offending values. The methods
 * share no state and write only to the errors list they are given, so callers can run them in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataContracts;
using Au.Gov.Sbr.Xbrl.Metadata;

using Pribeza.CD.Inbound.TRT202102;
using System.Collections;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    public partial class TRT2021Consumer
    {
        /// <summary>
        /// Requires the usage code of each in-context tuple to equal "DeclarationSignatory"
        /// exactly. The == comparison on strings is ordinal and case-sensitive, so
        /// "declarationsignatory" fails. A missing or nil usage code leaves tUsageCode null, and
        /// that fails too. The full name is read but plays no part in the check. At most one
        /// message is added per tuple, and messages follow tuple order.
        /// </summary>
        protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            IDictionary<string, SBRElement> populatedChildElement = null;
            HashSet<string> uniqueCodes = new HashSet<string>();
            // A null collection adds nothing to errors; an empty one simply loops zero times.
            if (tupleCollection != null)
            {
              bool containsElement;
              bool? tStatementAccepted;
			  ProcessMessageDocument processMessageDocument; ProcessMessageParameter processMessageParameter;

                foreach (SBRElement tuple in tupleCollection)
                {
                    // A tuple is checked only if it has at least one child and that first child's
                    // context is among contexts. The Count test guards the [0] index, and a null
                    // contexts skips every tuple. Contains here is the LINQ extension on
                    // IEnumerable, so matching uses the context type's default equality.
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // Keys in this map are qualified names of the form "{namespace}localName",
                        // so each lookup below must spell namespace and element name exactly. A
                        // child that is not in the map simply fails TryGetValue.
                        IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;

                        bool accepted = true;

                        SBRElement tUsageCodeElement = null;
                        String tUsageCode = null;

                        SBRElement tFullName_TextElement = null;
                        String tFullName_Text = null;


                        // On a miss, TryGetValue sets the out variable to null, so an element
                        // variable is null only when the child is absent. A child that is present
                        // but nil is still kept as the element while its value stays null. The
                        // Location choice in the failure branch depends on this difference.
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.Usage.Code", out tUsageCodeElement))
                           {
                        if(!tUsageCodeElement.IsNil)
                        tUsageCode = tUsageCodeElement.Value;
						}
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.FullName.Text", out tFullName_TextElement))
                           {
                        if(!tFullName_TextElement.IsNil)
                        tFullName_Text = tFullName_TextElement.Value;
						}


                        // << 000002
                        //TRT395  - Unstructured name has a usage code of DeclarationSignatory
                        accepted &= tUsageCode == "DeclarationSignatory";

                        // On failure the location uses the usage code child's own path when it
                        // exists. When the child is missing, it uses the tuple's path with
                        // "/tns:PersonUnstructuredName.Usage.Code" appended. The raw usage code,
                        // possibly null, is sent as parameter TRT395.
                        if (!accepted)
						{ processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.436279", Severity = ProcessMessageSeverity.Error, Description = "Declaration name must have a usage code of 'DeclarationSignatory'"  } ; processMessageDocument.Location = (tUsageCodeElement == null ) ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonUnstructuredName.Usage.Code" :  DeriveSbrElementLocation(tUsageCodeElement, false) ;  processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.436279" } };processMessageDocument.Parameters.Add(new ProcessMessageParameter(){ Name = "TRT395", Value = tUsageCode}); errors.Add(processMessageDocument) ;}


                    }
                }
            }
        }
        /// <summary>
        /// Applies one rule to INT declaration tuples: when report.INTExists is true, the statement
        /// type code must be exactly "TrueAndCorrect". With INTExists false, every tuple passes
        /// whatever its code. With INTExists true, "TrueAndCorrect" passes, while "trueandcorrect",
        /// a nil code or an absent code each add one message.
        /// </summary>
        protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            IDictionary<string, SBRElement> populatedChildElement = null;
            HashSet<string> uniqueCodes = new HashSet<string>();
            if (tupleCollection != null)
            {
              bool containsElement;
              bool? tStatementAccepted;
			  ProcessMessageDocument processMessageDocument; ProcessMessageParameter processMessageParameter;

                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;

                        bool accepted = true;

                        SBRElement tStatementTypeCodeElement = null;
                        String tStatementTypeCode = null;

                        SBRElement tStatementAcceptedIndicatorElement = null;
                        bool? tStatementAcceptedIndicator = null;

                        SBRElement tStatementTextElement = null;
                        String tStatementText = null;

                        SBRElement tSignatureDateElement = null;
                        DateTime? tSignatureDate = null;

                        SBRElement tSignatoryIdentifierTextElement = null;
                        String tSignatoryIdentifierText = null;


						// All five declaration children are read before the rule runs, although
						// only the statement type code enters the test.
						if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.StatementType.Code", out tStatementTypeCodeElement)) 
                           {
                        if (!tStatementTypeCodeElement.IsNil)
                        tStatementTypeCode = tStatementTypeCodeElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.StatementAccepted.Indicator", out tStatementAcceptedIndicatorElement)) 
                           {
                        // ToBoolean runs only for non-nil elements, so tStatementAcceptedIndicator stays null when
                        // the indicator is absent or nil.
                        if (!tStatementAcceptedIndicatorElement.IsNil)
                        tStatementAcceptedIndicator = ToBoolean(tStatementAcceptedIndicatorElement.Value);
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.Statement.Text", out tStatementTextElement)) 
                           {
                        if (!tStatementTextElement.IsNil)
                        tStatementText = tStatementTextElement.Value;
						}

                        // DateTime.Parse reads the text with the current culture and throws
                        // FormatException on text it cannot parse. A malformed signature date
                        // therefore ends the method before the rule below runs for this tuple or
                        // any later one.
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.Signature.Date", out tSignatureDateElement)) 
                           {
                        if (!tSignatureDateElement.IsNil)
						tSignatureDate = DateTime.Parse(tSignatureDateElement.Value);
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.SignatoryIdentifier.Text", out tSignatoryIdentifierTextElement)) 
                           {
                        if (!tSignatoryIdentifierTextElement.IsNil)
                        tSignatoryIdentifierText = tSignatoryIdentifierTextElement.Value;
						}


                        // The OR short-circuits, so an INTExists of false accepts the tuple
                        // without looking at the code. Only when INTExists is true does the
                        // ordinal string comparison decide.
                        accepted &= (!report.INTExists) || tStatementTypeCode == "TrueAndCorrect";
                        // The message code and RuleIdentifier share the number 438061. The
                        // statement type code, possibly null, is sent as TRT390. The location
                        // targets the statement type code child, or the tuple path plus its tag
                        // when that child is absent.
                        if (!accepted)
						{ processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438061", Severity = ProcessMessageSeverity.Error, Description = "Declaration statement type code is required.", LongDescription = "If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\"."  } ; processMessageDocument.Location = (tStatementTypeCodeElement == null ) ? DeriveSbrElementLocation(tuple, true) + "/tns:Declaration.StatementType.Code" :  DeriveSbrElementLocation(tStatementTypeCodeElement, false) ;  processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438061" } };processMessageDocument.Parameters.Add(new ProcessMessageParameter(){ Name = "TRT390", Value = tStatementTypeCode}); errors.Add(processMessageDocument) ;}

                    }
                }
            }
        }
        /// <summary>
        /// Has the same shape as the declaration-name check, but here the required usage code is
        /// exactly "Contact". "Contact" passes, while "contact", "DeclarationSignatory", a nil code
        /// or a missing code each add one message, 438080.
        /// </summary>
        protected virtual void ValidateINTPersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            IDictionary<string, SBRElement> populatedChildElement = null;
            HashSet<string> uniqueCodes = new HashSet<string>();
            if (tupleCollection != null)
            {
			  ProcessMessageDocument processMessageDocument; ProcessMessageParameter processMessageParameter;

                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;

                        bool accepted = true;

                        SBRElement tUsageCodeElement = null;
                        String tUsageCode = null;

                        SBRElement tFullName_TextElement = null;
                        String tFullName_Text = null;


						// Both lookups follow the nil rule used throughout. A present but nil
						// child keeps its element, so the location points at it, but its value
						// stays null and fails the comparison below.
						if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.Usage.Code", out tUsageCodeElement)) 
                           {
                        if (!tUsageCodeElement.IsNil)
                        tUsageCode = tUsageCodeElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.FullName.Text", out tFullName_TextElement)) 
                           {
                        if (!tFullName_TextElement.IsNil)
                        tFullName_Text = tFullName_TextElement.Value;
						}

                        // Comparing a null string to "Contact" yields false, so an absent or nil
                        // usage code makes accepted false without any exception.
                        accepted &= (tUsageCode == "Contact");

                        // The usage code value is sent as TRT397 together with RuleIdentifier
                        // VR.PRIBEZA.GEN.438080. The location falls back to the tuple path plus
                        // "/tns:PersonUnstructuredName.Usage.Code" when the child is missing.
                        if (!accepted)
						{ processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438080", Severity = ProcessMessageSeverity.Error, Description = "Intermediary contact name must have a Usage code of 'Contact'", LongDescription = "The unstructured person name for the Intermediary contact must include a Usage Code of 'Contact'. Please contact your software vendor in order to rectify this error."  } ; processMessageDocument.Location = (tUsageCodeElement == null ) ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonUnstructuredName.Usage.Code" :  DeriveSbrElementLocation(tUsageCodeElement, false) ;  processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438080" } };processMessageDocument.Parameters.Add(new ProcessMessageParameter(){ Name = "TRT397", Value = tUsageCode}); errors.Add(processMessageDocument) ;}

                    }
                }
            }
        }
        /// <summary>
        /// Checks INT telephone tuples in two parts. The usage code must be exactly "03", and the
        /// service line code must satisfy the anchored pattern ^(01|02)$ passed to IsMatch with
        /// IgnoreCase. The area code and number are read, but neither enters the test; the number
        /// element only decides where the message points.
        /// </summary>
        protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            IDictionary<string, SBRElement> populatedChildElement = null;
            HashSet<string> uniqueCodes = new HashSet<string>();
            if (tupleCollection != null)
            {
              bool containsElement;
              bool? tStatementAccepted;
			  ProcessMessageDocument processMessageDocument; ProcessMessageParameter processMessageParameter;

                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;

                        bool accepted = true;

                        SBRElement tUsageElement = null;
                        String tUsage = null;

                        SBRElement tServiceLineNumberElement = null;
                        String tServiceLineNumber = null;

                        SBRElement tAreaElement = null;
                        String tArea = null;

                        SBRElement tNumberElement = null;
                        String tNumber = null;


						// The service line value comes from
						// ElectronicContact.Telephone.ServiceLine.Code and is stored in
						// tServiceLineNumber. The number itself comes from
						// ElectronicContact.Telephone.Minimal.Number.
						if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Usage.Code", out tUsageElement)) 
                           {
                        if (!tUsageElement.IsNil)
                        tUsage = tUsageElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.ServiceLine.Code", out tServiceLineNumberElement)) 
                           {
                        if (!tServiceLineNumberElement.IsNil)
                        tServiceLineNumber = tServiceLineNumberElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Area.Code", out tAreaElement)) 
                           {
                        if (!tAreaElement.IsNil)
                        tArea = tAreaElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Minimal.Number", out tNumberElement)) 
                           {
                        if (!tNumberElement.IsNil)
                        tNumber = tNumberElement.Value;
						}


                        // << 000007
                        //TRT335  - Telephone usage code value is a valid code
                        accepted &= !(tUsage != "03" || !IsMatch(tServiceLineNumber, @"^(01|02)$", RegexOptions.IgnoreCase));
                        
                        // The negated OR above is the same as tUsage == "03" &&
                        // IsMatch(tServiceLineNumber, ...). Usage "03" with service line "02"
                        // passes. Usage "03" with "03", or usage "01" with "01", fails, and the
                        // anchors keep "012" from matching. The location points at the minimal
                        // number child, not at either code tested. Both values are sent, as TRT335
                        // and TRT334.
                        if (!accepted)
						{ processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.500131", Severity = ProcessMessageSeverity.Error, Description = "Telephone must include usage code '03' and service line code '01' or '02'."  } ; processMessageDocument.Location = (tNumberElement == null ) ? DeriveSbrElementLocation(tuple, true) + "/tns:ElectronicContact.Telephone.Minimal.Number" :  DeriveSbrElementLocation(tNumberElement, false) ;  processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500131" } };processMessageDocument.Parameters.Add(new ProcessMessageParameter(){ Name = "TRT335", Value = tUsage}); processMessageDocument.Parameters.Add(new ProcessMessageParameter(){ Name = "TRT334", Value = tServiceLineNumber}); errors.Add(processMessageDocument) ;}
						
                    }
                }
            }
        }

	
		// << 000001
        protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            // Walks the tuples with the same null and context guards as the other methods and
            // builds the populated-child map. It applies no test, so it adds nothing to errors.
            IDictionary<string, SBRElement> populatedChildElement = null;
            HashSet<string> uniqueCodes = new HashSet<string>();
            if (tupleCollection != null)
            {
            	foreach (SBRElement tuple in tupleCollection)
            	{
                	if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                	{
                    	IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;
                    }
                }
            }
        }
        // >>

        // << 000002
        protected virtual void ValidateRPOrganisationNameDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            // Requires the organisational name type code to fit the pattern ^(MN|MTR)$, passed to
            // IsMatch with IgnoreCase. Under Regex rules "MN" and "mtr" match, while "MNX" and "M"
            // do not, because the anchors demand a whole-string match. The currency code and name
            // are read as well; the name child only fixes the message location.
            IDictionary<string, SBRElement> populatedChildElement = null;
            HashSet<string> uniqueCodes = new HashSet<string>();
            if (tupleCollection != null)
            {
              bool containsElement;
              bool? tStatementAccepted;
			  ProcessMessageDocument processMessageDocument; ProcessMessageParameter processMessageParameter;

                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;

                        bool accepted = true;

                        SBRElement tUsageCodeElement = null;
                        String tUsageCode = null;

                        SBRElement tCurrencyCodeElement = null;
                        String tCurrencyCode = null;

                        SBRElement tNameElement = null;
                        String tName = null;


                        // The name type code is read from
                        // OrganisationNameDetails.OrganisationalNameType.Code and held in
                        // tUsageCode, the only value the rule below tests.
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalNameType.Code", out tUsageCodeElement))
                           {
                        if(!tUsageCodeElement.IsNil)
                        tUsageCode = tUsageCodeElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.Currency.Code", out tCurrencyCodeElement))
                           {
                        if(!tCurrencyCodeElement.IsNil)
                        tCurrencyCode = tCurrencyCodeElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalName.Text", out tNameElement))
                           {
                        if(!tNameElement.IsNil)
                        tName = tNameElement.Value;
						}
            
                        // << 000008
                        // Organisation name type code must be 'MN' or 'MTR'
                        accepted &= IsMatch(tUsageCode, @"^(MN|MTR)$", RegexOptions.IgnoreCase);
                        
                        // The message carries only the RuleIdentifier parameter, with no value.
                        // The location is the name text child, or the tuple path plus
                        // "/tns:OrganisationNameDetails.OrganisationalName.Text" when that child
                        // is absent, even though the name type code is the value tested.
                        if (!accepted)
						{ processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.TRT.432595", Severity = ProcessMessageSeverity.Error, Description = "Organisation Name Type code must be 'MN' or 'MTR'" , LongDescription = "A non-individual name must have the Name Type code 'MN' (main) or 'MTR' (main trading name). Please contact your software vendor in order to rectify this error." } ; processMessageDocument.Location = (tNameElement == null ) ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" :  DeriveSbrElementLocation(tNameElement, false) ;  processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432595" } };errors.Add(processMessageDocument) ;}

                    }
                }
            }
        }


	
		// << 000012
        protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            // Checks each RP address tuple's currency code against ^(C|P)$, passed to IsMatch with
            // IgnoreCase. Under Regex rules "c" or "P" match, while "CP" or "X" do not. Twelve
            // values are read, but tCurrency is the only one that enters the check.
            IDictionary<string, SBRElement> populatedChildElement = null;
            HashSet<string> uniqueCodes = new HashSet<string>();
            if (tupleCollection != null)
            {
              bool containsElement;
              bool? tStatementAccepted;
			  ProcessMessageDocument processMessageDocument; ProcessMessageParameter processMessageParameter;

                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;

                        bool accepted = true;

                        SBRElement tCurrencyElement = null;
                        String tCurrency = null;

                        SBRElement tOverseasElement = null;
                        bool? tOverseas = null;

                        SBRElement tUsageElement = null;
                        String tUsage = null;

                        SBRElement tLine1Element = null;
                        String tLine1 = null;

                        SBRElement tLine2Element = null;
                        String tLine2 = null;

                        SBRElement tLine3Element = null;
                        String tLine3 = null;

                        SBRElement tLine4Element = null;
                        String tLine4 = null;

                        SBRElement tLocalityElement = null;
                        String tLocality = null;

                        SBRElement tPostcodeElement = null;
                        String tPostcode = null;

                        SBRElement tStateElement = null;
                        String tState = null;

                        SBRElement tCountryNameElement = null;
                        String tCountryName = null;

                        SBRElement tCountryCodeElement = null;
                        String tCountryCode = null;


                        // Each lookup below repeats one pattern: an absent key leaves the element
                        // null, and a nil child leaves the value null.
                        // AddressDetails.OverseasAddress.Indicator is the only value converted,
                        // through ToBoolean; the rest stay strings.
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Currency.Code", out tCurrencyElement))
                           {
                        if(!tCurrencyElement.IsNil)
                        tCurrency = tCurrencyElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.OverseasAddress.Indicator", out tOverseasElement))
                           {
                        if(!tOverseasElement.IsNil)
                        tOverseas = ToBoolean(tOverseasElement.Value);
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Usage.Code", out tUsageElement))
                           {
                        if(!tUsageElement.IsNil)
                        tUsage = tUsageElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line1.Text", out tLine1Element))
                           {
                        if(!tLine1Element.IsNil)
                        tLine1 = tLine1Element.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line2.Text", out tLine2Element))
                           {
                        if(!tLine2Element.IsNil)
                        tLine2 = tLine2Element.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line3.Text", out tLine3Element))
                           {
                        if(!tLine3Element.IsNil)
                        tLine3 = tLine3Element.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line4.Text", out tLine4Element))
                           {
                        if(!tLine4Element.IsNil)
                        tLine4 = tLine4Element.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.LocalityName.Text", out tLocalityElement))
                           {
                        if(!tLocalityElement.IsNil)
                        tLocality = tLocalityElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Postcode.Text", out tPostcodeElement))
                           {
                        if(!tPostcodeElement.IsNil)
                        tPostcode = tPostcodeElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.StateOrTerritory.Code", out tStateElement))
                           {
                        if(!tStateElement.IsNil)
                        tState = tStateElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.CountryName.Text", out tCountryNameElement))
                           {
                        if(!tCountryNameElement.IsNil)
                        tCountryName = tCountryNameElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Country.Code", out tCountryCodeElement))
                           {
                        if(!tCountryCodeElement.IsNil)
                        tCountryCode = tCountryCodeElement.Value;
						}


                        // << 000017
                        // Address currency code must be 'C' or 'P'
                        accepted &= IsMatch(tCurrency, @"^(C|P)$", RegexOptions.IgnoreCase);
                        
                        // On failure the message code CMN.PRIBEZA.GEN.428202 is paired with
                        // RuleIdentifier VR.PRIBEZA.TRT.432795, and no value parameter is added.
                        // The location is the currency child, or the tuple path plus
                        // "/tns:AddressDetails.Currency.Code" when that child is absent.
                        if (!accepted)
						{ processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.428202", Severity = ProcessMessageSeverity.Error, Description = "Address currency code must be \"C\" or \"P\"" } ; processMessageDocument.Location = (tCurrencyElement == null ) ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Currency.Code" :  DeriveSbrElementLocation(tCurrencyElement, false) ;  processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432795" } };		    errors.Add(processMessageDocument) ;}

                        // >>
                    }
                }
            }
        }
        // >>

        // << 000013
        protected virtual void ValidateRPAddressDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2021 report)
        {
            // Reads the same twelve address values as the currency check but tests the usage code
            // instead. The pattern is ^(POS|BUS)$, passed to IsMatch with IgnoreCase. Under Regex
            // rules "POS" or "bus" match, while "POSTAL" does not because of the end anchor.
            IDictionary<string, SBRElement> populatedChildElement = null;
            HashSet<string> uniqueCodes = new HashSet<string>();
            if (tupleCollection != null)
            {
              bool containsElement;
              bool? tStatementAccepted;
			  ProcessMessageDocument processMessageDocument; ProcessMessageParameter processMessageParameter;

                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;

                        bool accepted = true;

                        SBRElement tUsageElement = null;
                        String tUsage = null;

                        SBRElement tCurrencyElement = null;
                        String tCurrency = null;

                        SBRElement tOverseasElement = null;
                        bool? tOverseas = null;

                        SBRElement tLine1Element = null;
                        String tLine1 = null;

                        SBRElement tLine2Element = null;
                        String tLine2 = null;

                        SBRElement tLine3Element = null;
                        String tLine3 = null;

                        SBRElement tLine4Element = null;
                        String tLine4 = null;

                        SBRElement tLocalityElement = null;
                        String tLocality = null;

                        SBRElement tPostcodeElement = null;
                        String tPostcode = null;

                        SBRElement tStateElement = null;
                        String tState = null;

                        SBRElement tCountryNameElement = null;
                        String tCountryName = null;

                        SBRElement tCountryCodeElement = null;
                        String tCountryCode = null;


                        // tUsage is the only value the rule below tests. The Line1 element still
                        // matters, because the failure location is built from it.
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Usage.Code", out tUsageElement))
                           {
                        if(!tUsageElement.IsNil)
                        tUsage = tUsageElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Currency.Code", out tCurrencyElement))
                           {
                        if(!tCurrencyElement.IsNil)
                        tCurrency = tCurrencyElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.OverseasAddress.Indicator", out tOverseasElement))
                           {
                        if(!tOverseasElement.IsNil)
                        tOverseas = ToBoolean(tOverseasElement.Value);
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line1.Text", out tLine1Element))
                           {
                        if(!tLine1Element.IsNil)
                        tLine1 = tLine1Element.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line2.Text", out tLine2Element))
                           {
                        if(!tLine2Element.IsNil)
                        tLine2 = tLine2Element.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line3.Text", out tLine3Element))
                           {
                        if(!tLine3Element.IsNil)
                        tLine3 = tLine3Element.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line4.Text", out tLine4Element))
                           {
                        if(!tLine4Element.IsNil)
                        tLine4 = tLine4Element.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.LocalityName.Text", out tLocalityElement))
                           {
                        if(!tLocalityElement.IsNil)
                        tLocality = tLocalityElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Postcode.Text", out tPostcodeElement))
                           {
                        if(!tPostcodeElement.IsNil)
                        tPostcode = tPostcodeElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.StateOrTerritory.Code", out tStateElement))
                           {
                        if(!tStateElement.IsNil)
                        tState = tStateElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.CountryName.Text", out tCountryNameElement))
                           {
                        if(!tCountryNameElement.IsNil)
                        tCountryName = tCountryNameElement.Value;
						}

                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Country.Code", out tCountryCodeElement))
                           {
                        if(!tCountryCodeElement.IsNil)
                        tCountryCode = tCountryCodeElement.Value;
						}


						
                        // << 000022
                        // Address usage code must be 'POS' or 'BUS'
                        accepted &= IsMatch(tUsage, @"^(POS|BUS)$", RegexOptions.IgnoreCase);
                        
                        // On failure the location targets the Line1 child, or the tuple path plus
                        // "/tns:AddressDetails.Line1.Text" when Line1 is absent, rather than the
                        // usage code child that was tested. The message code and RuleIdentifier
                        // share 432596, and no value parameter is added.
                        if (!accepted)
						{ processMessageDocument = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.TRT.432596", Severity = ProcessMessageSeverity.Error, Description = "Address usage code must be 'POS' or 'BUS'", LongDescription = "An address must have a Usage code 'POS' (postal) or 'BUS' (business). Please contact your software vendor in order to rectify this error." } ; processMessageDocument.Location = (tLine1Element == null ) ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Line1.Text" :  DeriveSbrElementLocation(tLine1Element, false) ;  processMessageDocument.Parameters = new ProcessMessageParameters() { new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432596" } };		    errors.Add(processMessageDocument) ;}

                    }
                }
            }
        }
    }
}
