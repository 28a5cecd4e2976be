/*
 * Checks two kinds of repeated tuples in an FBT report against cross-field rules, appending a
 * ProcessMessageDocument to the caller's errors list for each rule that fails. Tuples whose first
 * child's context is among the given contexts have their child elements looked up by
 * namespace-qualified name and converted to nullable locals, which are null when absent or nil.
 * The declaration rule also consults the report's INTExists flag. Rules within a tuple are
 * independent, so one tuple can add several errors, but a value that cannot be parsed throws and
 * ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections;
using System.CodeDom;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data;
using System.ComponentModel;
using DocumentInterfaces;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using Au.Gov.Sbr.Xbrl;
using System.Net.Mime;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    public partial class FBT2011Consumer
    {
        /// <summary>
        /// Validation Logic for Remuneration.FringeBenefits.Collection
        /// </summary>
        protected virtual void ValidateRPProvidedFringeBenefitsDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
        {
            // A null tupleCollection adds nothing, and a null contexts skips every tuple, because
            // the null check guards the Contains call.
            if (tupleCollection != null)
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Only the first child's context decides whether the tuple is in scope; the
                    // other children's contexts are not examined. A tuple with no children is
                    // skipped.
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
						// Keys have the form "{namespace}LocalName", so each qName below must
						// match that form exactly for TryGetValue to find the element.
						IDictionary<String, SBRElement> elementsMap = tuple.PopulatedChildElementsMap;
                        String qName;
                        
						// Read all elements into local variables
                        qName = "{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Reduction.Amount";
						SBRElement elementFBT140;
                        decimal? valueFBT140 = null;
                        // An absent element and one marked IsNil both leave the value null. When
                        // the key is missing, TryGetValue sets the out element to null, so the
                        // element variable can be null afterward.
                        if (elementsMap.TryGetValue(qName, out elementFBT140) && !elementFBT140.IsNil)
                        {
                            // Decimal.Parse uses the current culture and throws FormatException on
                            // text it cannot read. That exception escapes this method and leaves
                            // any errors already added in the list.
                            valueFBT140 = Decimal.Parse(elementFBT140.Value);
                        }
                        qName = "{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.Type.Code";
						SBRElement elementFBT139;
                        String valueFBT139 = null;
                        if (elementsMap.TryGetValue(qName, out elementFBT139) && !elementFBT139.IsNil)
                        {
                            valueFBT139 = elementFBT139.Value;
                        }
                        qName = "{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.EmployeeContribution.Amount";
						SBRElement elementFBT99;
                        decimal? valueFBT99 = null;
                        if (elementsMap.TryGetValue(qName, out elementFBT99) && !elementFBT99.IsNil)
                        {
                            valueFBT99 = Decimal.Parse(elementFBT99.Value);
                        }
                        qName = "{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.ItemsProvided.Number";
						// This holds ItemsProvided.Number, a count. It is not
						// the reduction amount held in valueFBT140.
						SBRElement elementItemsProvidedNumber;
                        decimal? valueItemsProvidedNumber = null;
                        if (elementsMap.TryGetValue(qName, out elementItemsProvidedNumber) && !elementItemsProvidedNumber.IsNil)
                        {
                            valueItemsProvidedNumber = Decimal.Parse(elementItemsProvidedNumber.Value);
                        }
                        qName = "{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitGrossTaxable.Amount";
						SBRElement elementFBT12;
                        decimal? valueFBT12 = null;
                        if (elementsMap.TryGetValue(qName, out elementFBT12) && !elementFBT12.IsNil)
                        {
                            valueFBT12 = Decimal.Parse(elementFBT12.Value);
                        }
                        qName = "{http://www.sbr.gov.au/pribeza/fbt}Remuneration.FringeBenefits.BenefitNetTaxable.Amount";
						SBRElement elementFBT13;
                        decimal? valueFBT13 = null;
                        if (elementsMap.TryGetValue(qName, out elementFBT13) && !elementFBT13.IsNil)
                        {
                            valueFBT13 = Decimal.Parse(elementFBT13.Value);
                        }
						// FBT 396
                        if (valueFBT140 != null && IsMatch(valueFBT139, "^(A|B|D|F|L|N|P)$", RegexOptions.None))
                        {
							// Rule 000396 fires when a reduction amount is given and the whole
							// type code is one of A, B, D, F, L, N or P. For example, code "D"
							// with amount 50 adds this error, code "C" with the same amount does
							// not, and "DA" fails the anchored pattern.
							ProcessMessageDocument returnError = new ProcessMessageDocument
										{
											Code = "CMN.PRIBEZA.FBT.000396",
											Severity = ProcessMessageSeverity.Error,
											Description = "Value of reductions is not required for this Fringe Benefits type",
											Location = DeriveSbrElementLocation(elementFBT140, false)
										};
                            // RuleIdentifier repeats the number from Code, with a VR prefix in
                            // place of CMN.
                            returnError.Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FBT.000396" },
                            };
							errors.Add(returnError);
                        }
						// FBT 398
                        if (valueFBT99 != null && IsMatch(valueFBT139, "^(C|D|G|L|P)$", RegexOptions.None))
                        {
							// Rule 000398 is checked independently of 000396. Code "D" with both a
							// reduction and an employee contribution adds both errors, since D is
							// in both sets.
							ProcessMessageDocument returnError = new ProcessMessageDocument
										{
											Code = "CMN.PRIBEZA.FBT.000398",
											Severity = ProcessMessageSeverity.Error,
											Description = "Employee contribution is not required for this Fringe benefits type",
											Location = DeriveSbrElementLocation(elementFBT99, false)
										};
                            returnError.Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FBT.000398" },
                            };
							errors.Add(returnError);
                        }
						// FBT 399
                        if (valueItemsProvidedNumber != null && IsMatch(valueFBT139, "^(D|E|H|J|K|L|M|N|P)$", RegexOptions.None))
                        {
							// D, L and P appear in all three sets, so a tuple of those types
							// carrying all three values yields three errors, in the order 396,
							// 398, 399. Each error's location is derived from the element that
							// triggered that rule.
							ProcessMessageDocument returnError = new ProcessMessageDocument
										{
											Code = "CMN.PRIBEZA.FBT.000399",
											Severity = ProcessMessageSeverity.Error,
											Description = "Number is not required for this Fringe Benefits type",
											Location = DeriveSbrElementLocation(elementItemsProvidedNumber, false)
										};
                            returnError.Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.FBT.000399" },
                            };
							errors.Add(returnError);
                        }
                    }
                }
        }

        /// <summary>
        /// Validation Logic for Declaration.Collection
        /// </summary>
		protected virtual void ValidateRPDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, FBT2011 report)
        {
            // Uses the same null handling and first-child context filter as
            // ValidateRPProvidedFringeBenefitsDetailsCollection.
            if (tupleCollection != null)
                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements != null && tuple.ChildElements.Count > 0 && contexts != null && contexts.Contains(tuple.ChildElements[0].Context))
                    {
						IDictionary<String, SBRElement> elementsMap = tuple.PopulatedChildElementsMap;
                        String qName;
                        
						// Read all elements into local variables
                        qName = "{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementType.Code";
						SBRElement elementFBT185;
                        String valueFBT185 = null;
                        if (elementsMap.TryGetValue(qName, out elementFBT185) && !elementFBT185.IsNil)
                        {
                            valueFBT185 = elementFBT185.Value;
                        }
                        qName = "{http://www.sbr.gov.au/pribeza/fbt}Declaration.StatementAccepted.Indicator";
						SBRElement elementFBT215;
                        bool? valueFBT215 = null;
                        if (elementsMap.TryGetValue(qName, out elementFBT215) && !elementFBT215.IsNil)
                        {
                            valueFBT215 = ToBoolean(elementFBT215.Value);
                        }
                        qName = "{http://www.sbr.gov.au/pribeza/fbt}Declaration.Signature.Date";
						SBRElement elementFBT214;
                        DateTime? valueFBT214 = null;
                        if (elementsMap.TryGetValue(qName, out elementFBT214) && !elementFBT214.IsNil)
                        {
                            // DateTime.Parse throws FormatException on unreadable text, so a bad
                            // signature date stops validation before rule 438062 runs, even though
                            // that rule does not test the date.
                            valueFBT214 = DateTime.Parse(elementFBT214.Value);
                        }
                        qName = "{http://www.sbr.gov.au/pribeza/fbt}Declaration.SignatoryIdentifier.Text";
						SBRElement elementFBT213;
                        String valueFBT213 = null;
                        if (elementsMap.TryGetValue(qName, out elementFBT213) && !elementFBT213.IsNil)
                        {
                            valueFBT213 = elementFBT213.Value;
                        }
						// GEN 438062
                        if (!report.INTExists && valueFBT185 != "TrueAndCorrect")
                        {
							// Runs only when report.INTExists is false. The test is a
							// case-sensitive ordinal string inequality, so "trueandcorrect" and an
							// absent element (null) both fail. When the element is absent,
							// elementFBT185 is null, and that null is what
							// DeriveSbrElementLocation receives.
							ProcessMessageDocument returnError = new ProcessMessageDocument
										{
											Code = "CMN.PRIBEZA.GEN.438062",
											Severity = ProcessMessageSeverity.Error,
											Description = "Declaration statement type code is required.",
											LongDescription = "If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\".",
											Location = DeriveSbrElementLocation(elementFBT185, false)
										};
                            returnError.Parameters = new ProcessMessageParameters
                            {
                                new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438062" },
                            };
                            // The offending value is passed as a parameter named FBT185; it is
                            // null when the element was missing or nil.
                            returnError.Parameters.Add(new ProcessMessageParameter { Name = "FBT185", Value = valueFBT185 });
							errors.Add(returnError);
                        }
                    }
                }
        }

        /// <summary>
        /// Static, so one compiled instance is shared by all FBT2011Consumer objects, and Regex
        /// instances can be used for matching from several threads. Because \s* also matches the
        /// empty string, replacing its matches with "" removes every whitespace run and leaves
        /// other characters unchanged.
        /// </summary>
        private static Regex StripWhitespace = new Regex(@"\s*");
    }
}
