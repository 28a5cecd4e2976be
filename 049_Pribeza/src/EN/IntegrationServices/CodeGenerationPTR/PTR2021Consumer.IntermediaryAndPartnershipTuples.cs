/*
 * Runs per-tuple validation rules over the INT and RP tuple collections of a PTR2021 report,
 * adding an error message to a shared list for each tuple that breaks a rule. Each method walks
 * its tuple collection and skips tuples that have no children, or whose first child's context is
 * not in the supplied contexts. For each remaining tuple it looks up child facts by
 * namespace-qualified name in PopulatedChildElementsMap, turns nil or missing facts into null
 * locals, tests a condition and appends a ProcessMessageDocument on failure. Apart from the class
 * helpers they call, the methods work from their arguments and only append to errors, so calling
 * them in a different order changes only the order of the messages. All are protected virtual, so
 * a subclass can replace any single rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2021Consumer
    {
        /// <summary>
        /// Checks every INT declaration name tuple for usage code "DeclarationSignatory" and adds
        /// one error for each tuple that lacks it. Errors accumulate in the caller's list, which is
        /// never cleared here, so messages from earlier validators stay ahead of these.
        /// </summary>
        protected virtual void ValidateINTDeclaration_PersonUnstructuredNameCollection(List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts, PTR2021 report)
        
        {
            HashSet<string> keys = new HashSet<string>();
            // A null collection adds no errors and throws nothing, and an empty one also adds
            // nothing.
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // The guard's order matters because of short-circuiting: ChildElements is
                    // tested for null before Count, and Count before indexing [0], so an empty
                    // tuple is skipped instead of throwing. The first child's context alone
                    // decides whether the whole tuple is checked. A null contexts argument skips
                    // every tuple.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue; //If the context is not included, collection would be empty, there is no data
                    // Facts are fetched by "{namespace}LocalName" keys; a name absent from this
                    // map leaves its element variable null, and the location logic below relies on
                    // that null.
                    IDictionary<string, SBRElement> populatedChildElementsMap = tuple.PopulatedChildElementsMap;
                    // criteriaMet starts true and is not changed in this method, so the condition
                    // below comes down to the usage code comparison.
                    var criteriaMet = true;
                    SBRElement INTDeclaration_PersonUnstructuredName_Usage_Code;
                    string PTR313 = null;
                    // TryGetValue sets the element to null when the key is missing, which the
                    // Location expression below tests.
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.Usage.Code", out INTDeclaration_PersonUnstructuredName_Usage_Code))
                    {
                        // A present but nil element leaves PTR313 null, so a nil fact and an
                        // absent fact are treated the same by the rule.
                        if (!INTDeclaration_PersonUnstructuredName_Usage_Code.IsNil) PTR313 = INTDeclaration_PersonUnstructuredName_Usage_Code.Value;
                    }
                    SBRElement INTDeclaration_PersonUnstructuredName_FullName_Text;
                    string PTR314 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.FullName.Text", out INTDeclaration_PersonUnstructuredName_FullName_Text))
                    {
                        // The full name is read the same way, but only the usage code decides the
                        // condition below.
                        if (!INTDeclaration_PersonUnstructuredName_FullName_Text.IsNil) PTR314 = INTDeclaration_PersonUnstructuredName_FullName_Text.Value;
                    }
                    // This is an ordinal, case-sensitive string comparison. "DeclarationSignatory"
                    // passes, while "declarationsignatory", a nil element or a missing element all
                    // make PTR313 differ and raise the error.
                    var condition = criteriaMet && (PTR313 != "DeclarationSignatory");
                    if (condition)
                    {
                    	// If the usage code element is missing, the location is the tuple's own
                    	// path plus the element name it should have had, so the message still
                    	// points inside the right tuple. Otherwise the element's own location is
                    	// used. PTR313 is reported as found, which is null when the code is absent
                    	// or nil.
                    	errors.Add(new ProcessMessageDocument
                    	{
                    		Code = "CMN.PRIBEZA.GEN.436279",
                    		Severity = ProcessMessageSeverity.Error,
                    		Description = @"Declaration name must have a usage code of 'DeclarationSignatory'",
                    		Location = INTDeclaration_PersonUnstructuredName_Usage_Code == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(INTDeclaration_PersonUnstructuredName_Usage_Code),
                    		Parameters = new ProcessMessageParameters
                    			{
                    				new ProcessMessageParameter{Name = "RuleIdentifier", Value="VR.PRIBEZA.GEN.436279"},
                    				new ProcessMessageParameter{Name = "PTR313", Value= PTR313}
                    			}
                    	});
                    }
                }
            }
        }
        
        /// <summary>
        /// Checks the statement type code of each INT declaration tuple, gated on report.INTExists.
        /// It reads five declaration facts, and the error decision depends on report.INTExists and
        /// PTR296.
        /// </summary>
        protected virtual void ValidateINTDeclarationCollection(List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts, PTR2021 report)
        
        {
            HashSet<string> keys = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same guard as the other validators. Tuples with no children, or whose first
                    // child's context is not among contexts, are passed over silently.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue; //If the context is not included, collection would be empty, there is no data
                    IDictionary<string, SBRElement> populatedChildElementsMap = tuple.PopulatedChildElementsMap;
                    SBRElement INTDeclaration_StatementType_Code;
                    string PTR296 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementType.Code", out INTDeclaration_StatementType_Code))
                    {
                        if (!INTDeclaration_StatementType_Code.IsNil) PTR296 = INTDeclaration_StatementType_Code.Value;
                    }
                    SBRElement INTDeclaration_StatementAccepted_Indicator;
                    // The nullable bool keeps three states: null for a missing or nil indicator,
                    // and otherwise whatever ToBoolean returns for the text.
                    bool? PTR297 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementAccepted.Indicator", out INTDeclaration_StatementAccepted_Indicator))
                    {
                        // A nil indicator leaves PTR297 null, which is kept distinct from false.
                        if (!INTDeclaration_StatementAccepted_Indicator.IsNil) PTR297 = ToBoolean(INTDeclaration_StatementAccepted_Indicator.Value);
                    }
                    SBRElement INTDeclaration_Statement_Text;
                    string PTR298 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Statement.Text", out INTDeclaration_Statement_Text))
                    {
                        if (!INTDeclaration_Statement_Text.IsNil) PTR298 = INTDeclaration_Statement_Text.Value;
                    }
                    SBRElement INTDeclaration_Signature_Date;
                    // PTR299 stays null for a missing or nil date.
                    DateTime? PTR299 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Signature.Date", out INTDeclaration_Signature_Date))
                    {
                        // DateTime.Parse uses the current culture and throws FormatException on
                        // text it cannot read. A malformed signature date therefore ends this
                        // method with an exception before the statement type of that tuple is
                        // checked, and later tuples are not visited.
                        if (!INTDeclaration_Signature_Date.IsNil) PTR299 = DateTime.Parse(INTDeclaration_Signature_Date.Value);
                    }
                    SBRElement INTDeclaration_SignatoryIdentifier_Text;
                    string PTR300 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.SignatoryIdentifier.Text", out INTDeclaration_SignatoryIdentifier_Text))
                    {
                        if (!INTDeclaration_SignatoryIdentifier_Text.IsNil) PTR300 = INTDeclaration_SignatoryIdentifier_Text.Value;
                    }
                    // Example: with report.INTExists true, "TrueAndCorrect" passes, while
                    // "trueandcorrect", a nil code or a missing code raises the error because the
                    // comparison is exact. When INTExists is false, nothing is reported whatever
                    // the tuple holds.
                    var condition = report.INTExists && !((PTR296 == "TrueAndCorrect"));
                    if (condition)
                    {
                    	// The location falls back to the tuple path plus the statement type
                    	// element name when that element is missing. The message carries both the
                    	// short Description and a LongDescription for display to the user.
                    	errors.Add(new ProcessMessageDocument
                    	{
                    		Code = "CMN.PRIBEZA.GEN.438061",
                    		Severity = ProcessMessageSeverity.Error,
                    		Description = @"Declaration statement type code is required.",
                    		Location = INTDeclaration_StatementType_Code == null ? DeriveSbrElementLocation(tuple, true) + "/tns:Declaration.StatementType.Code" : DeriveSbrElementLocation(INTDeclaration_StatementType_Code),
                    		Parameters = new ProcessMessageParameters
                    			{
                    				new ProcessMessageParameter{Name = "RuleIdentifier", Value="VR.PRIBEZA.GEN.438061"},
                    				new ProcessMessageParameter{Name = "PTR296", Value= PTR296}
                    			},
                    		LongDescription = @"If an Intermediary is present, Intermediary declaration statement type code must be supplied and must be ""TrueAndCorrect""."
                    	});
                    }
                }
            }
        }
        
        /// <summary>
        /// Requires usage code "Contact" on each INT person name tuple and adds one error per tuple
        /// where it is missing or different. Unlike the declaration name check there is no
        /// criteriaMet term, but the effect is the same.
        /// </summary>
        protected virtual void ValidateINTPersonUnstructuredNameCollection(List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts, PTR2021 report)
        
        {
            HashSet<string> keys = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Tuples outside the supplied contexts are skipped before any fact is read.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue; //If the context is not included, collection would be empty, there is no data
                    IDictionary<string, SBRElement> populatedChildElementsMap = tuple.PopulatedChildElementsMap;
                    SBRElement INTPersonUnstructuredName_Usage_Code;
                    string PTR171 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.Usage.Code", out INTPersonUnstructuredName_Usage_Code))
                    {
                        // Nil or missing gives a null PTR171, which the exact comparison below
                        // treats as a failure.
                        if (!INTPersonUnstructuredName_Usage_Code.IsNil) PTR171 = INTPersonUnstructuredName_Usage_Code.Value;
                    }
                    SBRElement PERPersonUnstructuredName_FullName_Text;
                    string PTR246 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}PersonUnstructuredName.FullName.Text", out PERPersonUnstructuredName_FullName_Text))
                    {
                        // The full name text is fetched into PTR246 and is not part of the
                        // condition.
                        if (!PERPersonUnstructuredName_FullName_Text.IsNil) PTR246 = PERPersonUnstructuredName_FullName_Text.Value;
                    }
                    // The comparison is exact and case-sensitive: "Contact" passes, but "contact",
                    // "CONTACT" or null fails.
                    var condition = !((PTR171 == "Contact"));
                    if (condition)
                    {
                    	// PTR171 is echoed as a parameter so the message shows the value that was
                    	// found, or null when there was none.
                    	errors.Add(new ProcessMessageDocument
                    	{
                    		Code = "CMN.PRIBEZA.GEN.438080",
                    		Severity = ProcessMessageSeverity.Error,
                    		Description = @"Intermediary contact name must have a Usage code of 'Contact'",
                    		Location = INTPersonUnstructuredName_Usage_Code == null ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonUnstructuredName.Usage.Code" : DeriveSbrElementLocation(INTPersonUnstructuredName_Usage_Code),
                    		Parameters = new ProcessMessageParameters
                    			{
                    				new ProcessMessageParameter{Name = "RuleIdentifier", Value="VR.PRIBEZA.GEN.438080"},
                    				new ProcessMessageParameter{Name = "PTR171", Value= PTR171}
                    			},
                    		LongDescription = @"The unstructured person name for the Intermediary contact must include a Usage Code of 'Contact'. Please contact your software vendor in order to rectify this error."
                    	});
                    }
                }
            }
        }
        
        /// <summary>
        /// Checks the usage and service line codes of each INT telephone tuple. Both codes must be
        /// valid together, and one error is added per failing tuple.
        /// </summary>
        protected virtual void ValidateINTElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts, PTR2021 report)
        
        {
            HashSet<string> keys = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same context guard as above. A tuple whose first child belongs to an
                    // unlisted context is not validated.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue; //If the context is not included, collection would be empty, there is no data
                    IDictionary<string, SBRElement> populatedChildElementsMap = tuple.PopulatedChildElementsMap;
                    // criteriaMet is fixed at true here, so only the code test decides the
                    // outcome.
                    var criteriaMet = true;
                    SBRElement INTElectronicContact_Telephone_Usage_Code;
                    string PTR245 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.Usage.Code", out INTElectronicContact_Telephone_Usage_Code))
                    {
                        if (!INTElectronicContact_Telephone_Usage_Code.IsNil) PTR245 = INTElectronicContact_Telephone_Usage_Code.Value;
                    }
                    SBRElement INTElectronicContact_Telephone_ServiceLine_Code;
                    string PTR244 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.ServiceLine.Code", out INTElectronicContact_Telephone_ServiceLine_Code))
                    {
                        if (!INTElectronicContact_Telephone_ServiceLine_Code.IsNil) PTR244 = INTElectronicContact_Telephone_ServiceLine_Code.Value;
                    }
                    SBRElement INTElectronicContact_Telephone_Area_Code;
                    string PTR242 = null;
                    // Area code and number are read for completeness, but the rule below tests
                    // only PTR245 and PTR244.
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.Area.Code", out INTElectronicContact_Telephone_Area_Code))
                    {
                        if (!INTElectronicContact_Telephone_Area_Code.IsNil) PTR242 = INTElectronicContact_Telephone_Area_Code.Value;
                    }
                    SBRElement INTElectronicContact_Telephone_Minimal_Number;
                    string PTR243 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}ElectronicContact.Telephone.Minimal.Number", out INTElectronicContact_Telephone_Minimal_Number))
                    {
                        if (!INTElectronicContact_Telephone_Minimal_Number.IsNil) PTR243 = INTElectronicContact_Telephone_Minimal_Number.Value;
                    }
                    // By De Morgan's law, a tuple passes only when PTR245 is exactly "03" and
                    // PTR244 matches the anchored pattern 01 or 02 with IgnoreCase. Example: "03"
                    // with "02" passes. "03" with "2" fails because the anchors demand the full
                    // two-character code. "3" with "01" fails because the usage comparison is
                    // exact equality. How IsMatch treats a null input is not shown here.
                    var condition = criteriaMet && ((PTR245 != "03" || !IsMatch(PTR244, "^(01|02)$", RegexOptions.IgnoreCase)));
                    if (condition)
                    {
                    	// The location points at the Minimal.Number element, not at either code
                    	// that failed. It falls back to the tuple path plus that element's name
                    	// when the number is missing. Both code values are passed as parameters.
                    	errors.Add(new ProcessMessageDocument
                    	{
                    		Code = "CMN.PRIBEZA.GEN.500131",
                    		Severity = ProcessMessageSeverity.Error,
                    		Description = @"Telephone must include usage code '03' and service line code '01' or '02'.",
                    		Location = INTElectronicContact_Telephone_Minimal_Number == null ? DeriveSbrElementLocation(tuple, true) + "/tns:ElectronicContact.Telephone.Minimal.Number" : DeriveSbrElementLocation(INTElectronicContact_Telephone_Minimal_Number),
                    		Parameters = new ProcessMessageParameters
                    			{
                    				new ProcessMessageParameter{Name = "RuleIdentifier", Value="VR.PRIBEZA.GEN.500131"},
                    				new ProcessMessageParameter{Name = "PTR245", Value= PTR245},
                    				new ProcessMessageParameter{Name = "PTR244", Value= PTR244}
                    			}
                    	});
                    }
                }
            }
        }
        
        /// <summary>
        /// Checks each RP organisation name tuple for an allowed name type code together with an
        /// allowed currency code. One error is added for each tuple that fails either part.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection(List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts, PTR2021 report)
        
        {
            HashSet<string> keys = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Tuples outside the supplied contexts are skipped, so only names in the
                    // requested contexts are validated.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue; //If the context is not included, collection would be empty, there is no data
                    IDictionary<string, SBRElement> populatedChildElementsMap = tuple.PopulatedChildElementsMap;
                    var criteriaMet = true;
                    SBRElement RPOrganisationNameDetails_OrganisationalNameType_Code;
                    string PTR085 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalNameType.Code", out RPOrganisationNameDetails_OrganisationalNameType_Code))
                    {
                        // Nil and missing both leave PTR085 null. The same holds for PTR080 and
                        // PTR081 below.
                        if (!RPOrganisationNameDetails_OrganisationalNameType_Code.IsNil) PTR085 = RPOrganisationNameDetails_OrganisationalNameType_Code.Value;
                    }
                    SBRElement RPOrganisationNameDetails_Currency_Code;
                    string PTR080 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.Currency.Code", out RPOrganisationNameDetails_Currency_Code))
                    {
                        if (!RPOrganisationNameDetails_Currency_Code.IsNil) PTR080 = RPOrganisationNameDetails_Currency_Code.Value;
                    }
                    SBRElement RPOrganisationNameDetails_OrganisationalName_Text;
                    string PTR081 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}OrganisationNameDetails.OrganisationalName.Text", out RPOrganisationNameDetails_OrganisationalName_Text))
                    {
                        if (!RPOrganisationNameDetails_OrganisationalName_Text.IsNil) PTR081 = RPOrganisationNameDetails_OrganisationalName_Text.Value;
                    }
                    // Both patterns are anchored and use IgnoreCase, and the tuple passes only
                    // when both match. Example: "mtr" with "p" passes. "MN" with "X" fails on the
                    // currency code. "MNX" with "C" fails because the anchor rejects the extra
                    // character. The name text itself is not tested.
                    var condition = criteriaMet && !((IsMatch(PTR085, "^(MN|MTR)$", RegexOptions.IgnoreCase)) && IsMatch(PTR080, "^(C|P)$", RegexOptions.IgnoreCase));
                    if (condition)
                    {
                    	// The location targets the organisation name text element, or the tuple
                    	// path plus that element name when the text is absent. Apart from the rule
                    	// identifier, no code values are passed as parameters.
                    	errors.Add(new ProcessMessageDocument
                    	{
                    		Code = "CMN.PRIBEZA.GEN.430305",
                    		Severity = ProcessMessageSeverity.Error,
                    		Description = @"Organisation Name Type code must be 'MN' or 'MTR' and Currency Code must be 'C' or 'P'",
                    		Location = RPOrganisationNameDetails_OrganisationalName_Text == null ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.OrganisationalName.Text" : DeriveSbrElementLocation(RPOrganisationNameDetails_OrganisationalName_Text),
                    		Parameters = new ProcessMessageParameters
                    			{
                    				new ProcessMessageParameter{Name = "RuleIdentifier", Value="VR.PRIBEZA.PTR.430281"}
                    			},
                    		LongDescription = @"A non-individual name must have the Name Type code 'MN' (main) or 'MTR' (main trading name) and a Currency Code 'C' (current) or 'P' (previous). Please contact your software vendor in order to rectify this error."
                    	});
                    }
                }
            }
        }
        
        /// <summary>
        /// Walks the organisation name collection with the same null and context guard as the other
        /// methods and fetches each tuple's populated child map. It adds nothing to errors.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection1(List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts, PTR2021 report)
        
        {
            HashSet<string> keys = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // The guard has the same short-circuit order as elsewhere, so empty or
                    // childless tuples never reach the map lookup.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue; //If the context is not included, collection would be empty, there is no data
                    IDictionary<string, SBRElement> populatedChildElementsMap = tuple.PopulatedChildElementsMap;
                }
            }
        }
        
        /// <summary>
        /// Checks each RP address tuple for an allowed usage code paired with an allowed currency
        /// code. It reads all eleven address facts into locals, but only the two codes decide the
        /// outcome.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts, PTR2021 report)
        
        {
            HashSet<string> keys = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // As in the other validators, the first child's context decides whether the
                    // tuple is checked.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue; //If the context is not included, collection would be empty, there is no data
                    IDictionary<string, SBRElement> populatedChildElementsMap = tuple.PopulatedChildElementsMap;
                    // criteriaMet stays true, so the pattern test alone decides whether an error
                    // is added.
                    var criteriaMet = true;
                    SBRElement RPAddressDetails_Usage_Code;
                    string PTR203 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Usage.Code", out RPAddressDetails_Usage_Code))
                    {
                        if (!RPAddressDetails_Usage_Code.IsNil) PTR203 = RPAddressDetails_Usage_Code.Value;
                    }
                    SBRElement RPAddressDetails_Currency_Code;
                    string PTR189 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Currency.Code", out RPAddressDetails_Currency_Code))
                    {
                        if (!RPAddressDetails_Currency_Code.IsNil) PTR189 = RPAddressDetails_Currency_Code.Value;
                    }
                    SBRElement RPAddressDetails_OverseasAddress_Indicator;
                    // The overseas indicator is nullable: null when missing or nil, otherwise the
                    // result of ToBoolean.
                    bool? PTR196 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.OverseasAddress.Indicator", out RPAddressDetails_OverseasAddress_Indicator))
                    {
                        // A nil indicator yields null rather than false.
                        if (!RPAddressDetails_OverseasAddress_Indicator.IsNil) PTR196 = ToBoolean(RPAddressDetails_OverseasAddress_Indicator.Value);
                    }
                    SBRElement RPAddressDetails_Line1_Text;
                    string PTR197 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line1.Text", out RPAddressDetails_Line1_Text))
                    {
                        if (!RPAddressDetails_Line1_Text.IsNil) PTR197 = RPAddressDetails_Line1_Text.Value;
                    }
                    SBRElement RPAddressDetails_Line2_Text;
                    string PTR208 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line2.Text", out RPAddressDetails_Line2_Text))
                    {
                        if (!RPAddressDetails_Line2_Text.IsNil) PTR208 = RPAddressDetails_Line2_Text.Value;
                    }
                    SBRElement RPAddressDetails_Line3_Text;
                    string PTR209 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line3.Text", out RPAddressDetails_Line3_Text))
                    {
                        if (!RPAddressDetails_Line3_Text.IsNil) PTR209 = RPAddressDetails_Line3_Text.Value;
                    }
                    SBRElement RPAddressDetails_Line4_Text;
                    string PTR210 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Line4.Text", out RPAddressDetails_Line4_Text))
                    {
                        if (!RPAddressDetails_Line4_Text.IsNil) PTR210 = RPAddressDetails_Line4_Text.Value;
                    }
                    SBRElement RPAddressDetails_LocalityName_Text;
                    string PTR198 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.LocalityName.Text", out RPAddressDetails_LocalityName_Text))
                    {
                        if (!RPAddressDetails_LocalityName_Text.IsNil) PTR198 = RPAddressDetails_LocalityName_Text.Value;
                    }
                    // Postcode is kept as text, so leading zeros and any formatting survive
                    // unchanged.
                    SBRElement RPAddressDetails_Postcode_Text;
                    string PTR199 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Postcode.Text", out RPAddressDetails_Postcode_Text))
                    {
                        if (!RPAddressDetails_Postcode_Text.IsNil) PTR199 = RPAddressDetails_Postcode_Text.Value;
                    }
                    SBRElement RPAddressDetails_StateOrTerritory_Code;
                    string PTR190 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.StateOrTerritory.Code", out RPAddressDetails_StateOrTerritory_Code))
                    {
                        if (!RPAddressDetails_StateOrTerritory_Code.IsNil) PTR190 = RPAddressDetails_StateOrTerritory_Code.Value;
                    }
                    SBRElement RPAddressDetails_CountryName_Text;
                    string PTR191 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.CountryName.Text", out RPAddressDetails_CountryName_Text))
                    {
                        if (!RPAddressDetails_CountryName_Text.IsNil) PTR191 = RPAddressDetails_CountryName_Text.Value;
                    }
                    SBRElement RPAddressDetails_Country_Code;
                    string PTR192 = null;
                    if(populatedChildElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}AddressDetails.Country.Code", out RPAddressDetails_Country_Code))
                    {
                        if (!RPAddressDetails_Country_Code.IsNil) PTR192 = RPAddressDetails_Country_Code.Value;
                    }
                    // The tuple passes only when PTR203 matches POS or BUS and PTR189 matches C or
                    // P, both anchored and with IgnoreCase. Example: "BUS" with "C" passes and
                    // "pos" with "P" passes. "RES" with "C" fails on usage, and "POS" with "X"
                    // fails on currency.
                    var condition = criteriaMet && !((IsMatch(PTR203, "^(POS|BUS)$", RegexOptions.IgnoreCase)) && IsMatch(PTR189, "^(C|P)$", RegexOptions.IgnoreCase));
                    if (condition)
                    {
                    	errors.Add(new ProcessMessageDocument
                    	{
                    		Code = "CMN.PRIBEZA.GEN.430307",
                    		Severity = ProcessMessageSeverity.Error,
                    		Description = @"Address usage code must be 'POS' or 'BUS' and Currency Code must be 'C' or 'P'",
                    		Location = RPAddressDetails_Line1_Text == null ? DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Line1.Text" : DeriveSbrElementLocation(RPAddressDetails_Line1_Text),
                    		Parameters = new ProcessMessageParameters
                    			{
                    				new ProcessMessageParameter{Name = "RuleIdentifier", Value="VR.PRIBEZA.GEN.430307"}
                    			},
                    		LongDescription = @"An address must have a Usage code 'POS' (postal) or 'BUS' (business) and a Currency Code 'C' (current) or 'P' (previous). Please contact your software vendor in order to rectify this error."
                    	});
                    }
                }
            }
        }
        
        /// <summary>
        /// Walks the address collection with the same guard and reads each tuple's populated child
        /// map, like the other Collection1 method. It records no errors.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection1(List<ProcessMessageDocument> errors,
            IEnumerable<SBRElement> tupleCollection,
            IEnumerable<SBRContext> contexts, PTR2021 report)
        
        {
            HashSet<string> keys = new HashSet<string>();
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Childless tuples, a null contexts argument and tuples in unlisted contexts
                    // are skipped exactly as in the other methods.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue; //If the context is not included, collection would be empty, there is no data
                    IDictionary<string, SBRElement> populatedChildElementsMap = tuple.PopulatedChildElementsMap;
                }
            }
        }
    }
}
