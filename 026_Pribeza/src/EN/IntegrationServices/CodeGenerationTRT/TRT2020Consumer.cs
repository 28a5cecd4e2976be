/*
 * Checks tuples of a TRT2020 SBR XBRL report against single business rules, adding a
 * ProcessMessageDocument to the caller's errors list for each tuple that breaks one. Every method
 * takes the same four arguments and walks the tuple collection. It keeps only tuples whose first
 * child's context is among the given contexts, and reads child values by qualified element name
 * from the tuple's populated-element map. Most methods then test one assertion and build a message
 * holding a code, severity, description, location and a RuleIdentifier parameter. The methods
 * share no state beyond the errors list they append to, and each is virtual, so a subclass can
 * replace any one rule on its own.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Au.Gov.Sbr.Xbrl.Metadata;
    using DataContracts;
    using DocumentInterfaces;
    public partial class TRT2020Consumer
    {
        /// <summary>
        /// Raises CMN.PRIBEZA.GEN.436279 for each qualifying declaration name tuple whose usage
        /// code is not exactly DeclarationSignatory. The comparison uses the string inequality
        /// operator, so it is ordinal and case-sensitive: 'declarationsignatory' fails. A missing
        /// or nil usage code leaves tRT395Value null, which also fails and is reported with a null
        /// TRT395 parameter. The report argument is not read in this method.
        /// </summary>
        protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2020 report)
        {
            HashSet<string> records = new HashSet<string>();
            // A null tuple collection adds no errors and returns at once; an empty collection has
            // the same result because the loop body never runs.
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    // A tuple is judged by the context of its first child only, and the contexts
                    // of its other children are not checked. A tuple with no children is skipped,
                    // and a null contexts sequence skips every tuple. Contains comes from
                    // System.Linq and tests membership in the given contexts.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count != 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        // Collect all the elements contributing to the Assertion errors.
                        // Note: this will be the same collection of elements used for matching so we only need to get it once.
                        // compile a dictionary of all independent items that have a non-nill value for ease of use.
                        IDictionary<string, SBRElement> elements = tupleElement.PopulatedChildElementsMap;
                        bool allElementsPresent = true;
                        SBRElement temp0 = null;
                        string tRT395Value = null;
                        // Keys use the {namespace}localName form. IsNil is checked before Value is
                        // read, so a nil element leaves the value null, the same as an absent one.
                        // temp0 is still set for a nil element, and the location below depends on
                        // that.
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.Usage.Code", out temp0) && !temp0.IsNil)
                        {
                            tRT395Value = temp0.Value;
                        }
                        SBRElement temp1 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.FullName.Text", out temp1) && !temp1.IsNil)
                        {
                            string fullNameText = temp1.Value;
                        }
                        //   Assertion CMN.PRIBEZA.GEN.436279 VR.PRIBEZA.GEN.436279 
                        if (allElementsPresent)
                        {
                            if (tRT395Value != "DeclarationSignatory")
                            {
                                ProcessMessageDocument ruleProcessMessageDoc = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.436279", Severity = ProcessMessageSeverity.Error, Description = "Declaration name must have a usage code of 'DeclarationSignatory'" };
                                // If the usage code element exists, even as nil, the location
                                // points at it. TryGetValue leaves temp0 null only when the key is
                                // absent, and only then does the location fall back to the tuple's
                                // own path with '/tns:PersonUnstructuredName.Usage.Code' appended.
                                ruleProcessMessageDoc.Location = temp0 != null ? this.DeriveSbrElementLocation(temp0) : this.DeriveSbrElementLocation(tupleElement, true) + "/tns:PersonUnstructuredName.Usage.Code";
                                // RuleIdentifier is set as the first parameter, and the
                                // field-value parameter is appended after it, so receivers see the
                                // rule identifier first.
                                ruleProcessMessageDoc.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.436279" } };

                                ProcessMessageDocument message = ruleProcessMessageDoc;
                                // log Asserts in the instance document as a 'ProcessMessageDocument'
                                message.Parameters.Add(new ProcessMessageParameter { Name = "TRT395", Value = tRT395Value });

                                // Messages are appended in tuple order, and the list is never
                                // cleared here, so messages added earlier by other rules stay in
                                // it.
                                errors.Add(message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises CMN.PRIBEZA.GEN.438061 for each qualifying declaration tuple whose statement type
        /// code is not exactly TrueAndCorrect. This happens only when report.INTExists is true.
        /// When INTExists is false no message is raised, whatever the tuple holds. The other
        /// declaration fields are still read and converted first, so their conversions run
        /// whichever way the flag is set.
        /// </summary>
        protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2020 report)
        {
            HashSet<string> records = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    // The filter is the same as in the other methods: the first child's context
                    // must be one of the given contexts, and tuples without children are skipped.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count != 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tupleElement.PopulatedChildElementsMap;
                        SBRElement temp0 = null;
                        string tRT390Value = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.StatementType.Code", out temp0) && !temp0.IsNil)
                        {
                            // A nil or absent statement type code leaves this null, and null never
                            // equals TrueAndCorrect, so the rule below reports it.
                            tRT390Value = temp0.Value;
                        }
                        SBRElement temp1 = null;
                        bool statementAcceptedIndicator = false;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.StatementAccepted.Indicator", out temp1) && !temp1.IsNil)
                        {
                            statementAcceptedIndicator = ToBoolean(temp1.Value);
                        }
                        SBRElement temp2 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.Statement.Text", out temp2) && !temp2.IsNil)
                        {
                            string tRT391Value = temp2.Value;
                        }
                        SBRElement temp3 = null;
                        // new DateTime() equals DateTime.MinValue, and that value stays when the
                        // signature date is absent or nil.
                        DateTime tRT392Value = new DateTime();
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.Signature.Date", out temp3) && !temp3.IsNil)
                        {
                            // DateTime.Parse throws FormatException on text it cannot read, and
                            // nothing in this method catches it. A malformed signature date
                            // therefore ends the method before the rule check for that tuple, and
                            // no later tuple in the collection is examined. Parsing also runs
                            // whether or not report.INTExists is true.
                            tRT392Value = DateTime.Parse(temp3.Value);
                        }
                        SBRElement temp4 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}Declaration.SignatoryIdentifier.Text", out temp4) && !temp4.IsNil)
                        {
                            string identifierText = temp4.Value;
                        }
                        //   Assertion CMN.PRIBEZA.GEN.438061 VR.PRIBEZA.GEN.438061 
                        if (report.INTExists)
                        {
                            // Example: 'TrueAndCorrect' passes. 'trueandcorrect' fails because the
                            // comparison is case-sensitive. A missing code fails too and is
                            // reported with a null TRT390 parameter.
                            if (tRT390Value != "TrueAndCorrect")
                            {
                                ProcessMessageDocument ruleProcessMessageDoc = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438061", Severity = ProcessMessageSeverity.Error, Description = "Declaration statement type code is required.", LongDescription = "If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\"." };
                                // The location points at the statement type code element when it
                                // exists, even as nil. Otherwise it uses the tuple path plus
                                // '/tns:Declaration.StatementType.Code'.
                                ruleProcessMessageDoc.Location = temp0 != null ? this.DeriveSbrElementLocation(temp0) : this.DeriveSbrElementLocation(tupleElement, true) + "/tns:Declaration.StatementType.Code";
                                ruleProcessMessageDoc.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438061" } };

                                ProcessMessageDocument message = ruleProcessMessageDoc;
                                // log Asserts in the instance document as a 'ProcessMessageDocument'
                                message.Parameters.Add(new ProcessMessageParameter { Name = "TRT390", Value = tRT390Value });

                                errors.Add(message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises CMN.PRIBEZA.GEN.438080 for each qualifying intermediary contact name tuple whose
        /// usage code is not exactly Contact. Unlike the declaration name and declaration methods,
        /// no enclosing condition guards the check, so every tuple that passes the context filter
        /// is tested. The comparison is ordinal and case-sensitive, so 'contact' fails.
        /// </summary>
        protected virtual void ValidateINTPersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2020 report)
        {
            HashSet<string> records = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    // Only tuples whose first child's context is in contexts reach the rule. A
                    // null contexts sequence therefore produces no messages at all, even for badly
                    // filled tuples.
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count != 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tupleElement.PopulatedChildElementsMap;
                        SBRElement temp0 = null;
                        string tRT397Value = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.Usage.Code", out temp0) && !temp0.IsNil)
                        {
                            // A nil or absent usage code leaves tRT397Value null, which differs
                            // from Contact, so such a tuple is reported.
                            tRT397Value = temp0.Value;
                        }
                        SBRElement temp1 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}PersonUnstructuredName.FullName.Text", out temp1) && !temp1.IsNil)
                        {
                            string fullNameText = temp1.Value;
                        }
                        //   Assertion CMN.PRIBEZA.GEN.438080 VR.PRIBEZA.GEN.438080 
                        if (tRT397Value != "Contact")
                        {
                            ProcessMessageDocument ruleProcessMessageDoc = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.438080", Severity = ProcessMessageSeverity.Error, Description = "Intermediary contact name must have a Usage code of 'Contact'", LongDescription = "The unstructured person name for the Intermediary contact must include a Usage Code of 'Contact'. Please contact your software vendor in order to rectify this error." };
                            // The location points at the usage code element when it exists, even
                            // as nil. Otherwise it uses the tuple path plus
                            // '/tns:PersonUnstructuredName.Usage.Code'.
                            ruleProcessMessageDoc.Location = temp0 != null ? this.DeriveSbrElementLocation(temp0) : this.DeriveSbrElementLocation(tupleElement, true) + "/tns:PersonUnstructuredName.Usage.Code";
                            ruleProcessMessageDoc.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438080" } };

                            ProcessMessageDocument message = ruleProcessMessageDoc;
                            // log Asserts in the instance document as a 'ProcessMessageDocument'
                            message.Parameters.Add(new ProcessMessageParameter { Name = "TRT397", Value = tRT397Value });

                            // Each failing tuple adds one message, so two contact tuples with
                            // wrong usage codes give two separate messages in tuple order.
                            errors.Add(message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises CMN.PRIBEZA.GEN.500131 when a qualifying telephone tuple does not have both a
        /// usage code of exactly '03' and a service line code of 01 or 02. Both fields are read
        /// from the same tuple's populated-element map. The area code and minimal number are also
        /// read, but the check itself uses only the two codes.
        /// </summary>
        protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2020 report)
        {
            HashSet<string> records = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count != 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tupleElement.PopulatedChildElementsMap;
                        bool allElementsPresent = true;
                        SBRElement temp0 = null;
                        string tRT335Value = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Usage.Code", out temp0) && !temp0.IsNil)
                        {
                            // A nil or absent usage code leaves tRT335Value null, and null is not
                            // equal to '03', so the first half of the condition below fails.
                            tRT335Value = temp0.Value;
                        }
                        SBRElement temp1 = null;
                        string tRT334Value = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.ServiceLine.Code", out temp1) && !temp1.IsNil)
                        {
                            // The service line code is kept as text and passed to IsMatch below,
                            // with no trimming or conversion first.
                            tRT334Value = temp1.Value;
                        }
                        SBRElement temp2 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Area.Code", out temp2) && !temp2.IsNil)
                        {
                            string areaCode = temp2.Value;
                        }
                        SBRElement temp3 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}ElectronicContact.Telephone.Minimal.Number", out temp3) && !temp3.IsNil)
                        {
                            string minimalNumber = temp3.Value;
                        }
                        //   Assertion CMN.PRIBEZA.GEN.500131 VR.PRIBEZA.GEN.500131 
                        if (allElementsPresent)
                        {
                            // The rule fails if either half fails. Example: usage '03' with
                            // service line '02' passes. Usage '03' with '04' fails on the pattern.
                            // Usage '3' with '01' fails because the usage comparison is exact. The
                            // pattern is anchored and uses IgnoreCase, so only the whole codes 01
                            // or 02 are accepted, not '010'.
                            if (tRT335Value != "03" || !IsMatch(tRT334Value, @"^(01|02)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                            {
                                ProcessMessageDocument ruleProcessMessageDoc = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.500131", Severity = ProcessMessageSeverity.Error, Description = "Telephone must include usage code '03' and service line code '01' or '02'." };
                                // The location targets the minimal number element rather than
                                // either code that was checked. When that element is absent it
                                // falls back to the tuple path plus
                                // '/tns:ElectronicContact.Telephone.Minimal.Number'.
                                ruleProcessMessageDoc.Location = temp3 != null ? this.DeriveSbrElementLocation(temp3) : this.DeriveSbrElementLocation(tupleElement, true) + "/tns:ElectronicContact.Telephone.Minimal.Number";
                                ruleProcessMessageDoc.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500131" } };

                                ProcessMessageDocument message = ruleProcessMessageDoc;
                                // log Asserts in the instance document as a 'ProcessMessageDocument'
                                message.Parameters.Add(new ProcessMessageParameter { Name = "TRT335", Value = tRT335Value });
                                // Both codes are attached, so the receiver can see which half
                                // failed. A missing code appears as a null parameter value.
                                message.Parameters.Add(new ProcessMessageParameter { Name = "TRT334", Value = tRT334Value });

                                errors.Add(message);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Filters tuples by the first child's context, like the other methods, and fetches each
        /// qualifying tuple's populated-element map. It adds no message to errors.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2020 report)
        {
            HashSet<string> records = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count != 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tupleElement.PopulatedChildElementsMap;
                    }
                }
            }
        }
        /// <summary>
        /// Raises CMN.PRIBEZA.TRT.432595 for each qualifying organisation name tuple whose name
        /// type code does not match MN or MTR. The check runs for every tuple that passes the
        /// context filter. The currency code and name text are looked up, and only the name text
        /// element is used again, for the message location.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2020 report)
        {
            HashSet<string> records = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count != 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tupleElement.PopulatedChildElementsMap;
                        bool allElementsPresent = true;
                        SBRElement temp0 = null;
                        string tRT190Value = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalNameType.Code", out temp0) && !temp0.IsNil)
                        {
                            // A nil or absent name type code leaves tRT190Value null, and that
                            // null is what is passed to IsMatch below.
                            tRT190Value = temp0.Value;
                        }
                        SBRElement temp1 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.Currency.Code", out temp1) && !temp1.IsNil)
                        {
                            string currencyCode = temp1.Value;
                        }
                        SBRElement temp2 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}OrganisationNameDetails.OrganisationalName.Text", out temp2) && !temp2.IsNil)
                        {
                            string organisationalNameText = temp2.Value;
                        }
                        //   Assertion CMN.PRIBEZA.TRT.432595 VR.PRIBEZA.TRT.432595 
                        if (allElementsPresent)
                        {
                            // The pattern is anchored and uses IgnoreCase, so 'MN', 'mtr' and 'Mn'
                            // are accepted, while 'MNX' and 'M' are rejected because the whole
                            // value must be one of the two alternatives.
                            if (!IsMatch(tRT190Value, @"^(MN|MTR)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                            {
                                ProcessMessageDocument ruleProcessMessageDoc = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.TRT.432595", Severity = ProcessMessageSeverity.Error, Description = "Organisation Name Type code must be 'MN' or 'MTR'", LongDescription = "A non-individual name must have the Name Type code 'MN' (main) or 'MTR' (main trading name). Please contact your software vendor in order to rectify this error." };
                                // The location points at the organisational name text, not at the
                                // type code that failed. When the name text element is absent, it
                                // falls back to the tuple path plus
                                // '/tns:OrganisationNameDetails.OrganisationalName.Text'.
                                ruleProcessMessageDoc.Location = temp2 != null ? this.DeriveSbrElementLocation(temp2) : this.DeriveSbrElementLocation(tupleElement, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text";
                                ruleProcessMessageDoc.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432595" } };
                                // Unlike the person-name and telephone rules, no field-value
                                // parameter is added, so the message carries only the
                                // RuleIdentifier.
                                errors.Add(ruleProcessMessageDoc);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Raises an address currency message for each qualifying address tuple whose currency code
        /// does not match C or P. No enclosing condition guards the check. Every address part is
        /// looked up, but the assertion depends on the currency code alone.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2020 report)
        {
            HashSet<string> records = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count != 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tupleElement.PopulatedChildElementsMap;
                        SBRElement temp0 = null;
                        string tRT271Value = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Currency.Code", out temp0) && !temp0.IsNil)
                        {
                            // A nil or absent currency code leaves tRT271Value null before it
                            // reaches IsMatch.
                            tRT271Value = temp0.Value;
                        }
                        SBRElement temp1 = null;
                        bool overseasAddressIndicator = false;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.OverseasAddress.Indicator", out temp1) && !temp1.IsNil)
                        {
                            overseasAddressIndicator = ToBoolean(temp1.Value);
                        }
                        SBRElement temp2 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Usage.Code", out temp2) && !temp2.IsNil)
                        {
                            string usageCode = temp2.Value;
                        }
                        SBRElement temp3 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line1.Text", out temp3) && !temp3.IsNil)
                        {
                            string line1Text = temp3.Value;
                        }
                        SBRElement temp4 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line2.Text", out temp4) && !temp4.IsNil)
                        {
                            string line2Text = temp4.Value;
                        }
                        SBRElement temp5 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line3.Text", out temp5) && !temp5.IsNil)
                        {
                            string line3Text = temp5.Value;
                        }
                        SBRElement temp6 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line4.Text", out temp6) && !temp6.IsNil)
                        {
                            string line4Text = temp6.Value;
                        }
                        SBRElement temp7 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.LocalityName.Text", out temp7) && !temp7.IsNil)
                        {
                            string localityName = temp7.Value;
                        }
                        SBRElement temp8 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Postcode.Text", out temp8) && !temp8.IsNil)
                        {
                            string postcodeText = temp8.Value;
                        }
                        SBRElement temp9 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.StateOrTerritory.Code", out temp9) && !temp9.IsNil)
                        {
                            string stateOrTerritoryCode = temp9.Value;
                        }
                        SBRElement temp10 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.CountryName.Text", out temp10) && !temp10.IsNil)
                        {
                            string countryNameText = temp10.Value;
                        }
                        SBRElement temp11 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Country.Code", out temp11) && !temp11.IsNil)
                        {
                            string countryCode = temp11.Value;
                        }
                        //   Assertion CMN.PRIBEZA.GEN.428202 VR.PRIBEZA.TRT.432795 
                        if (!IsMatch(tRT271Value, @"^(C|P)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        {
                            // The message code and the rule identifier attached below differ: one
                            // is CMN.PRIBEZA.GEN.428202 and the other is VR.PRIBEZA.TRT.432795.
                            // Both are kept as written, since receivers may key on either.
                            ProcessMessageDocument ruleProcessMessageDoc = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.GEN.428202", Severity = ProcessMessageSeverity.Error, Description = "Address currency code must be \"C\" or \"P\"" };
                            // The location points at the currency code element when it exists,
                            // even as nil. Otherwise it is the tuple path plus
                            // '/tns:AddressDetails.Currency.Code'. The pattern is anchored and
                            // uses IgnoreCase, so 'c' and 'P' pass and 'CP' fails.
                            ruleProcessMessageDoc.Location = temp0 != null ? this.DeriveSbrElementLocation(temp0) : this.DeriveSbrElementLocation(tupleElement, true) + "/tns:AddressDetails.Currency.Code";
                            ruleProcessMessageDoc.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432795" } };
                            // Only the RuleIdentifier parameter is attached, so the currency value
                            // that failed is not included in the message.
                            errors.Add(ruleProcessMessageDoc);
                        }
                    }
                }
            }
        }
        protected virtual void ValidateRPAddressDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, TRT2020 report)
        {
            HashSet<string> records = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (var tupleElement in tupleCollection)
                {
                    if (tupleElement.ChildElements != null && tupleElement.ChildElements.Count != 0 && contexts != null && contexts.Contains(tupleElement.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> elements = tupleElement.PopulatedChildElementsMap;
                        bool allElementsPresent = true;
                        SBRElement temp0 = null;
                        string usageCode = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Usage.Code", out temp0) && !temp0.IsNil)
                        {
                            // A nil or absent usage code leaves usageCode null, and that null is
                            // what is passed to IsMatch below.
                            usageCode = temp0.Value;
                        }
                        SBRElement temp1 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Currency.Code", out temp1) && !temp1.IsNil)
                        {
                            string currencyCode = temp1.Value;
                        }
                        SBRElement temp2 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.OverseasAddress.Indicator", out temp2) && !temp2.IsNil)
                        {
                            ToBoolean(temp2.Value);
                        }
                        SBRElement temp3 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line1.Text", out temp3) && !temp3.IsNil)
                        {
                            string tRT192Value = temp3.Value;
                        }
                        SBRElement temp4 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line2.Text", out temp4) && !temp4.IsNil)
                        {
                            string line2Text = temp4.Value;
                        }
                        SBRElement temp5 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line3.Text", out temp5) && !temp5.IsNil)
                        {
                            string line3Text = temp5.Value;
                        }
                        SBRElement temp6 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Line4.Text", out temp6) && !temp6.IsNil)
                        {
                            string line4Text = temp6.Value;
                        }
                        SBRElement temp7 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.LocalityName.Text", out temp7) && !temp7.IsNil)
                        {
                            string localityName = temp7.Value;
                        }
                        SBRElement temp8 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Postcode.Text", out temp8) && !temp8.IsNil)
                        {
                            string postcodeText = temp8.Value;
                        }
                        SBRElement temp9 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.StateOrTerritory.Code", out temp9) && !temp9.IsNil)
                        {
                            string stateOrTerritoryCode = temp9.Value;
                        }
                        SBRElement temp10 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.CountryName.Text", out temp10) && !temp10.IsNil)
                        {
                            string countryText = temp10.Value;
                        }
                        SBRElement temp11 = null;
                        if (elements.TryGetValue("{http://www.sbr.gov.au/pribeza/trt}AddressDetails.Country.Code", out temp11) && !temp11.IsNil)
                        {
                            string countryCode = temp11.Value;
                        }
                        //   Assertion CMN.PRIBEZA.TRT.432596 VR.PRIBEZA.TRT.432596 
                        if (allElementsPresent)
                        {
                            if (!IsMatch(usageCode, @"^(POS|BUS)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                            {
                                ProcessMessageDocument ruleProcessMessageDoc = new ProcessMessageDocument() { Code = "CMN.PRIBEZA.TRT.432596", Severity = ProcessMessageSeverity.Error, Description = "Address usage code must be 'POS' or 'BUS'", LongDescription = "An address must have a Usage code 'POS' (postal) or 'BUS' (business). Please contact your software vendor in order to rectify this error." };
                                ruleProcessMessageDoc.Location = temp3 != null ? this.DeriveSbrElementLocation(temp3) : this.DeriveSbrElementLocation(tupleElement, true) + "/tns:AddressDetails.Line1.Text";
                                ruleProcessMessageDoc.Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.TRT.432596" } };
                                // Only the RuleIdentifier parameter is attached, so the failing
                                // usage code value does not appear in the message.
                                errors.Add(ruleProcessMessageDoc);
                            }
                        }
                    }
                }
            }
        }
    }
}
