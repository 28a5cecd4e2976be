/*
 * Checks repeated groups (tuples) in an SMSF annual return against fixed code-value rules. It adds
 * one ProcessMessageDocument to the caller's error list for each breach it finds. Each method
 * walks its own tuple collection and skips any tuple whose first child is outside the report's
 * populated contexts. It reads the wanted children from the tuple's child map into nullable
 * locals, then tests the rule. A missing or nil child leaves its local null, so an absent code
 * raises the same error as a wrong one. Only the declaration check reads the report object and
 * reports a rule at most once per call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using Au.Gov.Sbr.Xbrl.Metadata;
using Au.Gov.Sbr;
using System.Xml.Schema;
using DataContracts;
using System.Xml.Serialization;
using DocumentInterfaces;
using System.Xml.Xsl;
using Au.Gov.Sbr.Xbrl;

namespace Pribeza.EN.IntegrationServices.CodeGenerationSMSFAR
{
    public partial class SMSFAR2021Consumer
    {
        /// <summary>
        ///     Validates SMSF AnnualReturn value domain rule OrganisationNameDetailsCollection
        /// </summary>
        /// <param name="errors">Used to collect the validation errors process messages.</param>
        /// <param name="tupleCollection">The collection of tuples to validate.</param>
        /// <param name="contexts">The populated contexts of the report</param>
        /// <param name="report">Data object used to access the property values of the current report</param>
        protected virtual void ValidateRPTrusteeOrDirector_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            
            var processed = new HashSet<string>();
            // A null collection produces no messages and no exception; an empty one likewise adds
            // nothing to errors.
            if(tupleCollection != null)
            {
                foreach(var tuple in tupleCollection)
                {
                   // A tuple is skipped if it has no children, if contexts is null (then every
                   // tuple is skipped and the method adds nothing), or if its first child's
                   // context is not in contexts. Only the first child's context is checked;
                   // Contains relies on SBRContext equality.
                   if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;
                    // The lookups below use keys of the form {namespace}LocalName, so a child is
                    // found only when both the namespace and the local name match the key exactly.
                    IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;
                        // continueRule starts true and nothing in this method sets it to false, so
                        // the test below depends only on the two code values.
                        bool continueRule = true;
// The element and its text are held apart: the element reference decides where the error points,
// and the string decides the rule. A missing key leaves both null; a nil element sets the element
// but leaves the string null.
SBRElement el_OrganisationalNameType_Code = null; string OrganisationNameDetails_OrganisationalNameType_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalNameType.Code", out el_OrganisationalNameType_Code))
        {
            // A nil element gives a null value, so for the rule it counts the same as an absent
            // one.
            if (!el_OrganisationalNameType_Code.IsNil)
        OrganisationNameDetails_OrganisationalNameType_Code = el_OrganisationalNameType_Code.Value;
        }
        SBRElement el_Currency_Code = null; string OrganisationNameDetails_Currency_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.Currency.Code", out el_Currency_Code))
        {
            if (!el_Currency_Code.IsNil)
        OrganisationNameDetails_Currency_Code = el_Currency_Code.Value;
        }
        // The name text itself is never tested; the element is read so that an error can point at
        // the organisation name.
        SBRElement el_OrganisationalName_Text = null; string OrganisationNameDetails_OrganisationalName_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalName.Text", out el_OrganisationalName_Text))
        {
            if (!el_OrganisationalName_Text.IsNil)
        OrganisationNameDetails_OrganisationalName_Text = el_OrganisationalName_Text.Value;
        }
                    // An error is raised unless the type code is exactly "MN" and the currency
                    // code is exactly "C". For example, "MN" with "P" makes the second negation
                    // true and fails the tuple. An absent type code gives null, null is not "MN",
                    // and the tuple fails. The comparison is ordinal and case-sensitive, so "mn"
                    // fails.
                    if(continueRule && (                !((OrganisationNameDetails_OrganisationalNameType_Code == "MN")) || !((OrganisationNameDetails_Currency_Code == "C"))))
                    {
                     // If the name text element is absent, the location is the tuple's location
                     // with the expected child name appended. Otherwise it is the element's own
                     // location, even when that element is nil.
                     var message = new DataContracts.ProcessMessageDocument
                     	{
                     		Code="CMN.PRIBEZA.GEN.438006", Severity=ProcessMessageSeverity.Error, Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'.", 
                     		Location= el_OrganisationalName_Text == null ? 
                     	              DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : 
                     	              DeriveSbrElementLocation(el_OrganisationalName_Text, false),
                     		Parameters = new ProcessMessageParameters()
                     		{
                     			new ProcessMessageParameter()
                     				{
                     					// The RuleIdentifier parameter is always first and carries
                     					// the VR. identifier that pairs with the CMN. message
                     					// code.
                     					Name = "RuleIdentifier", 
                     					Value = "VR.PRIBEZA.GEN.438006" 
                     				}
                     		}
                     	};
                     // The raw codes are attached as parameters so the message shows what was
                     // found; a value is null when its element was missing or nil.
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR236", Value = OrganisationNameDetails_OrganisationalNameType_Code });
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR317", Value = OrganisationNameDetails_Currency_Code });
                     // Messages are appended in tuple order with no deduplication, so each failing
                     // tuple adds its own message.
                     errors.Add(message);
                    }
                }
            }
        }
        /// <summary>
        ///     Validates SMSF AnnualReturn value domain rule PersonUnstructuredNameCollection
        /// </summary>
        /// <param name="errors">Used to collect the validation errors process messages.</param>
        /// <param name="tupleCollection">The collection of tuples to validate.</param>
        /// <param name="contexts">The populated contexts of the report</param>
        /// <param name="report">Data object used to access the property values of the current report</param>
        protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            
            var processed = new HashSet<string>();
            if(tupleCollection != null)
            {
                foreach(var tuple in tupleCollection)
                {
                   // Same skip filter as the other tuple checks: the tuple needs children, a
                   // non-null context list, and a first-child context inside that list.
                   if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;
                    IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;
                        bool continueRule = true;
// A missing key leaves both the element and the value null; a nil element keeps the element but
// nulls the value.
SBRElement el_Usage_Code = null; string PersonUnstructuredName_Usage_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonUnstructuredName.Usage.Code", out el_Usage_Code))
        {
            if (!el_Usage_Code.IsNil)
        PersonUnstructuredName_Usage_Code = el_Usage_Code.Value;
        }
        // The full name is read, but the rule below tests only the usage code.
        SBRElement el_FullName_Text = null; string PersonUnstructuredName_FullName_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonUnstructuredName.FullName.Text", out el_FullName_Text))
        {
            if (!el_FullName_Text.IsNil)
        PersonUnstructuredName_FullName_Text = el_FullName_Text.Value;
        }
                    // Passes only when the usage code equals "DeclarationSignatory" exactly, case
                    // included. For example, "declarationsignatory" fails, and a missing or nil
                    // usage code gives null and fails.
                    if(continueRule && !(                (PersonUnstructuredName_Usage_Code == "DeclarationSignatory")))
                    {
                     // The location targets the usage code element, or the tuple path plus
                     // "/tns:PersonUnstructuredName.Usage.Code" when that element is absent.
                     var message = new DataContracts.ProcessMessageDocument
                     	{
                     		Code="CMN.PRIBEZA.GEN.436279", Severity=ProcessMessageSeverity.Error, Description = "Declaration name must have a usage code of 'DeclarationSignatory'", 
                     		Location= el_Usage_Code == null ? 
                     	              DeriveSbrElementLocation(tuple, true) + "/tns:PersonUnstructuredName.Usage.Code" : 
                     	              DeriveSbrElementLocation(el_Usage_Code, false),
                     		Parameters = new ProcessMessageParameters()
                     		{
                     			new ProcessMessageParameter()
                     				{
                     					Name = "RuleIdentifier", 
                     					Value = "VR.PRIBEZA.GEN.436279" 
                     				}
                     		}
                     	};
                     // The found usage code, possibly null, goes out as a parameter beside the
                     // rule identifier.
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR279", Value = PersonUnstructuredName_Usage_Code });
                     errors.Add(message);
                    }
                }
            }
        }
        /// <summary>
        ///     Validates SMSF AnnualReturn DataItem rule DeclarationCollection
        /// </summary>
        /// <param name="errors">Used to collect the validation errors process messages.</param>
        /// <param name="tupleCollection">The collection of tuples to validate.</param>
        /// <param name="contexts">The populated contexts of the report</param>
        /// <param name="report">Data object used to access the property values of the current report</param>
        protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            
            // This set lives only for this call. Rule 436288 below is recorded here once raised,
            // so it appears at most once per call however many tuples qualify.
            var processed = new HashSet<string>();
            if(tupleCollection != null)
            {
                foreach(var tuple in tupleCollection)
                {
                   // Tuples that fail this filter never reach either rule. If no tuple passes, the
                   // report-level rule 436288 cannot fire even when the report's conditions would
                   // fail it.
                   if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;
                    // This method has no continueRule flag, so both rules below run for every
                    // tuple that passes the filter.
                    IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;
SBRElement el_Declaration_StatementType_Code = null; string Declaration_StatementType_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}Declaration.StatementType.Code", out el_Declaration_StatementType_Code))
        {
            if (!el_Declaration_StatementType_Code.IsNil)
        Declaration_StatementType_Code = el_Declaration_StatementType_Code.Value;
        }
        // The indicator stays null when the element is missing or nil; otherwise ToBoolean
        // converts its text.
        SBRElement el_Declaration_StatementAccepted_Indicator = null; bool? Declaration_StatementAccepted_Indicator = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}Declaration.StatementAccepted.Indicator", out el_Declaration_StatementAccepted_Indicator))
        {
            if (!el_Declaration_StatementAccepted_Indicator.IsNil)
        Declaration_StatementAccepted_Indicator = ToBoolean(el_Declaration_StatementAccepted_Indicator.Value);
        }
        SBRElement el_Declaration_Statement_Text = null; string Declaration_Statement_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}Declaration.Statement.Text", out el_Declaration_Statement_Text))
        {
            if (!el_Declaration_Statement_Text.IsNil)
        Declaration_Statement_Text = el_Declaration_Statement_Text.Value;
        }
        // DateTime.Parse uses the current culture and throws FormatException on text it cannot
        // read. Parsing happens before the rule checks, so such a date ends the method with an
        // exception: this tuple and later ones get no messages, and messages already added stay in
        // the list.
        SBRElement el_Declaration_Signature_Date = null; DateTime? Declaration_Signature_Date = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}Declaration.Signature.Date", out el_Declaration_Signature_Date))
        {
            if (!el_Declaration_Signature_Date.IsNil)
        Declaration_Signature_Date = DateTime.Parse(el_Declaration_Signature_Date.Value);
        }
        SBRElement el_Declaration_SignatoryIdentifier_Text = null; string Declaration_SignatoryIdentifier_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}Declaration.SignatoryIdentifier.Text", out el_Declaration_SignatoryIdentifier_Text))
        {
            if (!el_Declaration_SignatoryIdentifier_Text.IsNil)
        Declaration_SignatoryIdentifier_Text = el_Declaration_SignatoryIdentifier_Text.Value;
        }
                    // report must be non-null here. For each qualifying tuple, the rule fires when
                    // report.INTExists is true and the statement type code is not exactly
                    // "TrueAndCorrect". A missing or nil code gives null and also fires. When
                    // INTExists is false, no tuple is checked, whatever its code.
                    if(report.INTExists && Declaration_StatementType_Code != "TrueAndCorrect")
                    {
                     // The location points at the statement type code element when present, or the
                     // tuple path plus its expected name when absent.
                     var message = new DataContracts.ProcessMessageDocument
                     	{
                     		Code="CMN.PRIBEZA.GEN.438061", Severity=ProcessMessageSeverity.Error, Description = "Declaration statement type code is required.", LongDescription="If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be \"TrueAndCorrect\".", 
                     		Location= el_Declaration_StatementType_Code == null ? 
                     	              DeriveSbrElementLocation(tuple, true) + "/tns:Declaration.StatementType.Code" : 
                     	              DeriveSbrElementLocation(el_Declaration_StatementType_Code, false),
                     		Parameters = new ProcessMessageParameters()
                     		{
                     			new ProcessMessageParameter()
                     				{
                     					Name = "RuleIdentifier", 
                     					Value = "VR.PRIBEZA.GEN.438061" 
                     				}
                     		}
                     	};
                     // The found statement type code is attached, null when missing or nil.
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR270", Value = Declaration_StatementType_Code });
                     errors.Add(message);
                    }
                    // This rule depends only on report properties, not on this tuple's values; the
                    // processed check limits it to one message per call. For example, INTExists
                    // true, a count of 2 and three qualifying tuples give a single message located
                    // on the first tuple. A count of 1 gives none. The test !(count == 1) catches
                    // both 0 and values above 1.
                    if(!processed.Contains("VR.PRIBEZA.SMSFAR.436288") && (report.INTExists && !(report.DeclarationCollection_TrueAndCorrect_INTCount == 1)))
                    {
                     // The identifier is recorded before the message is added, so later loop
                     // passes see it and skip this block.
                     processed.Add("VR.PRIBEZA.SMSFAR.436288");
                     // The location is always the tuple path with
                     // "/tns:Declaration.StatementType.Code" appended, whether or not that element
                     // exists. Unlike rule 438061, it never uses the element's own location.
                     errors.Add(new DataContracts.ProcessMessageDocument
                     	{
                     		Code="CMN.PRIBEZA.SMSFAR.436288", Severity=ProcessMessageSeverity.Error, Description = "If there is an intermediary, there must be a single declaration by them.", 
                     		Location = DeriveSbrElementLocation(tuple, false) + "/tns:Declaration.StatementType.Code",
                     		Parameters = new ProcessMessageParameters()
                     		{
                     			new ProcessMessageParameter()
                     				{
                     					// Only the rule identifier is attached here; no data
                     					// values are added as parameters.
                     					Name = "RuleIdentifier", 
                     					Value = "VR.PRIBEZA.SMSFAR.436288" 
                     				}
                     		}
                     	}
                     );
                    }
                }
            }
        }
        /// <summary>
        ///     Validates SMSF AnnualReturn value domain rule PersonNameDetailsCollection
        /// </summary>
        /// <param name="errors">Used to collect the validation errors process messages.</param>
        /// <param name="tupleCollection">The collection of tuples to validate.</param>
        /// <param name="contexts">The populated contexts of the report</param>
        /// <param name="report">Data object used to access the property values of the current report</param>
        protected virtual void ValidateINTPersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            
            var processed = new HashSet<string>();
            if(tupleCollection != null)
            {
                foreach(var tuple in tupleCollection)
                {
                   // Same filter as the other checks: tuples without children or outside the
                   // supplied contexts are passed over.
                   if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;
                    IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;
                        bool continueRule = true;
// Eight name parts are read, but the rule below tests only the type, currency and usage codes; the
// family name element is used only to place the error.
SBRElement el_PersonNameType_Code = null; string PersonNameDetails_PersonNameType_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.PersonNameType.Code", out el_PersonNameType_Code))
        {
            if (!el_PersonNameType_Code.IsNil)
        PersonNameDetails_PersonNameType_Code = el_PersonNameType_Code.Value;
        }
        // A missing key leaves both locals null; a nil element leaves only the string null.
        SBRElement el_Currency_Code = null; string PersonNameDetails_Currency_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Currency.Code", out el_Currency_Code))
        {
            if (!el_Currency_Code.IsNil)
        PersonNameDetails_Currency_Code = el_Currency_Code.Value;
        }
        SBRElement el_Usage_Code = null; string PersonNameDetails_Usage_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Usage.Code", out el_Usage_Code))
        {
            if (!el_Usage_Code.IsNil)
        PersonNameDetails_Usage_Code = el_Usage_Code.Value;
        }
        SBRElement el_Title_Text = null; string PersonNameDetails_Title_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Title.Text", out el_Title_Text))
        {
            if (!el_Title_Text.IsNil)
        PersonNameDetails_Title_Text = el_Title_Text.Value;
        }
        SBRElement el_NameSuffix_Text = null; string PersonNameDetails_NameSuffix_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.NameSuffix.Text", out el_NameSuffix_Text))
        {
            if (!el_NameSuffix_Text.IsNil)
        PersonNameDetails_NameSuffix_Text = el_NameSuffix_Text.Value;
        }
        SBRElement el_FamilyName_Text = null; string PersonNameDetails_FamilyName_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.FamilyName.Text", out el_FamilyName_Text))
        {
            if (!el_FamilyName_Text.IsNil)
        PersonNameDetails_FamilyName_Text = el_FamilyName_Text.Value;
        }
        SBRElement el_GivenName_Text = null; string PersonNameDetails_GivenName_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.GivenName.Text", out el_GivenName_Text))
        {
            if (!el_GivenName_Text.IsNil)
        PersonNameDetails_GivenName_Text = el_GivenName_Text.Value;
        }
        SBRElement el_OtherGivenName_Text = null; string PersonNameDetails_OtherGivenName_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.OtherGivenName.Text", out el_OtherGivenName_Text))
        {
            if (!el_OtherGivenName_Text.IsNil)
        PersonNameDetails_OtherGivenName_Text = el_OtherGivenName_Text.Value;
        }
                    // All three must hold, each compared exactly and case-sensitively: type code
                    // "LGL", currency code "C" and usage code "Contact". For example, "LGL" and
                    // "C" with a missing usage code gives null for usage, so the third negation is
                    // true and the tuple fails.
                    if(continueRule && (                !((PersonNameDetails_PersonNameType_Code == "LGL")) || !((PersonNameDetails_Currency_Code == "C")) || !((PersonNameDetails_Usage_Code == "Contact"))))
                    {
                     // The location points at the family name element, or at the tuple path plus
                     // "/tns:PersonNameDetails.FamilyName.Text" when it is absent, even though the
                     // family name is not tested.
                     var message = new DataContracts.ProcessMessageDocument
                     	{
                     		Code="CMN.PRIBEZA.SMSFAR.436294", Severity=ProcessMessageSeverity.Error, Description = "Individual name Type code, Currency code and Usage code must be present and correct", LongDescription="Each person name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error", 
                     		Location= el_FamilyName_Text == null ? 
                     	              DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.FamilyName.Text" : 
                     	              DeriveSbrElementLocation(el_FamilyName_Text, false),
                     		Parameters = new ProcessMessageParameters()
                     		{
                     			new ProcessMessageParameter()
                     				{
                     					Name = "RuleIdentifier", 
                     					Value = "VR.PRIBEZA.SMSFAR.436294" 
                     				}
                     		}
                     	};
                     // The three codes go out under the parameter names used for this name group.
                     // The auditor check at the end raises the same message code with different
                     // parameter names.
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR273", Value = PersonNameDetails_PersonNameType_Code });
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR275", Value = PersonNameDetails_Currency_Code });
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR274", Value = PersonNameDetails_Usage_Code });
                     errors.Add(message);
                    }
                }
            }
        }
        /// <summary>
        ///     Validates SMSF AnnualReturn value domain rule OrganisationNameDetailsCollection
        /// </summary>
        /// <param name="errors">Used to collect the validation errors process messages.</param>
        /// <param name="tupleCollection">The collection of tuples to validate.</param>
        /// <param name="contexts">The populated contexts of the report</param>
        /// <param name="report">Data object used to access the property values of the current report</param>
        protected virtual void ValidateINTOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            
            var processed = new HashSet<string>();
            if(tupleCollection != null)
            {
                foreach(var tuple in tupleCollection)
                {
                   // Tuples with no children, a null context list, or a first-child context
                   // outside it are skipped without a message.
                   if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;
                    IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;
                        bool continueRule = true;
// Same reads as the trustee-or-director organisation name check, over this method's own tuple
// collection.
SBRElement el_OrganisationalNameType_Code = null; string OrganisationNameDetails_OrganisationalNameType_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalNameType.Code", out el_OrganisationalNameType_Code))
        {
            if (!el_OrganisationalNameType_Code.IsNil)
        OrganisationNameDetails_OrganisationalNameType_Code = el_OrganisationalNameType_Code.Value;
        }
        SBRElement el_Currency_Code = null; string OrganisationNameDetails_Currency_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.Currency.Code", out el_Currency_Code))
        {
            if (!el_Currency_Code.IsNil)
        OrganisationNameDetails_Currency_Code = el_Currency_Code.Value;
        }
        SBRElement el_OrganisationalName_Text = null; string OrganisationNameDetails_OrganisationalName_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}OrganisationNameDetails.OrganisationalName.Text", out el_OrganisationalName_Text))
        {
            if (!el_OrganisationalName_Text.IsNil)
        OrganisationNameDetails_OrganisationalName_Text = el_OrganisationalName_Text.Value;
        }
                    // The same test as the first method: fail unless the type code is "MN" and the
                    // currency code is "C", both exact. An absent or nil code gives null and
                    // fails.
                    if(continueRule && (                !((OrganisationNameDetails_OrganisationalNameType_Code == "MN")) || !((OrganisationNameDetails_Currency_Code == "C"))))
                    {
                     // The location targets the organisation name text element, or the tuple path
                     // plus its expected name when that element is missing.
                     var message = new DataContracts.ProcessMessageDocument
                     	{
                     		Code="CMN.PRIBEZA.GEN.438006", Severity=ProcessMessageSeverity.Error, Description = "Organisation Name Type Code must be 'MN' and Organisation Name Currency Code must be 'C'.", 
                     		Location= el_OrganisationalName_Text == null ? 
                     	              DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : 
                     	              DeriveSbrElementLocation(el_OrganisationalName_Text, false),
                     		Parameters = new ProcessMessageParameters()
                     		{
                     			new ProcessMessageParameter()
                     				{
                     					Name = "RuleIdentifier", 
                     					Value = "VR.PRIBEZA.GEN.438006" 
                     				}
                     		}
                     	};
                     // The parameter names differ from the first method's for the same message
                     // code, so callers reading parameters must expect names specific to each
                     // group.
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR276", Value = OrganisationNameDetails_OrganisationalNameType_Code });
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR318", Value = OrganisationNameDetails_Currency_Code });
                     errors.Add(message);
                    }
                }
            }
        }
        /// <summary>
        ///     Validates SMSF AnnualReturn value domain rule ElectronicContactTelephoneCollection
        /// </summary>
        /// <param name="errors">Used to collect the validation errors process messages.</param>
        /// <param name="tupleCollection">The collection of tuples to validate.</param>
        /// <param name="contexts">The populated contexts of the report</param>
        /// <param name="report">Data object used to access the property values of the current report</param>
        protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            
            var processed = new HashSet<string>();
            if(tupleCollection != null)
            {
                foreach(var tuple in tupleCollection)
                {
                   // Same context filter as the other checks; a null contexts argument means no
                   // tuple is checked.
                   if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;
                    IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;
                        bool continueRule = true;
SBRElement el_Telephone_Usage_Code = null; string ElectronicContact_Telephone_Usage_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Usage.Code", out el_Telephone_Usage_Code))
        {
            if (!el_Telephone_Usage_Code.IsNil)
        ElectronicContact_Telephone_Usage_Code = el_Telephone_Usage_Code.Value;
        }
        SBRElement el_Telephone_ServiceLine_Code = null; string ElectronicContact_Telephone_ServiceLine_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.ServiceLine.Code", out el_Telephone_ServiceLine_Code))
        {
            if (!el_Telephone_ServiceLine_Code.IsNil)
        ElectronicContact_Telephone_ServiceLine_Code = el_Telephone_ServiceLine_Code.Value;
        }
        // The area code is read but not tested by the rule below.
        SBRElement el_Telephone_Area_Code = null; string ElectronicContact_Telephone_Area_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Area.Code", out el_Telephone_Area_Code))
        {
            if (!el_Telephone_Area_Code.IsNil)
        ElectronicContact_Telephone_Area_Code = el_Telephone_Area_Code.Value;
        }
        // The number is read only so the error can point at it; its value is not checked.
        SBRElement el_Telephone_Minimal_Number = null; string ElectronicContact_Telephone_Minimal_Number = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}ElectronicContact.Telephone.Minimal.Number", out el_Telephone_Minimal_Number))
        {
            if (!el_Telephone_Minimal_Number.IsNil)
        ElectronicContact_Telephone_Minimal_Number = el_Telephone_Minimal_Number.Value;
        }
                    // Passes only when the usage code is exactly "03" and the service line code
                    // matches ^(01|02)$. The anchors require the whole value to be 01 or 02, and
                    // IgnoreCase has no effect on digits. For example, "03" with "02" passes; "03"
                    // with "012" or "2" fails; "3" with "01" fails on the usage code.
                    if(continueRule && (                !((ElectronicContact_Telephone_Usage_Code == "03")) || !((IsMatch(ElectronicContact_Telephone_ServiceLine_Code, "^(01|02)$", RegexOptions.IgnoreCase)))))
                    {
                     // The location points at the telephone number element, or the tuple path plus
                     // its expected name when absent, although the number is not part of the test.
                     var message = new DataContracts.ProcessMessageDocument
                     	{
                     		Code="CMN.PRIBEZA.GEN.500131", Severity=ProcessMessageSeverity.Error, Description = "Telephone must include usage code '03' and service line code '01' or '02'.", 
                     		Location= el_Telephone_Minimal_Number == null ? 
                     	              DeriveSbrElementLocation(tuple, true) + "/tns:ElectronicContact.Telephone.Minimal.Number" : 
                     	              DeriveSbrElementLocation(el_Telephone_Minimal_Number, false),
                     		Parameters = new ProcessMessageParameters()
                     		{
                     			new ProcessMessageParameter()
                     				{
                     					Name = "RuleIdentifier", 
                     					Value = "VR.PRIBEZA.GEN.500131" 
                     				}
                     		}
                     	};
                     // Both tested codes are attached as they were found; either may be null if
                     // missing or nil.
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR263", Value = ElectronicContact_Telephone_Usage_Code });
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR266", Value = ElectronicContact_Telephone_ServiceLine_Code });
                     errors.Add(message);
                    }
                }
            }
        }
        /// <summary>
        ///     Validates SMSF AnnualReturn value domain rule PersonNameDetailsCollection
        /// </summary>
        /// <param name="errors">Used to collect the validation errors process messages.</param>
        /// <param name="tupleCollection">The collection of tuples to validate.</param>
        /// <param name="contexts">The populated contexts of the report</param>
        /// <param name="report">Data object used to access the property values of the current report</param>
        protected virtual void ValidateAuditorPersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, SMSFAR2021 report)
        {
            
            var processed = new HashSet<string>();
            if(tupleCollection != null)
            {
                foreach(var tuple in tupleCollection)
                {
                   // Same skip filter as the other checks, applied to the auditor's name tuples.
                   if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;
                    IDictionary<string, SBRElement> elements = tuple.PopulatedChildElementsMap;
                        bool continueRule = true;
// The reads match the intermediary person name check: eight parts are read, and three are tested.
SBRElement el_PersonNameType_Code = null; string PersonNameDetails_PersonNameType_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.PersonNameType.Code", out el_PersonNameType_Code))
        {
            if (!el_PersonNameType_Code.IsNil)
        PersonNameDetails_PersonNameType_Code = el_PersonNameType_Code.Value;
        }
        SBRElement el_Currency_Code = null; string PersonNameDetails_Currency_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Currency.Code", out el_Currency_Code))
        {
            if (!el_Currency_Code.IsNil)
        PersonNameDetails_Currency_Code = el_Currency_Code.Value;
        }
        SBRElement el_Usage_Code = null; string PersonNameDetails_Usage_Code = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Usage.Code", out el_Usage_Code))
        {
            if (!el_Usage_Code.IsNil)
        PersonNameDetails_Usage_Code = el_Usage_Code.Value;
        }
        SBRElement el_Title_Text = null; string PersonNameDetails_Title_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.Title.Text", out el_Title_Text))
        {
            if (!el_Title_Text.IsNil)
        PersonNameDetails_Title_Text = el_Title_Text.Value;
        }
        SBRElement el_NameSuffix_Text = null; string PersonNameDetails_NameSuffix_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.NameSuffix.Text", out el_NameSuffix_Text))
        {
            if (!el_NameSuffix_Text.IsNil)
        PersonNameDetails_NameSuffix_Text = el_NameSuffix_Text.Value;
        }
        SBRElement el_FamilyName_Text = null; string PersonNameDetails_FamilyName_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.FamilyName.Text", out el_FamilyName_Text))
        {
            if (!el_FamilyName_Text.IsNil)
        PersonNameDetails_FamilyName_Text = el_FamilyName_Text.Value;
        }
        SBRElement el_GivenName_Text = null; string PersonNameDetails_GivenName_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.GivenName.Text", out el_GivenName_Text))
        {
            if (!el_GivenName_Text.IsNil)
        PersonNameDetails_GivenName_Text = el_GivenName_Text.Value;
        }
        SBRElement el_OtherGivenName_Text = null; string PersonNameDetails_OtherGivenName_Text = null;
        if (elements.TryGetValue(
                "{http://www.sbr.gov.au/pribeza/smsfar}PersonNameDetails.OtherGivenName.Text", out el_OtherGivenName_Text))
        {
            if (!el_OtherGivenName_Text.IsNil)
        PersonNameDetails_OtherGivenName_Text = el_OtherGivenName_Text.Value;
        }
                    // The same three-code test as the intermediary person name check: type "LGL",
                    // currency "C" and usage "Contact", all exact. Any missing, nil or different
                    // code raises the error.
                    if(continueRule && (                !((PersonNameDetails_PersonNameType_Code == "LGL")) || !((PersonNameDetails_Currency_Code == "C")) || !((PersonNameDetails_Usage_Code == "Contact"))))
                    {
                     // The location targets the family name element when present, or the tuple
                     // path plus its expected name when absent.
                     var message = new DataContracts.ProcessMessageDocument
                     	{
                     		Code="CMN.PRIBEZA.SMSFAR.436294", Severity=ProcessMessageSeverity.Error, Description = "Individual name Type code, Currency code and Usage code must be present and correct", LongDescription="Each person name must have the Name Type code 'LGL' (legal) , Currency Code 'C' (current) and Usage code 'Contact'. Please contact your software vendor in order to rectify this error", 
                     		Location= el_FamilyName_Text == null ? 
                     	              DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.FamilyName.Text" : 
                     	              DeriveSbrElementLocation(el_FamilyName_Text, false),
                     		Parameters = new ProcessMessageParameters()
                     		{
                     			new ProcessMessageParameter()
                     				{
                     					Name = "RuleIdentifier", 
                     					Value = "VR.PRIBEZA.SMSFAR.436294" 
                     				}
                     		}
                     	};
                     // The same message code as the intermediary person name check, but with this
                     // group's parameter names for the three codes.
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR249", Value = PersonNameDetails_PersonNameType_Code });
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR257", Value = PersonNameDetails_Currency_Code });
                     message.Parameters.Add(new ProcessMessageParameter() { Name = "SMSFAR253", Value = PersonNameDetails_Usage_Code });
                     // One message per failing tuple is appended to the caller's list, with no
                     // deduplication.
                     errors.Add(message);
                    }
                }
            }
        }
    }
}
