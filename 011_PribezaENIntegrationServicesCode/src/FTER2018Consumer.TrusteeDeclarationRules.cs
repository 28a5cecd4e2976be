/*
 * Checks the trustee declaration tuples of an FTER2018 report and appends one error document to
 * the caller's list for each tuple that breaks a rule. The four validators share the same path.
 * Each one filters the tuple collection down to tuples that have child elements and whose first
 * child's context is in the supplied contexts. It then reads the wanted child values from the
 * tuple's populated-child map and applies one rule. A broken rule becomes a ProcessMessageDocument
 * with a code, severity, description, location and parameters, and is added to errors; nothing is
 * ever removed from that list.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationFTER
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;
	using DocumentInterfaces;
	using System.Xml.Serialization;
	using Au.Gov.Sbr.Xbrl.Metadata;


	public partial class FTER2018Consumer
	{
		/// <summary>
		/// The pattern \s* matches zero or more whitespace characters, so it also matches at every
		/// position of a string that has no whitespace.
		/// </summary>
		private static Regex StripWhitespace = new Regex("\\s*");

		#region Other (Custom) Consuming Functions

/// <summary>
/// Requires each individual trustee declaration name tuple to carry name type LGL, usage
/// DeclarationSignatory and currency C. The title, suffix, family, given and other given names are
/// read but only the family name element is used, to place the error.
/// </summary>
protected virtual void ValidateRPDeclarationOfTrustee_PersonNameDetailsCollection(List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FTER2018 report)
{
	// contexts present for specified hierarchy location of tuple instances.
		IEnumerable<String> contextRefs = new HashSet<String>();
	// tuple instances existing.
			if (tupleCollection != null)
			{
				// A null tupleCollection yields no errors, and so does a null contexts, because
				// the filter below then rejects every tuple; only the first child's context is
				// tested.
				foreach (SBRElement currentTupleInstance in tupleCollection)
					{
						// Only process tuples with (data items or populated tuples) and valid context
						if ((currentTupleInstance.ChildElements != null && currentTupleInstance.ChildElements.Count > 0) &&
							(contexts != null && (contexts.Contains((currentTupleInstance.ChildElements)[0].Context))))
						{
							// Keys are the element name in the form {namespace-uri}LocalName, so a
							// lookup only succeeds when both the namespace and the local name
							// match exactly.
							IDictionary<string, SBRElement> childElementsMap = currentTupleInstance.PopulatedChildElementsMap; // Dictionary< xpath_value,       XbrlElement>

												SBRElement nameTypeCodeElement = null;
												string nameTypeCode = null;
												// Each lookup leaves the string null when the child
												// is absent or nil, but TryGetValue still sets the
												// element variable for a nil child, which later lets
												// the error point at that nil element.
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.PersonNameType.Code", out nameTypeCodeElement) && (!nameTypeCodeElement.IsNil))
       											{
														nameTypeCode = nameTypeCodeElement.Value; 
         										}
												SBRElement usageCodeElement = null;
												string usageCode = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Usage.Code", out usageCodeElement) && (!usageCodeElement.IsNil))
       											{
														usageCode = usageCodeElement.Value; 
         										}
												SBRElement currencyCodeElement = null;
												string currencyCode = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Currency.Code", out currencyCodeElement) && (!currencyCodeElement.IsNil))
       											{
														currencyCode = currencyCodeElement.Value; 
         										}
												SBRElement titleElement = null;
												string title = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Title.Text", out titleElement) && (!titleElement.IsNil))
       											{
														title = titleElement.Value; 
         										}
												SBRElement nameSuffixElement = null;
												string nameSuffix = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.NameSuffix.Text", out nameSuffixElement) && (!nameSuffixElement.IsNil))
       											{
														nameSuffix = nameSuffixElement.Value; 
         										}
												SBRElement familyNameElement = null;
												string familyName = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.FamilyName.Text", out familyNameElement) && (!familyNameElement.IsNil))
       											{
														familyName = familyNameElement.Value; 
         										}
												SBRElement givenNameElement = null;
												string givenName = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.GivenName.Text", out givenNameElement) && (!givenNameElement.IsNil))
       											{
														givenName = givenNameElement.Value; 
         										}
												SBRElement otherGivenNameElement = null;
												string otherGivenName = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.OtherGivenName.Text", out otherGivenNameElement) && (!otherGivenNameElement.IsNil))
       											{
														otherGivenName = otherGivenNameElement.Value; 
         										}
	// The comparisons are ordinal and case-sensitive, and a null code never equals a literal. For
	// example LGL, DeclarationSignatory and c give one error; a missing usage code also gives one
	// error; all three correct give none.
	if ((nameTypeCode != "LGL" || usageCode != "DeclarationSignatory" || currencyCode != "C"))
	{
		global::DataContracts.ProcessMessageDocument error = new global::DataContracts.ProcessMessageDocument
		{
			Code = "CMN.PRIBEZA.FTER.408131",
            Severity = DataContracts.ProcessMessageSeverity.Error,
            Description = "Trustee declaration name must be Type -'LGL', Usage - 'DeclarationSignatory', Currency - 'C'",
			LongDescription = "Each trustee declaration individual name must include a Name Type Code of 'LGL', a Usage Code of  'DeclarationSignatory' and a Currency Code of 'C'"
		};
		// When the family name child was found, even as nil, the location is that element's own
		// path; otherwise it is the tuple's path with the expected family name element appended.
		error.Location = (familyNameElement != null) ? DeriveSbrElementLocation(familyNameElement, false) : DeriveSbrElementLocation(currentTupleInstance,true) + "/tns:PersonNameDetails.FamilyName.Text";
		

		// RuleIdentifier is always the first parameter, followed by the three code values in the
		// order FTER148, FTER149, FTER150.
		error.Parameters = new global::DataContracts.ProcessMessageParameters
						{
							new global::DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408131" }
						};
		// A code that was absent or nil is passed on as a null parameter value.
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER148", Value = nameTypeCode } );
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER149", Value = usageCode } );
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER150", Value = currencyCode } );
		// At most one error is added per tuple, whichever and however many of the three codes are
		// wrong.
		errors.Add(error);
	}
						}
					}
			}
}
/// <summary>
/// Requires each non-individual trustee declaration name tuple to carry organisational name type MN
/// and currency C. The organisational name text only serves to place the error.
/// </summary>
protected virtual void ValidateRPDeclarationOfTrustee_OrganisationNameDetailsCollection(List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FTER2018 report)
{
	// contexts present for specified hierarchy location of tuple instances.
		IEnumerable<String> contextRefs = new HashSet<String>();
	// tuple instances existing.
			if (tupleCollection != null)
			{
				foreach (SBRElement currentTupleInstance in tupleCollection)
					{
						// Only process tuples with (data items or populated tuples) and valid context
						if ((currentTupleInstance.ChildElements != null && currentTupleInstance.ChildElements.Count > 0) &&
							(contexts != null && (contexts.Contains((currentTupleInstance.ChildElements)[0].Context))))
						{
							IDictionary<string, SBRElement> childElementsMap = currentTupleInstance.PopulatedChildElementsMap; // Dictionary< xpath_value,       XbrlElement>

												SBRElement nameTypeCodeElement = null;
												string nameTypeCode = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalNameType.Code", out nameTypeCodeElement) && (!nameTypeCodeElement.IsNil))
       											{
														nameTypeCode = nameTypeCodeElement.Value; 
         										}
												SBRElement currencyCodeElement = null;
												string currencyCode = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.Currency.Code", out currencyCodeElement) && (!currencyCodeElement.IsNil))
       											{
														currencyCode = currencyCodeElement.Value; 
         										}
												SBRElement organisationalNameElement = null;
												string organisationalName = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalName.Text", out organisationalNameElement) && (!organisationalNameElement.IsNil))
       											{
														organisationalName = organisationalNameElement.Value; 
         										}
	// Case-sensitive and null-aware as in the individual name rule. For example MN with currency C
	// passes, while mn with C, or MN with no currency, each add one error.
	if ((nameTypeCode != "MN" || currencyCode != "C"))
	{
		global::DataContracts.ProcessMessageDocument error = new global::DataContracts.ProcessMessageDocument
		{
			Code = "CMN.PRIBEZA.FTER.408137",
            Severity = DataContracts.ProcessMessageSeverity.Error,
            Description = "Non-individual declaration Name Type Code must be 'MN' and Currency Code must be 'C'"
		};
		// Points at the organisational name element when present, nil or not; otherwise it builds
		// the path from the tuple and appends the expected element name.
		error.Location = (organisationalNameElement != null) ? DeriveSbrElementLocation(organisationalNameElement, false) : DeriveSbrElementLocation(currentTupleInstance,true) + "/tns:OrganisationNameDetails.OrganisationalName.Text";
		

		error.Parameters = new global::DataContracts.ProcessMessageParameters
						{
							new global::DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408137" }
						};
		// Parameter order is RuleIdentifier, then FTER153 for the name type and FTER154 for the
		// currency, either of which may be null.
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER153", Value = nameTypeCode } );
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER154", Value = currencyCode } );
		errors.Add(error);
	}
						}
					}
			}
}
/// <summary>
/// Requires each unstructured declaration name tuple to have a usage code of exactly
/// DeclarationSignatory. The full name is read only to place the error.
/// </summary>
protected virtual void ValidateRPDeclarationOfTrustee_Declaration_PersonUnstructuredNameCollection(List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FTER2018 report)
{
	// contexts present for specified hierarchy location of tuple instances.
		IEnumerable<String> contextRefs = new HashSet<String>();
	// tuple instances existing.
			if (tupleCollection != null)
			{
				foreach (SBRElement currentTupleInstance in tupleCollection)
					{
						// Only process tuples with (data items or populated tuples) and valid context
						if ((currentTupleInstance.ChildElements != null && currentTupleInstance.ChildElements.Count > 0) &&
							(contexts != null && (contexts.Contains((currentTupleInstance.ChildElements)[0].Context))))
						{
							IDictionary<string, SBRElement> childElementsMap = currentTupleInstance.PopulatedChildElementsMap; // Dictionary< xpath_value,       XbrlElement>

												// The flag starts true and is set to true again when
												// a usage code is read, so the check below depends
												// on the usage code alone.
												bool isRequiredCodeValue = true;
												SBRElement usageCodeElement = null;
												string usageCode = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.Usage.Code", out usageCodeElement) && (!usageCodeElement.IsNil))

       											{
														usageCode = usageCodeElement.Value; 
														isRequiredCodeValue = true;
         										}
												SBRElement fullNameElement = null;
												string fullName = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.FullName.Text", out fullNameElement) && (!fullNameElement.IsNil))
       											{
														fullName = fullNameElement.Value; 
         										}
	// A missing or nil usage code leaves usageCode null, which differs from the literal, so such a
	// tuple is reported too; declarationsignatory in lower case is also reported.
	if (isRequiredCodeValue && usageCode != "DeclarationSignatory")
	{
		global::DataContracts.ProcessMessageDocument error = new global::DataContracts.ProcessMessageDocument
		{
			Code = "CMN.PRIBEZA.GEN.436279",
            Severity = DataContracts.ProcessMessageSeverity.Error,
            Description = "Declaration name must have a usage code of 'DeclarationSignatory'"
		};
		// Uses the full name element's path when that child exists; otherwise it uses the tuple
		// path plus the expected full name element.
		error.Location = (fullNameElement != null) ? DeriveSbrElementLocation(fullNameElement, false) : DeriveSbrElementLocation(currentTupleInstance,true) + "/tns:PersonUnstructuredName.FullName.Text";
		

		error.Parameters = new global::DataContracts.ProcessMessageParameters
						{
							new global::DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.436279" }
						};
		// The only value parameter is FTER167, the usage code as read, or null when it was absent
		// or nil.
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER167", Value = usageCode } );
		errors.Add(error);
	}
						}
					}
			}
}
/// <summary>
/// Checks the statement type code of each trustee declaration tuple. The accepted indicator,
/// statement text, signature date and signatory identifier are also looked up, but only the
/// statement type code drives the rule.
/// </summary>
protected virtual void ValidateRPDeclarationOfTrustee_DeclarationCollection(List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FTER2018 report)
{
	// contexts present for specified hierarchy location of tuple instances.
		IEnumerable<String> contextRefs = new HashSet<String>();
	// tuple instances existing.
			if (tupleCollection != null)
			{
				foreach (SBRElement currentTupleInstance in tupleCollection)
					{
						// Only process tuples with (data items or populated tuples) and valid context
						if ((currentTupleInstance.ChildElements != null && currentTupleInstance.ChildElements.Count > 0) &&
							(contexts != null && (contexts.Contains((currentTupleInstance.ChildElements)[0].Context))))
						{
							IDictionary<string, SBRElement> childElementsMap = currentTupleInstance.PopulatedChildElementsMap; // Dictionary< xpath_value,       XbrlElement>

												SBRElement statementTypeCodeElement = null;
												string statementTypeCode = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.StatementType.Code", out statementTypeCodeElement) && (!statementTypeCodeElement.IsNil))
       											{
														statementTypeCode = statementTypeCodeElement.Value; 
         										}
												SBRElement statementAcceptedElement = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.StatementAccepted.Indicator", out statementAcceptedElement) && (!statementAcceptedElement.IsNil))
       											{
													ToBoolean((statementAcceptedElement.Value));
         										}
												SBRElement statementTextElement = null;
												string statementText = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.Statement.Text", out statementTextElement) && (!statementTextElement.IsNil))
       											{
														statementText = statementTextElement.Value; 
         										}
												SBRElement signatureDateElement = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.Signature.Date", out signatureDateElement) && (!signatureDateElement.IsNil))
       											{
													// DateTime.Parse throws FormatException for text it
													// cannot read as a date, so such a signature date
													// ends this method with an exception instead of an
													// error document.
													DateTime.Parse(signatureDateElement.Value);
         										}
												SBRElement signatoryIdentifierElement = null;
												string signatoryIdentifier = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.SignatoryIdentifier.Text", out signatoryIdentifierElement) && (!signatoryIdentifierElement.IsNil))
       											{
														signatoryIdentifier = signatoryIdentifierElement.Value; 
         										}
	// A missing, nil, empty or whitespace-only statement type code is not checked here, so such a
	// tuple adds no error.
	if (!string.IsNullOrWhiteSpace(statementTypeCode))
	{
	// The pattern is anchored at both ends, so only the whole value HardCopy or TrueAndCorrect is
	// accepted, and IgnoreCase is passed. For example truEandcorrect passes, while TrueAndCorrect.
	// or a value with a leading space fails.
	if (!IsMatch(statementTypeCode, "^(HardCopy|TrueAndCorrect)$", RegexOptions.IgnoreCase))
	{
		global::DataContracts.ProcessMessageDocument error = new global::DataContracts.ProcessMessageDocument
		{
			Code = "CMN.PRIBEZA.FTER.408163",
            Severity = DataContracts.ProcessMessageSeverity.Error,
            Description = "Trustee declaration statement type code must be either 'TrueAndCorrect' or 'HardCopy'"
		};
		// statementTypeCodeElement is always set when this line runs, since the code was read from it, so the
		// location is the element itself.
		error.Location = (statementTypeCodeElement != null) ? DeriveSbrElementLocation(statementTypeCodeElement, false) : DeriveSbrElementLocation(currentTupleInstance,true) + "/tns:Declaration.StatementType.Code";
		

		error.Parameters = new global::DataContracts.ProcessMessageParameters
						{
							new global::DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408163" }
						};
		// FTER99 carries the rejected statement type code exactly as it was read, with no
		// trimming.
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER99", Value = statementTypeCode } );
		errors.Add(error);
	}
	}
						}
					}
			}
}
		#endregion Other (Custom) Consuming Functions

	}
}
