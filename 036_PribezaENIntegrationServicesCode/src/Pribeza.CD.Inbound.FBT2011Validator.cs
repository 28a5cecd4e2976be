/*
 * Checks repeated groups (tuples) of an FBT2011 report and appends a ProcessMessageDocument to a
 * caller-supplied errors list for each broken rule. The groups checked are the intermediary
 * declaration, the intermediary contact name and telephone, and the controlling party's person and
 * organisation names. Every method follows the same path: it ignores a null collection and keeps
 * only tuples whose first child element carries one of the given contexts. It then reads each
 * wanted child from the tuple's PopulatedChildElementsMap by its namespace-qualified key, treats a
 * nil element like an absent one, and tests the extracted strings. The errors list is the only
 * state the methods share, each appends in its own fixed rule order, and only the declaration
 * check reads the report itself, through INTExists.
 */
using System;
using System.Collections.Generic;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using System.Linq;
using DocumentInterfaces;
using System.Text.RegularExpressions;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    public partial class FBT2011Consumer
    {
        /// <summary>
        /// Emits rule 438061 for each in-context declaration tuple whose statement type code is not
        /// exactly "TrueAndCorrect", but only while report.INTExists is true. With INTExists false
        /// the tuples are still read and their indicator and date still converted, yet no error can
        /// be raised. The comparison is ordinal and case-sensitive, so "trueandcorrect", an empty
        /// string, a nil element and a missing element all fail it.
        /// </summary>
        protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
        {
            // A null collection means there are no tuples to check, and the method returns without
            // touching errors; the same guard opens every method below.
            if (tupleCollection != null)
            {
                // Tuples are checked one at a time and independently: a rule failing on one tuple
                // never stops the checks on the next, and each tuple can add its own copy of the
                // same message.
                foreach (SBRElement tupleContainer in tupleCollection)
                {
                    // The whole tuple is judged by the context of its first child only. A tuple
                    // with no children, or whose first child's context is not in contexts, is
                    // skipped silently, and a null contexts sequence skips every tuple. The
                    // conditions are ordered so that ChildElements[0] is only read once Count is
                    // known to be above zero. Contains is the LINQ membership test, so it relies
                    // on the equality that SBRContext provides.
                    if (tupleContainer.ChildElements != null && tupleContainer.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleContainer.ChildElements[0].Context))
                    {
                        // Children are looked up in this map by keys of the form
                        // "{namespace}Local.Name"; a TryGetValue below fails for any child not
                        // present in it.
                        IDictionary<string, SBRElement> populatedElements = tupleContainer.PopulatedChildElementsMap;
                        // Each element variable stays null when its key is missing, whereas a nil
                        // element is still assigned but leaves its matching Value string null. The
                        // difference matters because the element, not the string, is what gets
                        // passed to DeriveSbrElementLocation when an error is built.
                        SBRElement elementDeclaration_statement_type_code = null;
                        string elementDeclaration_statement_type_codeValue = null;
                        SBRElement elementDeclaration_statement_accepted_indicator = null;
                        SBRElement elementDeclaration_signature_date = null;
                        SBRElement elementDeclaration_signatory_identifier_text = null;
                        #region Extract Value and Test Nil For Element: Declaration_StatementType_Code

                        // The && order matters: IsNil is only read after TryGetValue has
                        // succeeded, so a missing key never leads to a member access on a null
                        // element.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementType.Code", out elementDeclaration_statement_type_code) && !elementDeclaration_statement_type_code.IsNil)
                        {
                            // Only this value feeds the rule below; a missing or nil code leaves
                            // it null, which the ordinal comparison treats as a failure.
                            elementDeclaration_statement_type_codeValue = elementDeclaration_statement_type_code.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: Declaration_StatementAccepted_Indicator

                        // The indicator is looked up with the same present-and-not-nil test as the
                        // other elements in this tuple.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementAccepted.Indicator", out elementDeclaration_statement_accepted_indicator) && !elementDeclaration_statement_accepted_indicator.IsNil)
                        {
                            // Conversion happens only for a present, non-nil indicator, and its
                            // result is kept in a local that no later rule reads, so the indicator
                            // affects the outcome only through whatever ToBoolean does with the
                            // text.
                            bool dummyElementDeclaration_statement_accepted_indicatorValue = ToBoolean(elementDeclaration_statement_accepted_indicator.Value);
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: Declaration_Signature_Date

                        // The signature date is parsed only when the element is present and not
                        // nil; a missing or nil date is not tested further.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.Signature.Date", out elementDeclaration_signature_date) && !elementDeclaration_signature_date.IsNil)
                        {
                            // DateTime.Parse reads the text with the current culture and throws
                            // FormatException on text it cannot read; nothing here catches it, so
                            // such a date ends the whole call and the remaining tuples go
                            // unchecked.
                            DateTime dummyElementDeclaration_signature_dateValue = DateTime.Parse(elementDeclaration_signature_date.Value);
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: Declaration_SignatoryIdentifier_Text

                        // The signatory text is copied into a local that no rule in this method
                        // tests, so any text, including an empty one, passes.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.SignatoryIdentifier.Text", out elementDeclaration_signatory_identifier_text) && !elementDeclaration_signatory_identifier_text.IsNil)
                        {
                            string dummyElementDeclaration_signatory_identifier_textValue = elementDeclaration_signatory_identifier_text.Value;
                        }

                        #endregion

                        // The flag comes from the whole report rather than from this tuple, so the
                        // same decision applies to every declaration tuple in the collection.
                        if (report.INTExists)
                        {
                            // Example: a missing code leaves the value null, null !=
                            // "TrueAndCorrect" is true, and the error fires with a null FBT187
                            // parameter; the exact string "TrueAndCorrect" is the only value that
                            // passes.
                            if (elementDeclaration_statement_type_codeValue != "TrueAndCorrect")
                            {
                                //Declaration statement type code is required
                                var rule = new ProcessMessageDocument
                                               {
                                                   Code = "CMN.PRIBEZA.GEN.438061",
                                                   Severity = ProcessMessageSeverity.Error,
                                                   Description = "Declaration statement type code is required.",
                                                   LongDescription = "If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\".",
                                                   Location = DeriveSbrElementLocation(elementDeclaration_statement_type_code, false),
                                                   Parameters = new ProcessMessageParameters{
                                                       new ProcessMessageParameter {
                                                           // Every message in this partial class carries a
                                                           // RuleIdentifier parameter whose value repeats the
                                                           // Code with its CMN prefix replaced by VR, so the
                                                           // two are kept in step whenever a rule is added or
                                                           // renumbered.
                                                           Name = "RuleIdentifier",
                                                           Value = "VR.PRIBEZA.GEN.438061"
                                                        },
                                                   }
                                               };
                                // The offending value is attached after construction under the key
                                // FBT187; it may be null when the code was absent or nil.
                                rule.Parameters.Add(new ProcessMessageParameter { Name = "FBT187", Value = elementDeclaration_statement_type_codeValue });
                                // Errors are only ever appended, never cleared or replaced, so the
                                // caller's list accumulates messages from every validation method
                                // that receives it.
                                errors.Add(rule);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks each in-context intermediary contact name tuple with three independent rules that
        /// can fire together: 000454 when a name is given but the usage code is not "Contact",
        /// 000455 when a non-blank usage code is not "Contact", and 000243 when either field is
        /// blank. All three compare against "Contact" ordinally and case-sensitively, and the
        /// report argument is not consulted.
        /// </summary>
        protected virtual void ValidateINTPersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
        {
            if (tupleCollection != null)
            {
                foreach (SBRElement tupleContainer in tupleCollection)
                {
                    if (tupleContainer.ChildElements != null && tupleContainer.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleContainer.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> populatedElements = tupleContainer.PopulatedChildElementsMap;
                        SBRElement elementPerson_unstructured_name_full_name_text = null;
                        string elementPerson_unstructured_name_full_name_textValue = null;
                        SBRElement elementPerson_unstructured_name_usage_code = null;
                        string elementPerson_unstructured_name_usage_codeValue = null;
                        // contextCheck starts true and nothing in this method changes it, so the
                        // 000243 check depends only on the two extracted values.
                        bool contextCheck = true;
                        #region Extract Value and Test Nil For Element: PersonUnstructuredName_FullName_Text

                        // The full name is kept as a string so that blank-ness, not mere presence,
                        // decides the rules; a whitespace-only name counts as blank.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonUnstructuredName.FullName.Text", out elementPerson_unstructured_name_full_name_text) && !elementPerson_unstructured_name_full_name_text.IsNil)
                        {
                            elementPerson_unstructured_name_full_name_textValue = elementPerson_unstructured_name_full_name_text.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: PersonUnstructuredName_Usage_Code

                        // The usage code is read the same way; a nil or missing code leaves its
                        // value null, which every rule below treats as not "Contact".
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonUnstructuredName.Usage.Code", out elementPerson_unstructured_name_usage_code) && !elementPerson_unstructured_name_usage_code.IsNil)
                        {
                            elementPerson_unstructured_name_usage_codeValue = elementPerson_unstructured_name_usage_code.Value;
                        }

                        #endregion

                        // Example: name "Jo Smith" with usage "Other" raises 000454 here and
                        // 000455 below; with the usage code missing it raises 000454 and 000243,
                        // because a null usage is not equal to "Contact" and is also blank.
                        if (!string.IsNullOrWhiteSpace(elementPerson_unstructured_name_full_name_textValue) && elementPerson_unstructured_name_usage_codeValue != "Contact")
                        {
                            // The location is derived from the usage code element, which is null
                            // when that element was missing from the tuple.
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.FBT.000454",
                                               Severity =
                                                   ProcessMessageSeverity.Error,
                                               Description = "Agent Contact Person Unstructured Name usage code must be \"Contact\"",
                                               Location =
                                                   DeriveSbrElementLocation(
                                                       elementPerson_unstructured_name_usage_code,
                                                       false),
                                               Parameters = new ProcessMessageParameters
                                                                {
                                                                    new ProcessMessageParameter
                                                                        {
                                                                            Name = "RuleIdentifier",
                                                                            Value = "VR.PRIBEZA.FBT.000454"
                                                                        }
                                                                }
                                           };
                            // The name is known to be non-blank at this point and is reported
                            // under FBT129; the usage code under FBT172 may be null.
                            rule.Parameters.Add(new ProcessMessageParameter { Name = "FBT129", Value = elementPerson_unstructured_name_full_name_textValue });
                            rule.Parameters.Add(new ProcessMessageParameter { Name = "FBT172", Value = elementPerson_unstructured_name_usage_codeValue });
                            errors.Add(rule);
                        }

                        // Unlike the check above, this one ignores the name and skips a blank
                        // usage code, leaving that case to 000243; "contact" in lower case still
                        // fails, since string.Equals here is ordinal and case-sensitive.
                        if (!string.IsNullOrWhiteSpace(elementPerson_unstructured_name_usage_codeValue) && !elementPerson_unstructured_name_usage_codeValue.Equals("Contact"))
                        {
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.FBT.000455",
                                               Severity =
                                                   ProcessMessageSeverity.Error,
                                               Description = "Agent Contact Person Unstructured Name usage code is invalid. It must be \"Contact\"",
                                               Location =
                                                   DeriveSbrElementLocation(
                                                       elementPerson_unstructured_name_usage_code,
                                                       false),
                                               Parameters = new ProcessMessageParameters
                                                                {
                                                                    new ProcessMessageParameter
                                                                        {
                                                                            Name = "RuleIdentifier",
                                                                            Value = "VR.PRIBEZA.FBT.000455"
                                                                        }
                                                                }
                                           };
                            // Only the usage code is reported for this rule, and it is always
                            // non-blank at this point.
                            rule.Parameters.Add(new ProcessMessageParameter { Name = "FBT172", Value = elementPerson_unstructured_name_usage_codeValue });
                            errors.Add(rule);

                        }

                        // Fires when either value is null, empty or whitespace, including when
                        // both are; a tuple with both fields blank therefore raises only this
                        // rule, since 000454 needs a name and 000455 needs a non-blank usage code.
                        if (contextCheck && (string.IsNullOrWhiteSpace(elementPerson_unstructured_name_usage_codeValue) || string.IsNullOrWhiteSpace(elementPerson_unstructured_name_full_name_textValue)))
                        {
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.GEN.000243",
                                               Severity =
                                                   ProcessMessageSeverity.Error,
                                               Description = "Both person unstructured name usage code and name must be provided",
                                               Location =
                                                   DeriveSbrElementLocation(
                                                       elementPerson_unstructured_name_usage_code,
                                                       false),
                                               Parameters = new ProcessMessageParameters
                                                                {
                                                                    new ProcessMessageParameter
                                                                        {
                                                                            Name = "RuleIdentifier",
                                                                            Value = "VR.PRIBEZA.GEN.000243"
                                                                        }
                                                                }
                                           };
                            // Parameters are added in the order usage code then name, the reverse
                            // of 000454, and either of them may be null here.
                            rule.Parameters.Add(new ProcessMessageParameter { Name = "FBT172", Value = elementPerson_unstructured_name_usage_codeValue });
                            rule.Parameters.Add(new ProcessMessageParameter { Name = "FBT129", Value = elementPerson_unstructured_name_full_name_textValue });
                            errors.Add(rule);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks each in-context intermediary telephone tuple against one combined rule, 432016,
        /// raising a single error per tuple whichever part is wrong. The number, usage code and
        /// service line code are extracted as strings, and an area code is also looked up. The
        /// report argument is not consulted.
        /// </summary>
        protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
        {
            if (tupleCollection != null)
            {
                foreach (SBRElement tupleContainer in tupleCollection)
                {
                    if (tupleContainer.ChildElements != null && tupleContainer.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleContainer.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> populatedElements = tupleContainer.PopulatedChildElementsMap;
                        bool contextCheck = true;
                        SBRElement elementElectronic_contact_telephone_number = null;
                        string elementElectronic_contact_telephone_numberValue = null;
                        SBRElement elementElectronic_contact_telephone_usage_code = null;
                        string elementElectronic_contact_telephone_usage_codeValue = null;
                        SBRElement elementElectronic_contact_telephone_service_line_code = null;
                        string elementElectronic_contact_telephone_service_line_codeValue = null;
                        SBRElement elementElectronic_contact_telephone_area_code = null;
                        #region Extract Value and Test Nil For Element: ElectronicContact_Telephone_Number

                        // Only the Telephone.Minimal.Number key is looked up, so a number supplied
                        // under any other key is treated as missing and trips the rule below.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Minimal.Number", out elementElectronic_contact_telephone_number) && !elementElectronic_contact_telephone_number.IsNil)
                        {
                            elementElectronic_contact_telephone_numberValue = elementElectronic_contact_telephone_number.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: ElectronicContact_Telephone_UsageCode

                        // A missing or nil usage code leaves its value null, which can never equal
                        // "03" and so always raises the rule.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Usage.Code", out elementElectronic_contact_telephone_usage_code) && !elementElectronic_contact_telephone_usage_code.IsNil)
                        {
                            elementElectronic_contact_telephone_usage_codeValue = elementElectronic_contact_telephone_usage_code.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: ElectronicContact_Telephone_ServiceLineCode

                        // The service line code is kept as raw text and checked only by the
                        // pattern in the rule below.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.ServiceLine.Code", out elementElectronic_contact_telephone_service_line_code) && !elementElectronic_contact_telephone_service_line_code.IsNil)
                        {
                            elementElectronic_contact_telephone_service_line_codeValue = elementElectronic_contact_telephone_service_line_code.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: ElectronicContact_Telephone_Area_Code

                        // The area code is copied into a local only when present and not nil; the
                        // rule condition below does not include it.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}ElectronicContact.Telephone.Area.Code", out elementElectronic_contact_telephone_area_code) && !elementElectronic_contact_telephone_area_code.IsNil)
                        {
                            string dummyElementElectronic_contact_telephone_area_codeValue = elementElectronic_contact_telephone_area_code.Value;
                        }

                        #endregion

                        // Any one clause triggers the rule: a null number (an empty number string
                        // is not null and so does not trip this clause), a usage code other than
                        // exactly "03" (ordinal, so " 03" fails), or a service line that the
                        // anchored, case-insensitive pattern does not match as exactly "01" or
                        // "02". Example: number "0412345678", usage "03", service line "01"
                        // passes; the same with service line "03" raises 432016 once.
                        if (contextCheck && (elementElectronic_contact_telephone_numberValue == null || elementElectronic_contact_telephone_usage_codeValue != "03" || !IsMatch(elementElectronic_contact_telephone_service_line_codeValue, "^(01|02)$", RegexOptions.IgnoreCase)))
                        {
                            //AC018 - error - CMN.PRIBEZA.GEN.432016 - Telephone must include number, usage code "03" and service line code "01" or "02"
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.GEN.432016",
                                               Severity =
                                                   ProcessMessageSeverity.Error,
                                               Description = "Telephone must include number, usage code '03' and service line code '01' or '02'.",
                                               LongDescription = "A telephone must include the number, a usage code of '03' - contact, and a service line code of '01' - Mobile or '02' - Landline or fixed line. An two digit area code should be provided for a landline.",
                                               Location =
                                                   DeriveSbrElementLocation(
                                                       elementElectronic_contact_telephone_number,
                                                       false),
                                               Parameters = new ProcessMessageParameters
                                                                {
                                                                    new ProcessMessageParameter
                                                                        {
                                                                            Name = "RuleIdentifier",
                                                                            Value = "VR.PRIBEZA.GEN.432016"
                                                                        }
                                                                }
                                           };
                            // All three tested values are reported, under FBT128, FBT131 and
                            // FBT132, and any of them may be null; the location points at the
                            // number element even when the failing part is the usage or service
                            // line code.
                            rule.Parameters.Add(new ProcessMessageParameter { Name = "FBT128", Value = elementElectronic_contact_telephone_numberValue });
                            rule.Parameters.Add(new ProcessMessageParameter { Name = "FBT131", Value = elementElectronic_contact_telephone_usage_codeValue });
                            rule.Parameters.Add(new ProcessMessageParameter { Name = "FBT132", Value = elementElectronic_contact_telephone_service_line_codeValue });
                            errors.Add(rule);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies four independent rules to each in-context controlling-party person name tuple:
        /// 000452 for a usage code not matching Identifier or Contact, 000462 for a family name
        /// with a type code other than "LGL", 410183 for a blank currency code and 410216 for a
        /// blank type code. These messages carry only the RuleIdentifier parameter and no element
        /// values, and the report argument is not consulted.
        /// </summary>
        protected virtual void ValidateRPControllingParty_PersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
        {
            if (tupleCollection != null)
            {
                foreach (SBRElement tupleContainer in tupleCollection)
                {
                    if (tupleContainer.ChildElements != null && tupleContainer.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleContainer.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> populatedElements = tupleContainer.PopulatedChildElementsMap;
                        bool contextCheck = true;
                        SBRElement elementPerson_name_usage_code = null;
                        string elementPerson_name_usage_codeValue = null;
                        SBRElement elementPerson_name_family_name_text = null;
                        string elementPerson_name_family_name_textValue = null;
                        SBRElement elementPerson_name_person_name_type_code = null;
                        string elementPerson_name_person_name_type_codeValue = null;
                        SBRElement elementPerson_name_currency_code = null;
                        string elementPerson_name_currency_codeValue = null;
                        SBRElement elementPerson_name_title_text = null;
                        SBRElement elementPerson_name_name_suffix_text = null;
                        SBRElement elementPerson_name_given_name_text = null;
                        SBRElement elementPerson_name_other_given_name_text = null;
                        #region Extract Value and Test Nil For Element: PersonName_Usage_Code

                        // The usage code value feeds rule 000452 below, where a null value goes to
                        // IsMatch as it stands.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Usage.Code", out elementPerson_name_usage_code) && !elementPerson_name_usage_code.IsNil)
                        {
                            elementPerson_name_usage_codeValue = elementPerson_name_usage_code.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: PersonName_FamilyName_Text

                        // The family name matters only as a switch: when it is blank, rule 000462
                        // is skipped whatever the type code holds.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.FamilyName.Text", out elementPerson_name_family_name_text) && !elementPerson_name_family_name_text.IsNil)
                        {
                            elementPerson_name_family_name_textValue = elementPerson_name_family_name_text.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: PersonName_PersonNameType_Code

                        // The type code is used twice below, compared exactly with "LGL" and
                        // tested for blank-ness, so one bad tuple can raise two messages from it.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.PersonNameType.Code", out elementPerson_name_person_name_type_code) && !elementPerson_name_person_name_type_code.IsNil)
                        {
                            elementPerson_name_person_name_type_codeValue = elementPerson_name_person_name_type_code.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: PersonName_CurrencyCode_Code

                        // Only blank-ness of the currency code is tested for person names; no
                        // allowed-value check follows for it in this method.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Currency.Code", out elementPerson_name_currency_code) && !elementPerson_name_currency_code.IsNil)
                        {
                            elementPerson_name_currency_codeValue = elementPerson_name_currency_code.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: PersonName_Title_Text

                        // Title, suffix, given name and other given name are each copied into
                        // locals that none of the rules below read, so they cannot raise errors
                        // here.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.Title.Text", out elementPerson_name_title_text) && !elementPerson_name_title_text.IsNil)
                        {
                            string dummyElementPerson_name_title_textValue = elementPerson_name_title_text.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: PersonName_NameSuffix_Text

                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.NameSuffix.Text", out elementPerson_name_name_suffix_text) && !elementPerson_name_name_suffix_text.IsNil)
                        {
                            string dummyElementPerson_name_name_suffix_textValue = elementPerson_name_name_suffix_text.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: PersonName_GivenName_Text

                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.GivenName.Text", out elementPerson_name_given_name_text) && !elementPerson_name_given_name_text.IsNil)
                        {
                            string dummyElementPerson_name_given_name_textValue = elementPerson_name_given_name_text.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: PersonName_OtherGivenName_Text

                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}PersonNameDetails.OtherGivenName.Text", out elementPerson_name_other_given_name_text) && !elementPerson_name_other_given_name_text.IsNil)
                        {
                            string dummyElementPerson_name_other_given_name_textValue = elementPerson_name_other_given_name_text.Value;
                        }

                        #endregion

                        // The pattern is anchored and case-insensitive, so "contact" or
                        // "IDENTIFIER" pass while "Contact " with a trailing space or "Other"
                        // fail.
                        if (contextCheck && !IsMatch(elementPerson_name_usage_codeValue, "^(Identifier|Contact)$", RegexOptions.IgnoreCase))
                        {
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.FBT.000452",
                                               Severity =
                                                   ProcessMessageSeverity.Error,
                                               Description = "Person Name Usage code is invalid. It must be either \"Identifier\" or \"Contact\".",
                                               Location =
                                                   DeriveSbrElementLocation(
                                                       elementPerson_name_usage_code,
                                                       false),
                                               Parameters = new ProcessMessageParameters
                                                                {
                                                                    new ProcessMessageParameter
                                                                        {
                                                                            Name = "RuleIdentifier",
                                                                            Value = "VR.PRIBEZA.FBT.000452"
                                                                        }
                                                                }
                                           };
                            errors.Add(rule);
                        }

                        // The type code comparison is ordinal and exact, unlike the
                        // case-insensitive usage check above, so "lgl" fails. A present family
                        // name with a missing type code raises both this rule and 410216 below.
                        if (contextCheck && !string.IsNullOrWhiteSpace(elementPerson_name_family_name_textValue) && elementPerson_name_person_name_type_codeValue != "LGL")
                        {
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.GEN.000462",
                                               Severity =
                                                   ProcessMessageSeverity.Error,
                                               Description = "Person Name Type Code must be \"LGL\"",
                                               Location =
                                                   DeriveSbrElementLocation(
                                                       elementPerson_name_person_name_type_code,
                                                       false),
                                               Parameters = new ProcessMessageParameters
                                                                {
                                                                    new ProcessMessageParameter
                                                                        {
                                                                            Name = "RuleIdentifier",
                                                                            Value = "VR.PRIBEZA.GEN.000462"
                                                                        }
                                                                }
                                           };
                            errors.Add(rule);
                        }

                        // Whitespace-only text counts as absent, and a nil currency element is
                        // treated the same as a missing one because both leave the value null.
                        if (contextCheck && string.IsNullOrWhiteSpace(elementPerson_name_currency_codeValue))
                        {
                            //AC006 - error - Person name details currency code not present - CMN.PRIBEZA.GEN.410183  VR.PRIBEZA.GEN.410183
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.GEN.410183",
                                               Severity = ProcessMessageSeverity.Error,
                                               Description = "Person Name Currency Code must be present",
                                               Location = DeriveSbrElementLocation(elementPerson_name_currency_code, false),
                                               Parameters = new ProcessMessageParameters
                                                                {
                                                                    new ProcessMessageParameter
                                                                        {
                                                                            Name = "RuleIdentifier",
                                                                            Value = "VR.PRIBEZA.GEN.410183"
                                                                        }
                                                                }
                                           };
                            errors.Add(rule);
                        }

                        // Example: family name "Lee" with no type code raises 000462 and then this
                        // rule, in that order, for the same tuple.
                        if (contextCheck && string.IsNullOrWhiteSpace(elementPerson_name_person_name_type_codeValue))
                        {
                            //AC003 - error - Person name details name type code not present -  CMN.PRIBEZA.GEN.410216 error - VR.PRIBEZA.GEN.410216
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.GEN.410216",
                                               Severity = ProcessMessageSeverity.Error,
                                               Description = "Person NameType code must be present",
                                               Location = DeriveSbrElementLocation(elementPerson_name_person_name_type_code, false),
                                               Parameters = new ProcessMessageParameters
                                                                {
                                                                    new ProcessMessageParameter
                                                                        {
                                                                            Name = "RuleIdentifier",
                                                                            Value = "VR.PRIBEZA.GEN.410216"
                                                                        }
                                                                }
                                           };
                            errors.Add(rule);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies four rules to each in-context controlling-party organisation name tuple: 000465
        /// when a name is present but the type code is not MN or MTR, 410140 for a blank currency
        /// code, 410147 for a blank type code, and 430850 for a non-blank currency code other than
        /// C or P. Only the code and the RuleIdentifier reach the caller, no element values, and
        /// the report argument is not consulted.
        /// </summary>
        protected virtual void ValidateRPControllingParty_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
        {
            if (tupleCollection != null)
            {
                foreach (SBRElement tupleContainer in tupleCollection)
                {
                    if (tupleContainer.ChildElements != null && tupleContainer.ChildElements.Count > 0 && contexts != null && contexts.Contains(tupleContainer.ChildElements[0].Context))
                    {
                        IDictionary<string, SBRElement> populatedElements = tupleContainer.PopulatedChildElementsMap;
                        SBRElement elementOn_org_name_details_organisational_name_td_text = null;
                        string elementOn_org_name_details_organisational_name_td_textValue = null;
                        SBRElement elementOn_org_name_details_na_type_defined_by_code = null;
                        string elementOn_org_name_details_na_type_defined_by_codeValue = null;
                        SBRElement elementOn_org_name_details_currency_code = null;
                        string elementOn_org_name_details_currency_codeValue = null;
                        bool contextCheck = true;
                        #region Extract Value and Test Nil For Element: On_OrgNameDetails_OrganisationalName_TD_Text

                        // The organisation name is only ever tested for blank-ness and acts as the
                        // switch for rule 000465.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalName.Text", out elementOn_org_name_details_organisational_name_td_text) && !elementOn_org_name_details_organisational_name_td_text.IsNil)
                        {
                            elementOn_org_name_details_organisational_name_td_textValue = elementOn_org_name_details_organisational_name_td_text.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: On_OrgNameDetails_Name_Type_Defined_By_Code

                        // The type code feeds both the allowed-value check and the presence check
                        // below.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.OrganisationalNameType.Code", out elementOn_org_name_details_na_type_defined_by_code) && !elementOn_org_name_details_na_type_defined_by_code.IsNil)
                        {
                            elementOn_org_name_details_na_type_defined_by_codeValue = elementOn_org_name_details_na_type_defined_by_code.Value;
                        }

                        #endregion

                        #region Extract Value and Test Nil For Element: On_OrgNameDetails_Currency_Code

                        // The currency code feeds two mutually exclusive rules: 410140 needs it
                        // blank and 430850 needs it non-blank.
                        if (populatedElements.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}OrganisationNameDetails.Currency.Code", out elementOn_org_name_details_currency_code) && !elementOn_org_name_details_currency_code.IsNil)
                        {
                            elementOn_org_name_details_currency_codeValue = elementOn_org_name_details_currency_code.Value;
                        }

                        #endregion

                        // Matching is anchored and case-insensitive, so "mn" and "Mtr" pass; a
                        // blank name skips this rule, leaving the type code subject only to the
                        // presence test below.
                        if (!string.IsNullOrWhiteSpace(elementOn_org_name_details_organisational_name_td_textValue) && !IsMatch(elementOn_org_name_details_na_type_defined_by_codeValue, "^(MN|MTR)$", RegexOptions.IgnoreCase))
                        {
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.GEN.000465",
                                               Severity =
                                                   ProcessMessageSeverity.Error,
                                               Description =
                                                   "Organisation name type code must be \"MN\" or \"MTR\"",
                                               Location =
                                                   DeriveSbrElementLocation(
                                                       elementOn_org_name_details_na_type_defined_by_code,
                                                       false),
                                               Parameters = new ProcessMessageParameters
                                                                {
                                                                    new ProcessMessageParameter
                                                                        {
                                                                            Name = "RuleIdentifier",
                                                                            Value = "VR.PRIBEZA.GEN.000465"
                                                                        }
                                                                }
                                           };
                            errors.Add(rule);
                        }

                        // contextCheck is never changed in this method either, so this runs for
                        // every in-context tuple whether or not a name is present.
                        if(contextCheck && string.IsNullOrWhiteSpace(elementOn_org_name_details_currency_codeValue))
                        {
                            //AC003 - error - Organisation name details organisation name currency code not present  CMN.PRIBEZA.GEN.410140 - VR.PRIBEZA.GEN.410140
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.GEN.410140",
                                               Severity = ProcessMessageSeverity.Error,
                                               Description =
                                                   "Organisation Name Currency Code must be present",
                                               Location =
                                                   DeriveSbrElementLocation(
                                                       elementOn_org_name_details_currency_code, false),
                                               Parameters = new ProcessMessageParameters
                                                                {
                                                                    new ProcessMessageParameter
                                                                        {
                                                                            Name = "RuleIdentifier",
                                                                            Value = "VR.PRIBEZA.GEN.410140"
                                                                        }
                                                                }
                                           };
                            errors.Add(rule);
                        }

                        // The condition looks only at the type code, not at the organisation name.
                        if(contextCheck && string.IsNullOrWhiteSpace(elementOn_org_name_details_na_type_defined_by_codeValue))
                        {
                            //AC004 - error - Organisation name details name type code not present. CMN.PRIBEZA.GEN.410147 - VR.PRIBEZA.GEN.410147
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.GEN.410147",
                                               Severity = ProcessMessageSeverity.Error,
                                               Description =
                                                   "Name Type Code must be present if Name of the Interposed Entity is present.",
                                               Location =
                                                   DeriveSbrElementLocation(
                                                       elementOn_org_name_details_na_type_defined_by_code, false),
                                               Parameters = new ProcessMessageParameters
                                                                {
                                                                    new ProcessMessageParameter
                                                                        {
                                                                            Name = "RuleIdentifier",
                                                                            Value = "VR.PRIBEZA.GEN.410147"
                                                                        }
                                                                }
                                           };
                            errors.Add(rule);
                        }

                        // A missing currency code is already covered in VR.PRIBEZA.GEN.410140  CMN.PRIBEZA.GEN.410140  Organisation name type currency code not present
                        if (!string.IsNullOrWhiteSpace(elementOn_org_name_details_currency_codeValue) && !IsMatch(elementOn_org_name_details_currency_codeValue, "^(C|P)$", RegexOptions.IgnoreCase))
                        {
                            // Example: currency "c" passes because of IgnoreCase, "X" raises
                            // 430850, and a blank code never reaches here because of the guard
                            // above.
                            var rule = new ProcessMessageDocument
                                           {
                                               Code = "CMN.PRIBEZA.GEN.430850",
                                               Severity =
                                                   ProcessMessageSeverity.Error,
                                               Description =
                                                   "Orgnaisation name Currency code must be 'C' or 'P'",
                                               LongDescription = "Organisation Name Details Currency Code must be 'C' for current organisation name or 'P' for previous organisation name",
                                               Location =
                                                   DeriveSbrElementLocation(
                                                       elementOn_org_name_details_currency_code, false),
                                               Parameters =
                                                   new ProcessMessageParameters
                                                       {
                                                           new ProcessMessageParameter
                                                               {
                                                                   Name =
                                                                       "RuleIdentifier",
                                                                   Value =
                                                                       "VR.PRIBEZA.GEN.430850"
                                                               }
                                                       }
                                           };
                            // 410140 and 430850 exclude each other, so a single tuple adds at most
                            // three messages from this method, in the order 000465, 410140 or
                            // none, 410147, then 430850 or none.
                            errors.Add(rule);
                        }
                    }
                }
            }
        }
    }
}
