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
		/// Replacing matches of this pattern with an empty string removes every whitespace
		/// character; the pattern also matches empty runs, which Replace treats as no change.
		/// </summary>
		private static Regex StripWhitespace = new Regex("\\s*");

		#region Other (Custom) Consuming Functions

/// <summary>
/// Checks each trustee individual-name tuple and adds one error per tuple whose type, usage and
/// currency codes are not exactly 'LGL', 'DeclarationSignatory' and 'C'.
/// </summary>
protected virtual void ValidateRPDeclarationOfTrustee_PersonNameDetailsCollection(List<global::DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FTER2018 report)
{
	// contexts present for specified hierarchy location of tuple instances.
		IEnumerable<String> contextRefs = new HashSet<String>();
	// tuple instances existing.
			if (tupleCollection != null)
			{
				// Each tuple is judged on its own, so a report with several bad name tuples gets
				// one error for each of them.
				foreach (SBRElement currentTupleInstance in tupleCollection)
					{
						// Only process tuples with (data items or populated tuples) and valid context
						if ((currentTupleInstance.ChildElements != null && currentTupleInstance.ChildElements.Count > 0) &&
							(contexts != null && (contexts.Contains((currentTupleInstance.ChildElements)[0].Context))))
						{
							// Keys are namespace-qualified element names in braces, and only
							// populated children appear, so an absent element and a nil one both
							// leave the value null.
							IDictionary<string, SBRElement> childElementsMap = currentTupleInstance.PopulatedChildElementsMap; // Dictionary< xpath_value,       XbrlElement>

												SBRElement item1 = null;
												string item1_code = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.PersonNameType.Code", out item1) && (!item1.IsNil))
       											{
														item1_code = item1.Value; 
         										}
												SBRElement item2 = null;
												string item2_code = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Usage.Code", out item2) && (!item2.IsNil))
       											{
														item2_code = item2.Value; 
         										}
												SBRElement item3 = null;
												string item3_code = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Currency.Code", out item3) && (!item3.IsNil))
       											{
														item3_code = item3.Value; 
         										}
												SBRElement item4 = null;
												string item4_text = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.Title.Text", out item4) && (!item4.IsNil))
       											{
														item4_text = item4.Value; 
         										}
												SBRElement item5 = null;
												string item5_text = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.NameSuffix.Text", out item5) && (!item5.IsNil))
       											{
														item5_text = item5.Value; 
         										}
												SBRElement item6 = null;
												string item6_text = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.FamilyName.Text", out item6) && (!item6.IsNil))
       											{
														item6_text = item6.Value; 
         										}
												SBRElement item7 = null;
												string item7_text = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.GivenName.Text", out item7) && (!item7.IsNil))
       											{
														item7_text = item7.Value; 
         										}
												SBRElement item8 = null;
												string item8_text = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonNameDetails.OtherGivenName.Text", out item8) && (!item8.IsNil))
       											{
														item8_text = item8.Value; 
         										}
	// A missing or nil code stays null and fails the comparison, so leaving out any one of the
	// three codes raises the error. The comparison is exact and case-sensitive, so 'lgl' fails.
	if ((item1_code != "LGL" || item2_code != "DeclarationSignatory" || item3_code != "C"))
	{
		global::DataContracts.ProcessMessageDocument error = new global::DataContracts.ProcessMessageDocument
		{
			Code = "CMN.PRIBEZA.FTER.408131",
            Severity = DataContracts.ProcessMessageSeverity.Error,
            Description = "Trustee declaration name must be Type -'LGL', Usage - 'DeclarationSignatory', Currency - 'C'",
			LongDescription = "Each trustee declaration individual name must include a Name Type Code of 'LGL', a Usage Code of  'DeclarationSignatory' and a Currency Code of 'C'"
		};
		// Points the error at the family name when it was supplied; otherwise builds the path it
		// would have under the tuple, so the location is never empty.
		error.Location = (item6 != null) ? DeriveSbrElementLocation(item6, false) : DeriveSbrElementLocation(currentTupleInstance,true) + "/tns:PersonNameDetails.FamilyName.Text";
		

		error.Parameters = new global::DataContracts.ProcessMessageParameters
						{
							new global::DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408131" }
						};
		// Values go in as read, so a missing code is reported with a null value rather than being
		// left out.
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER148", Value = item1_code } );
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER149", Value = item2_code } );
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER150", Value = item3_code } );
		errors.Add(error);
	}
						}
					}
			}
}
/// <summary>
/// Checks each trustee organisation-name tuple; the name type must be exactly 'MN' and the currency
/// exactly 'C'.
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

												SBRElement item1 = null;
												string item1_code = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalNameType.Code", out item1) && (!item1.IsNil))
       											{
														item1_code = item1.Value; 
         										}
												SBRElement item2 = null;
												string item2_code = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.Currency.Code", out item2) && (!item2.IsNil))
       											{
														item2_code = item2.Value; 
         										}
												SBRElement item3 = null;
												string item3_text = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}OrganisationNameDetails.OrganisationalName.Text", out item3) && (!item3.IsNil))
       											{
														item3_text = item3.Value; 
         										}
	// As with individual names, an absent or nil code counts as a mismatch, and case matters.
	if ((item1_code != "MN" || item2_code != "C"))
	{
		global::DataContracts.ProcessMessageDocument error = new global::DataContracts.ProcessMessageDocument
		{
			Code = "CMN.PRIBEZA.FTER.408137",
            Severity = DataContracts.ProcessMessageSeverity.Error,
            Description = "Non-individual declaration Name Type Code must be 'MN' and Currency Code must be 'C'"
		};
		// Falls back to the tuple path plus the organisational name element when that element is
		// absent.
		error.Location = (item3 != null) ? DeriveSbrElementLocation(item3, false) : DeriveSbrElementLocation(currentTupleInstance,true) + "/tns:OrganisationNameDetails.OrganisationalName.Text";
		

		error.Parameters = new global::DataContracts.ProcessMessageParameters
						{
							new global::DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408137" }
						};
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER153", Value = item1_code } );
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER154", Value = item2_code } );
		errors.Add(error);
	}
						}
					}
			}
}
/// <summary>
/// Checks each unstructured declaration name tuple for a usage code of exactly
/// 'DeclarationSignatory'.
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

												bool isRequiredCodeValue = true;
												SBRElement item1 = null;
												string item1_code = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.Usage.Code", out item1) && (!item1.IsNil))

       											{
														item1_code = item1.Value; 
														isRequiredCodeValue = true;
         										}
												SBRElement item2 = null;
												string item2_text = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}PersonUnstructuredName.FullName.Text", out item2) && (!item2.IsNil))
       											{
														item2_text = item2.Value; 
         										}
	// An absent or nil usage code is null here and so is reported.
	if (isRequiredCodeValue && item1_code != "DeclarationSignatory")
	{
		global::DataContracts.ProcessMessageDocument error = new global::DataContracts.ProcessMessageDocument
		{
			Code = "CMN.PRIBEZA.GEN.436279",
            Severity = DataContracts.ProcessMessageSeverity.Error,
            Description = "Declaration name must have a usage code of 'DeclarationSignatory'"
		};
		// Locates the error at the full name, or at where the full name would sit when it was not
		// supplied.
		error.Location = (item2 != null) ? DeriveSbrElementLocation(item2, false) : DeriveSbrElementLocation(currentTupleInstance,true) + "/tns:PersonUnstructuredName.FullName.Text";
		

		error.Parameters = new global::DataContracts.ProcessMessageParameters
						{
							new global::DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.436279" }
						};
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER167", Value = item1_code } );
		errors.Add(error);
	}
						}
					}
			}
}
/// <summary>
/// Checks each declaration tuple's statement type code against the two allowed values.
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

												SBRElement item1 = null;
												string item1_code = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.StatementType.Code", out item1) && (!item1.IsNil))
       											{
														item1_code = item1.Value; 
         										}
												SBRElement item2 = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.StatementAccepted.Indicator", out item2) && (!item2.IsNil))
       											{
													// A value the conversion cannot read surfaces from
													// this call while the tuple is read, before any rule
													// below is tested.
													ToBoolean((item2.Value));
         										}
												SBRElement item3 = null;
												string item3_text = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.Statement.Text", out item3) && (!item3.IsNil))
       											{
														item3_text = item3.Value; 
         										}
												SBRElement item4 = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.Signature.Date", out item4) && (!item4.IsNil))
       											{
													// DateTime.Parse throws FormatException on text it
													// cannot read as a date, which stops the loop for
													// the remaining tuples.
													DateTime.Parse(item4.Value);
         										}
												SBRElement item5 = null;
												string item5_text = null;
												if (childElementsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/fter}Declaration.SignatoryIdentifier.Text", out item5) && (!item5.IsNil))
       											{
														item5_text = item5.Value; 
         										}
	// An absent, nil, empty or whitespace-only statement type gives no error here; only a supplied
	// value is tested.
	if (!string.IsNullOrWhiteSpace(item1_code))
	{
	// The anchors require the whole value to be one of the two words, and the match ignores case:
	// 'hardcopy' passes, 'TrueAndCorrect ' with a trailing space and 'True' fail.
	if (!IsMatch(item1_code, "^(HardCopy|TrueAndCorrect)$", RegexOptions.IgnoreCase))
	{
		global::DataContracts.ProcessMessageDocument error = new global::DataContracts.ProcessMessageDocument
		{
			Code = "CMN.PRIBEZA.FTER.408163",
            Severity = DataContracts.ProcessMessageSeverity.Error,
            Description = "Trustee declaration statement type code must be either 'TrueAndCorrect' or 'HardCopy'"
		};
		// item1 is always set when this line runs, since the code was read from it, so the
		// location is the element itself.
		error.Location = (item1 != null) ? DeriveSbrElementLocation(item1, false) : DeriveSbrElementLocation(currentTupleInstance,true) + "/tns:Declaration.StatementType.Code";
		

		error.Parameters = new global::DataContracts.ProcessMessageParameters
						{
							new global::DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FTER.408163" }
						};
		// Reports the offending statement type as submitted, in its original case.
		error.Parameters.Add(new global::DataContracts.ProcessMessageParameter { Name = "FTER99", Value = item1_code } );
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
