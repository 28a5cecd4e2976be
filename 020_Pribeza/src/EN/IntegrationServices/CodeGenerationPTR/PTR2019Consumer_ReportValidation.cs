/*
 * Checks the reporting party declaration tuples of a PTR2019 submission and appends one error per
 * failing tuple to the caller's list. A tuple is only checked when the context of its first child
 * is among the supplied contexts. For each checked tuple, the declaration fields are read from the
 * tuple's populated child map, with nil elements treated as absent. An error is raised when the
 * report has no intermediary and the statement type code is anything other than "TrueAndCorrect".
 * Each error carries the rule identifier and the supplied code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataContracts;
using Au.Gov.Sbr.Xbrl.Metadata;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
    public partial class PTR2019Consumer
    {
        /// <summary>
        /// Applies rule VR.PRIBEZA.GEN.438062 to each reporting party declaration tuple and adds
        /// one error per failing tuple. A null tuple collection or null contexts yields no errors.
        /// </summary>
        protected virtual void ValidateRPDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, PTR2019 report)
        {
            HashSet<String>             rpDocumentCategory = new HashSet<String>();
            if (tupleCollection != null)
            {
                foreach (SBRElement rpDocumentCategoryIter in tupleCollection)
                {
                    // Tuples with no child list, or an empty one, are skipped, because the context
                    // check below reads the first child.
                    if (rpDocumentCategoryIter.ChildElements != null)
                    {
                        if (rpDocumentCategoryIter.ChildElements.Count != 0)
                        {
                            // Only the first child's context is tested, and a null contexts
                            // argument skips every tuple.
                            if (contexts != null   &&   contexts.Contains(rpDocumentCategoryIter.ChildElements[0].Context))
                            {
                                // Keys in this map are the element's namespace in braces followed
                                // by its local name, as in the lookups below.
                                IDictionary<String, SBRElement> childElmsMap    = rpDocumentCategoryIter.PopulatedChildElementsMap;

                                // Each tmpVar keeps the element found by TryGetValue, even when
                                // that element is nil, so the error location can point at it. Each
                                // value stays null or its default when the element is missing or
                                // nil.
                                SBRElement                  tmpVar0             = null;  String                      statementTypeCode                   = null;
                                SBRElement                  tmpVar1             = null;  Boolean                     statementAccepted                   = false;  // Initialised default in case of nil values.
                                SBRElement                  tmpVar2             = null;  String                      statementText                       = null;
                                // new DateTime() is DateTime.MinValue, which stands for a missing
                                // or nil date.
                                SBRElement                  tmpVar3             = null;  DateTime                    signatureDate                       = new DateTime();  // Initialised default in case of nil values.
                                SBRElement                  tmpVar4             = null;  String                      signatoryIdentifierText             = null;

                                if (childElmsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementType.Code", out tmpVar0)   &&   !tmpVar0.IsNil)
                                {
                                    statementTypeCode                   = tmpVar0.Value;
                                }
                                if (childElmsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementAccepted.Indicator", out tmpVar1)   && !tmpVar1.IsNil)
                                {
                                    // ToBoolean gives a nullable result, and a null result counts
                                    // as false.
                                    statementAccepted                   = ToBoolean(tmpVar1.Value) ?? false;
                                }
                                if (childElmsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Statement.Text", out tmpVar2)   && !tmpVar2.IsNil)
                                {
                                    statementText                       = tmpVar2.Value;
                                }
                                if (childElmsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.Signature.Date", out tmpVar3)   && !tmpVar3.IsNil)
                                {
                                    // DateTime.Parse reads the text with the current culture and
                                    // throws FormatException on text it cannot read, which ends
                                    // the whole method.
                                    signatureDate                       = DateTime.Parse(tmpVar3.Value);
                                }
                                if (childElmsMap.TryGetValue("{http://www.sbr.gov.au/pribeza/ptr}Declaration.SignatoryIdentifier.Text", out tmpVar4)   && !tmpVar4.IsNil)
                                {
                                    signatoryIdentifierText             = tmpVar4.Value;
                                }

                                // With no intermediary, a code of "Correct" fails, and a missing
                                // or nil code (null) also fails. With an intermediary present, no
                                // code fails. The string comparison is ordinal and case-sensitive,
                                // so "trueandcorrect" also fails.
                                if (!report.INTExists   &&   (statementTypeCode != "TrueAndCorrect"))
                                {
                                    var     errorTmp    = new ProcessMessageDocument()
                                                          {
                                                              Code          = "CMN.PRIBEZA.GEN.438062"
                                                            , Severity      = ProcessMessageSeverity.Error
                                                            , Description   = "Declaration statement type code is required."			// Short summary.
                                                            , LongDescription
                                                                            = "If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\"."	// Longer detail.
                                                          };
                                    // When the element exists, even as nil, the location is
                                    // derived from the element itself. Otherwise it is the tuple's
                                    // location with the element's path appended.
                                    errorTmp.Location   = tmpVar0 != null   ?   DeriveSbrElementLocation(tmpVar0, false)	: DeriveSbrElementLocation(rpDocumentCategoryIter, true) + "/tns:Declaration.StatementType.Code";
                                    errorTmp.Parameters = new ProcessMessageParameters()
                                                          {
                                                                new ProcessMessageParameter()
                                                                {
                                                                    Name    = "RuleIdentifier"
                                                                  , Value   = "VR.PRIBEZA.GEN.438062"
                                                                }
                                                          };

                                    errors.Add(errorTmp);

                                    // Last() is the error just added, so the PTR291 parameter is
                                    // appended to it. Its value is null when no usable code was
                                    // supplied.
                                    errors.Last().Parameters.Add(
                                                                new ProcessMessageParameter()
                                                                {
                                                                    Name    = "PTR291"
                                                                  , Value   = statementTypeCode
                                                                });
                                }
                            }
                        }
                    }
                }
            }
        }

        
        /// <summary>
        /// The pattern \s* matches runs of whitespace and also empty matches. The field is static,
        /// so every instance shares it.
        /// </summary>
        private static Regex        StripWhitespace        = new Regex(@"\s*");
    }
}
