/*
 * Checks fringe benefit detail tuples and declaration tuples of a reporting-party FBT submission,
 * adding a ProcessMessageDocument error to the caller's list for each rule a tuple breaks. Each
 * validator walks the given tuple collection and keeps only tuples whose first child element
 * carries one of the given contexts. It reads child facts from the tuple's map of populated child
 * elements by namespace-qualified name. Absent or nil facts stay unset, and rules test only the
 * values that were read. The errors list is shared and changed in place, so errors appear in tuple
 * order and, within a tuple, in rule order.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Schema;

	using DataContracts;
	using DocumentInterfaces;


	using Au.Gov.Sbr.Xbrl.Metadata;
	using System.Text.RegularExpressions;

	public partial class FBT2020Consumer
	{
		/// <summary>
		/// Applies three rules to each fringe benefit tuple. Each rule makes a supplied fact an
		/// error when the tuple's type code is one of a listed set of letters: a reduction amount,
		/// an employee contribution, or a number of items. The rules are independent, so one tuple
		/// can add up to three errors.
		/// </summary>
		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					// A tuple is checked only if it has at least one child and that first child's
					// context is in contexts. A null tupleCollection or a null contexts means no
					// tuple is checked and errors is left as passed in.
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						// Keys are {namespace}localName strings, matching the lookups below. When
						// TryGetValue finds no key, it sets the out element to null.
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
						SBRElement reductionElement = null;
						decimal? reductionValue = null;
						SBRElement typeCodeElement = null;
						string typeCodeValue = null;
						SBRElement eContributionElement = null;
						decimal? EContributionValue = default;
						SBRElement iProvidedElement = null;
						decimal? IProvidedValue = default;
						SBRElement bGrossTaxableElement = null;
						SBRElement bNetTaxableElement = null;
						// Only present, non-nil facts set a value. A missing or nil reduction
						// leaves reductionValue null, and the reduction rule below then cannot fire.
						if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount", out reductionElement) && !reductionElement.IsNil)
						{
							// decimal.Parse throws on text that is not a decimal. The exception
							// propagates out of this method, so tuples after this one are not
							// checked.
							reductionValue = decimal.Parse(reductionElement.Value);
						}
						// A missing or nil type code leaves typeCodeValue null. None of the three code
						// patterns can then match, so the tuple raises no error whatever amounts
						// it holds.
						if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code", out typeCodeElement) && !typeCodeElement.IsNil)
						{
							typeCodeValue = typeCodeElement.Value;
						}
						if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount", out eContributionElement) && !eContributionElement.IsNil)
						{
							EContributionValue = decimal.Parse(eContributionElement.Value);
						}
						if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number", out iProvidedElement) && !iProvidedElement.IsNil)
						{
							IProvidedValue = decimal.Parse(iProvidedElement.Value);
						}
						if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount", out bGrossTaxableElement) && !bGrossTaxableElement.IsNil)
						{
							// The gross and net taxable amounts are parsed only where present and
							// not nil. Text that is not a decimal throws here just as it does for
							// the reduction amount.
							decimal.Parse(bGrossTaxableElement.Value);
						}
						if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount", out bNetTaxableElement) && !bNetTaxableElement.IsNil)
						{
							decimal.Parse(bNetTaxableElement.Value);
						}
						// The pattern is anchored and passed with no options, so only a whole code
						// of one listed capital letter fits it: "A" does, "AA" does not. A zero
						// reduction still counts as supplied. For example, reduction 0 with type
						// code "B" adds error 000396.
						if (reductionValue != null && IsMatch(typeCodeValue, "^(A|B|D|F|L|N|P)$", RegexOptions.None))
						{
							// reductionElement is never null here because reductionValue is only set when the
							// element was found, so the tuple-based path is a fallback that this
							// rule does not reach.
							var location = (reductionElement != null) ? DeriveSbrElementLocation(reductionElement) : DeriveSbrElementLocation(tuple, true) + "/tns:Remuneration.FringeBenefits.Reduction.Amount";
							var error = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.FBT.000396",
								Severity = ProcessMessageSeverity.Error,
								Description = "Value of reductions is not required for this Fringe Benefits type",
								Location = location,
								Parameters = new ProcessMessageParameters
								{
									new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FBT.000396" },
								}
							};
							// Errors are only appended, so any errors the caller already collected
							// stay ahead of this one.
							errors.Add(error);
						}
						// Codes D, L and P appear in all three rule patterns. A type D tuple with
						// a reduction, a contribution and a number adds 000396, 000398 and 000399,
						// in that order.
						if (EContributionValue != null && IsMatch(typeCodeValue, "^(C|D|G|L|P)$", RegexOptions.None))
						{
							var location = (eContributionElement != null) ? DeriveSbrElementLocation(eContributionElement) : DeriveSbrElementLocation(tuple, true) + "/tns:Remuneration.FringeBenefits.EmployeeContribution.Amount";
							var error = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.FBT.000398",
								Severity = ProcessMessageSeverity.Error,
								Description = "Employee contribution is not required for this Fringe benefits type",
								Location = location,
								Parameters = new ProcessMessageParameters
								{
									new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FBT.000398" },
								}
							};
							errors.Add(error);
						}
						// The item count is parsed as a decimal, so a fractional value such as 1.5
						// is read without error and still counts as supplied for this rule.
						if (IProvidedValue != null && IsMatch(typeCodeValue, "^(D|E|J|K|L|M|N|P)$", RegexOptions.None))
						{
							// If the number fact exists but is nil, iProvidedValue stays null and
							// this rule does not fire. The location only matters once the fact
							// held a value.
							var location = (iProvidedElement != null) ? DeriveSbrElementLocation(iProvidedElement) : DeriveSbrElementLocation(tuple, true) + "/tns:Remuneration.FringeBenefits.ItemsProvided.Number";
							var error = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.FBT.000399",
								Severity = ProcessMessageSeverity.Error,
								Description = "Number is not required for this Fringe Benefits type",
								Location = location,
								Parameters = new ProcessMessageParameters
								{
									new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FBT.000399" },
								}
							};
							errors.Add(error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Static, so one instance is shared by every FBT2020Consumer. The pattern \s* matches any
		/// run of whitespace, including an empty run at every position.
		/// </summary>
		static Regex StripWhitespace = new Regex("\\s*");

		/// <summary>
		/// Filters tuples by context and reads each tuple's map in the same way as the method
		/// above. It tests no fact, so errors is left as passed in.
		/// </summary>
		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection1(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		/// <summary>
		/// Uses the same context filter and map read as the other numbered variants, and adds
		/// nothing to errors.
		/// </summary>
		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection2(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection3(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection4(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection5(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection6(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection7(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection8(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection9(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection10(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection11(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection12(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
					}
				}
			}
		}

		/// <summary>
		/// Applies one rule to each declaration tuple in the given contexts: when the report has no
		/// intermediary, the statement type code must be exactly TrueAndCorrect. The report
		/// argument supplies INTExists, the only value here taken from outside the tuple.
		/// </summary>
		protected virtual void ValidateRPDeclarationCollection(List<DataContracts.ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2018 report)
		{
			var duplicateSet = new HashSet<string>();
			if (tupleCollection != null)
			{
				foreach (var tuple in tupleCollection)
				{
					if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
					{
						IDictionary<string, SBRElement> map = tuple.PopulatedChildElementsMap;
						SBRElement stmtTypeElement = null;
						string stmtTypeValue = null;
						SBRElement stmtAcceptedIndElement = null;
						// Left at their defaults when the facts are absent: false for the
						// indicator and DateTime.MinValue for the signature date.
						bool stmtAcceptedIndValue = default;
						SBRElement sigDateElement = null;
						DateTime sigDateValue = default;
						SBRElement signatoryIdElement = null;
						string signatoryIdValue = null;
						if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementType.Code", out stmtTypeElement) && !stmtTypeElement.IsNil)
						{
							stmtTypeValue = stmtTypeElement.Value;
						}
						if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementAccepted.Indicator", out stmtAcceptedIndElement) && !stmtAcceptedIndElement.IsNil)
						{
							// ToBoolean returns a nullable result. A null result becomes false,
							// the same value as an absent indicator.
							stmtAcceptedIndValue = ToBoolean(stmtAcceptedIndElement.Value) ?? false;
						}
						if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.Signature.Date", out sigDateElement) && !sigDateElement.IsNil)
						{
							// DateTime.Parse uses the current culture and throws on text it cannot
							// read. The exception propagates out of this method, so later
							// declaration tuples are not checked.
							sigDateValue = DateTime.Parse(sigDateElement.Value);
						}
						if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/fbt}Declaration.SignatoryIdentifier.Text", out signatoryIdElement) && !signatoryIdElement.IsNil)
						{
							signatoryIdValue = signatoryIdElement.Value;
						}
						// INTExists != true holds when INTExists is false or null. The string
						// comparison is ordinal and case-sensitive. A missing code (null) or
						// "trueandcorrect" therefore raises GEN.438062. Any code passes when
						// INTExists is true.
						if (report.INTExists != true
							&& stmtTypeValue != "TrueAndCorrect")
						{
							// If the statement type fact is absent, stmtTypeElement is null and
							// the location becomes the tuple's path with the element name
							// appended. A nil fact is still found in the map, so its own location
							// is used.
							var location = (stmtTypeElement != null) ? DeriveSbrElementLocation(stmtTypeElement) : DeriveSbrElementLocation(tuple, true) + "/tns:Declaration.StatementType.Code";
							var error = new ProcessMessageDocument
							{
								Code = "CMN.PRIBEZA.GEN.438062",
								Severity = ProcessMessageSeverity.Error,
								Description = "Declaration statement type code is required.",
								LongDescription = "If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\".",
								Location = location,
								Parameters = new ProcessMessageParameters
								{
									new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438062" },
								}
							};
							// Added after the initializer so the message carries the supplied code
							// under the FBT185 parameter. The value is null when the code was
							// missing or nil.
							error.Parameters.Add(new ProcessMessageParameter {  Name = "FBT185", Value = stmtTypeValue });
							errors.Add(error);
						}
					}
				}
			}
		}
	}
}
