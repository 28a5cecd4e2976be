/*
 * Checks the reporting party declaration tuples of a PTR2020 report. It walks the tuples whose
 * first child belongs to the given contexts and reads their populated child elements by namespaced
 * key. For each such tuple it adds an error when the report has no intermediary and the statement
 * type code is not "TrueAndCorrect". The rule identifier and the supplied code go into the message
 * parameters.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
	public partial class PTR2020Consumer
	{
		

/// <summary>
/// Applies rule VR.PRIBEZA.GEN.438062 to each reporting party declaration tuple, adding one error
/// per failing tuple to errors; a null tuple collection adds nothing.
/// </summary>
protected virtual void ValidateRPDeclarationCollection(global::System.Collections.Generic.List<DataContracts.ProcessMessageDocument> errors, global::System.Collections.Generic.IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement>tupleCollection, global::System.Collections.Generic.IEnumerable<global::Au.Gov.Sbr.Xbrl.Metadata.SBRContext>contexts, PTR2020 report)
        {
              if (tupleCollection != null)
                foreach (var tuple in tupleCollection)
                {
                  // A tuple is skipped when it has no child elements or when its first child's
                  // context is not in contexts. A null contexts skips every tuple.
                  if (tuple.ChildElements != null && tuple.ChildElements.Count>0 && contexts != null && System.Linq.Enumerable.Contains(contexts, tuple.ChildElements[0].Context))
    	              { 
                        var statementTypeCodeKey="{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementType.Code";

                        var statementAcceptedIndicatorKey="{http://www.sbr.gov.au/pribeza/ptr}Declaration.StatementAccepted.Indicator";

                        var statementTextKey="{http://www.sbr.gov.au/pribeza/ptr}Declaration.Statement.Text";

                        var signatureDateKey="{http://www.sbr.gov.au/pribeza/ptr}Declaration.Signature.Date";

                        var signatoryIdentifierTextKey="{http://www.sbr.gov.au/pribeza/ptr}Declaration.SignatoryIdentifier.Text";

						// Entries in this map are keyed by "{namespace}localName" strings, which
						// is why the keys above carry the full namespace in braces.
						var dic_populatedchildelements = tuple.PopulatedChildElementsMap;
						
						global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement sbr_codes_statementtypecode = null;

						string codes_statementtypecode = null;
						// A missing key and a nil element both leave the code null, and the rule
						// below treats null as not supplied.
						if (dic_populatedchildelements.TryGetValue(statementTypeCodeKey, out sbr_codes_statementtypecode))
					{
						if (!sbr_codes_statementtypecode.IsNil)
						{

							codes_statementtypecode = sbr_codes_statementtypecode.Value;
						}
						
					}

						global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement sbr_codes_statementacceptedindicator = null;

						bool codes_statementacceptedindicator = default(bool);
						if (dic_populatedchildelements.TryGetValue(statementAcceptedIndicatorKey, out sbr_codes_statementacceptedindicator))
					{
						if (!sbr_codes_statementacceptedindicator.IsNil)
						{

							codes_statementacceptedindicator = this.ToBoolean(sbr_codes_statementacceptedindicator.Value);
						}
						
					}

						global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement sbr_codes_statementtext = null;

						string codes_statementtext = null;
						if (dic_populatedchildelements.TryGetValue(statementTextKey, out sbr_codes_statementtext))
					{
						if (!sbr_codes_statementtext.IsNil)
						{

							codes_statementtext = sbr_codes_statementtext.Value;
						}
						
					}

						global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement sbr_codes_signaturedate = null;

						System.DateTime codes_signaturedate = default(System.DateTime);
						if (dic_populatedchildelements.TryGetValue(signatureDateKey, out sbr_codes_signaturedate))
					{
						if (!sbr_codes_signaturedate.IsNil)
						{

							// DateTime.Parse throws FormatException on text it cannot read, so the
							// exception leaves the loop before any later tuples are checked.
							codes_signaturedate = System.DateTime.Parse(sbr_codes_signaturedate.Value);
						}
						
					}

						global::Au.Gov.Sbr.Xbrl.Metadata.SBRElement sbr_codes_signatoryidentifiertext = null;

						string codes_signatoryidentifiertext = null;
						if (dic_populatedchildelements.TryGetValue(signatoryIdentifierTextKey, out sbr_codes_signatoryidentifiertext))
					{
						if (!sbr_codes_signatoryidentifiertext.IsNil)
						{

							codes_signatoryidentifiertext = sbr_codes_signatoryidentifiertext.Value;
						}
						
					}


						// Example: with INTExists false, a code of "TrueAndCorrect" passes, while
						// null or "Other" fails. With INTExists true, nothing is reported for any
						// code. The string comparison is case-sensitive.
						if(report.INTExists==false && codes_statementtypecode != "TrueAndCorrect" ) {
    	                       DataContracts.ProcessMessageDocument messageDocument= new DataContracts.ProcessMessageDocument {
                            Code = "CMN.PRIBEZA.GEN.438062",
                            Severity = DataContracts.ProcessMessageSeverity.Error,
                            Description = "Declaration statement type code is required.",
                            LongDescription = @"If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be ""TrueAndCorrect""."
                             };
            
                            // When the element is absent, the location is the tuple's path plus
                            // the element name. When it is present, even as nil, the location is
                            // the element's own path.
                            messageDocument.Location = sbr_codes_statementtypecode == null
                                ? this.DeriveSbrElementLocation(tuple, isTuple: true) + "/tns:Declaration.StatementType.Code"
                                : this.DeriveSbrElementLocation(
                                    dic_populatedchildelements[
                                        statementTypeCodeKey],
                                    isTuple: false);

                            // RuleIdentifier goes in first, and the PTR291 parameter is appended
                            // after it.
                            messageDocument.Parameters = new DataContracts.ProcessMessageParameters
                            {
                                
                                    new DataContracts.ProcessMessageParameter {Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438062"}
                                
                            };

                            var errorMessageDocument = messageDocument;
							
											
												// PTR291 carries the supplied code, which is null
												// when the element was absent or nil.
												errorMessageDocument.Parameters.Add(
												
												  new DataContracts.ProcessMessageParameter {Name = "PTR291", Value = codes_statementtypecode}
												  
												);
											
											// Errors are appended to the caller's list and never
											// cleared, so each failing tuple adds exactly one
											// entry.
											errors.Add(errorMessageDocument);
						}
						
					
				}
					}
		}

        /// <summary>
        /// The pattern matches zero or more whitespace characters, so replacing its matches with an
        /// empty string removes all whitespace from the input.
        /// </summary>
        private static System.Text.RegularExpressions.Regex StripWhitespace = new System.Text.RegularExpressions.Regex(@"\s*");
	}
}
