/*
 * Converts a parsed SBR XBRL document into one populated CGTS2018 object. Consume takes a snapshot
 * of the document's contexts and handles seventeen dimension combinations in turn. For each one, a
 * LINQ filter on period type and segment dimensions selects the matching contexts. The first match
 * supplies identity, count, 1-based position and period data, and the non-tuple facts of all
 * matches are gathered into a map keyed by "{namespace}name", from which individual CGTSnnn fields
 * are parsed. The earnout combination instead builds a list holding one child object per matching
 * context. The optional validation hook runs before any mapping and can only add entries to the
 * errors list.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationCGTS {
    using System;
	using System.Linq;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Xml;
	using System.Xml.Schema;

	using Au.Gov.Sbr.Xbrl.Document;
    using Au.Gov.Sbr.Xbrl.Metadata;

	using DataContracts = Au.Gov.Sbr.Xbrl.Errors.DataContracts;

    /// <summary>
    /// The class has no instance fields; its only shared state is the static regex. Each Consume
    /// call creates its own CGTS2018 result and its own errors list, so one instance can be reused
    /// across documents without carrying data between calls.
    /// </summary>
    public class CGTS2018Consumer {
	
        /// <summary>
        /// The pattern "\s*" matches any run of whitespace, including zero-length runs.
        /// Regex.Replace with this pattern and an empty replacement therefore removes every
        /// whitespace character, so " 12 34 " becomes "1234". The instance is static and built
        /// once, and .NET Regex objects can be shared for matching.
        /// </summary>
        private static Regex StripWhitespace = new Regex(@"\s*");
        
        /// <summary>
        /// Maps a loose text flag to a nullable bool. "0" and "1" are handled first because
        /// Boolean.TryParse rejects them. Any other text goes through Boolean.TryParse, and null is
        /// returned when neither form fits, so callers can tell a missing or unreadable flag from
        /// false.
        /// </summary>
        private static bool? ToBoolean(string str) {
            // A null argument becomes the empty string here, so the later steps never see null.
            // Trimming lets padded values such as " true " or "1 " parse like their bare forms.
            var booleanString = (str ?? "").Trim();
            bool boolValue;
            // Worked example: " 1 " trims to "1", Convert.ToInt32 gives 1, and
            // Convert.ToBoolean(1) gives true. "0" gives false in the same way. "2" fails this
            // test and goes on to TryParse, which rejects it, so the method returns null.
            if ((booleanString == "0") || (booleanString == "1")) {
                return Convert.ToBoolean(Convert.ToInt32(booleanString));
            }
            else {
                // Boolean.TryParse accepts "true" and "false" in any letter case, so "TRUE" yields
                // true. It rejects "yes", "no" and the empty string, which fall through to the
                // null return below.
                if (Boolean.TryParse(booleanString, out boolValue)) {
                    return boolValue;
                }
            }
            // Reached for null, empty or unrecognised text, so callers must handle a missing
            // result and cannot treat it as false.
            return null;
        }
        
        /// <summary>
        /// Turns a nullable bool into text, using the empty string when no value is present. This
        /// keeps missing values distinct from "False" when the result is used in messages or
        /// comparisons.
        /// </summary>
        private static string GetValueOrEmpty(bool? val) {
            if (!val.HasValue) {
                return string.Empty;
            }
            
            // Nullable<bool>.ToString returns the framework's "True" or "False" with a capital
            // first letter, not the lowercase XML forms "true" and "false".
            return val.ToString();
        }
        
        /// <summary>
        /// Same convention as the bool overload: no value gives the empty string, and a present
        /// value gives its ToString text.
        /// </summary>
        private static string GetValueOrEmpty(DateTime? val) {
            if (!val.HasValue) {
                return string.Empty;
            }
            
            // DateTime.ToString with no format uses the current thread culture's general pattern,
            // so the same date prints differently on machines with different regional settings. It
            // also includes the time part, for example a midnight time.
            return val.ToString();  
        }
        
        /// <summary>
        /// Builds an XPath-like location string for a fact, starting at the document root element.
        /// The method calls itself to prefix the path of each enclosing tuple, so nested facts get
        /// a path that runs through all their ancestors. Only the ancestors (addOccurrenceIndex
        /// true) carry a bracketed position. The element passed in by an outside caller carries
        /// none unless the caller asks for it.
        /// </summary>
        private static string DeriveSbrElementLocation(SBRElement sbrElement, bool addOccurrenceIndex = false) {
            // With no element, the root path is returned. The same string is used as the base
            // prefix for top-level elements further down.
            if (sbrElement == null) {
                return "/xbrli:xbrl";
            }
            
            var elementLocationFromXbrlElement = "";
            // OccurrenceIndex is zero-based on the element, while XPath positions start at 1.
            // Adding one turns a first occurrence (0) into [1].
            var occurrenceIndex = sbrElement.OccurrenceIndex + 1;
            
            // The recursion passes true when it builds a parent tuple's segment. This makes the
            // path pick out one tuple instance when the same tuple repeats.
            if (addOccurrenceIndex) {
                elementLocationFromXbrlElement = string.Format("/{0}:{1}[{2}]", sbrElement.NamespacePrefix, sbrElement.Name, occurrenceIndex);
            }
            else {
                // Used for the leaf element when the caller keeps the default. Its segment is
                // "/prefix:name" with no position.
                elementLocationFromXbrlElement = string.Format("/{0}:{1}", sbrElement.NamespacePrefix, sbrElement.Name);        
            }
            
            // Check if this is a tuple child
            if (sbrElement.IsInTuple) {
                // Recursive call if this element is in a tuple
                elementLocationFromXbrlElement = DeriveSbrElementLocation(sbrElement.ParentTuple, true) + elementLocationFromXbrlElement;
            }
            else {
                // Finalise the return value
                elementLocationFromXbrlElement = "/xbrli:xbrl" + elementLocationFromXbrlElement;
            }
            
            // Worked example: a fact x:Amount inside the second occurrence (OccurrenceIndex 1) of
            // a top-level tuple x:Group yields "/xbrli:xbrl/x:Group[2]/x:Amount". The recursion
            // ends at the first ancestor that is not itself in a tuple, and that ancestor receives
            // the "/xbrli:xbrl" prefix.
            return elementLocationFromXbrlElement;
        }
        
        /// <summary>
        /// Regex test on a nullable integer. A missing value never matches, so a pattern that would
        /// match the empty string still returns false for null.
        /// </summary>
        private static bool IsMatch(int? field, string expression, RegexOptions options = RegexOptions.None) {
            if (!field.HasValue) {
                return false;
            }
            
            // The integer is converted to its decimal text before matching. For example 2018
            // becomes "2018", so a pattern such as "^20\d\d$" matches it.
            return Regex.IsMatch(Convert.ToString(field.Value), expression, options);
        }
        
        /// <summary>
        /// String counterpart of the integer overload. A null field returns false instead of
        /// letting Regex.IsMatch throw ArgumentNullException.
        /// </summary>
        private static bool IsMatch(string field, string expression, RegexOptions options = RegexOptions.None) {
            if (field == null) {
                return false;
            }
        
            // RegexOptions are passed straight through, so callers can ask for options such as
            // IgnoreCase per call. With the default None, matching is case-sensitive and
            // unanchored unless the pattern adds anchors.
            return Regex.IsMatch(field, expression, options);
        }
        
        /// <summary>
        /// Parses date text using the current culture's rules and returns DateTime.MinValue when
        /// parsing fails. A result of MinValue therefore means "could not parse" (including null
        /// input, which TryParse rejects) and cannot be told apart from a real MinValue date.
        /// </summary>
        public DateTime AsDate(string dateAsString) {
            var val = DateTime.MinValue;
            DateTime value;
                
            // Whether text such as "03/04/2018" means 3 April or 4 March depends on the thread
            // culture. ISO text such as "2018-04-03" is read the same way under common cultures.
            if (DateTime.TryParse(dateAsString, out value)) {
                val = value;
            }            
            
            // On success this returns the parsed value; otherwise it returns the MinValue set at
            // the start.
            return val;
        }
        
        /// <summary>
        /// Convenience overload that maps without validation. The errors list produced by the full
        /// overload is discarded, and because validationMode is false the validation hook is never
        /// called.
        /// </summary>
        public CGTS2018 Consume(SBRDocument sbrDocument) {
            List<DataContracts.ProcessMessageDocument> errors;
            // The out list is still created by the full overload, but it stays empty here because
            // the validation hook is the only code in this class that could add to it.
            return Consume(sbrDocument, false, out errors);
        }
		
        /// <summary>
        /// Extension point that Consume calls before any mapping, and only when validationMode is
        /// true. The base implementation adds nothing. A derived class can override it to inspect
        /// the document, the populated element map and the context snapshot, and to append entries
        /// to errors. The same list instance is handed back to the caller through the out
        /// parameter.
        /// </summary>
        protected virtual void ValidateUnsupportedRules(
            SBRDocument sbrDocument, 
            IDictionary<string, SBRElement> populatedReportElementsMap, 
            SBRContext[] contextArray, 
            List<DataContracts.ProcessMessageDocument> errors) {
            
        }

        /// <summary>
        /// Main mapping routine. It works through seventeen independent blocks, each filtering the
        /// same context snapshot by period type and exact dimension set, then copying matching
        /// facts into fields of the returned object. When no context matches a block, that block's
        /// fields are never assigned and keep their defaults. Blocks do not read each other's
        /// results, so their order only matters if two blocks write the same field, which none of
        /// the shown blocks do.
        /// </summary>
        public CGTS2018 Consume(SBRDocument sbrDocument, bool validationMode, out List<DataContracts.ProcessMessageDocument> errors) {
        
            // Instantiate the generated BLL schema object which we are populating
            var cGTS2018 = new CGTS2018();
            
            // Instantiate the errors collection
            errors = new List<DataContracts.ProcessMessageDocument>();
            
            // Replicate the contextArray object
            var contextArray = sbrDocument.ContextsMap.Values.ToArray();
            // Falls back to an empty dictionary when the document has no populated-element map.
            // This ensures the validation hook never receives null for this argument.
            var populatedReportElementsMap = sbrDocument.PopulatedChildElementsMap ?? new Dictionary<string, SBRElement>();
			
            // Validation runs before any field is mapped. An override therefore sees only the raw
            // document, not the partly filled result, which is not passed to it in any case.
            if (validationMode) {
				ValidateUnsupportedRules(sbrDocument, populatedReportElementsMap, contextArray, errors);
            }
            
            // One shared out target for every TryGetValue below. After each successful lookup it
            // holds the list of facts with that qualified name, and each following lookup
            // overwrites it.
            IList<SBRElement> sbrElement = null;
            // These two locals are assigned only in the earnout block, where each context's
            // segment XML is queried for its typed dimension value.
            XmlNamespaceManager namespaceManager;
            XmlNode childNode;
            
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_1   = null;
            SBRContext dimensionalSBRContext_1                          = null;
            
            // Block 1 selects duration contexts whose segment has exactly one dimension, the
            // explicit ReportPartyTypeDimension with a ReportingParty domain. A context with any
            // further dimension fails the exact count of 1. The cast to SBRExplicitDimensionDomain
            // runs only after the DimensionType test succeeds, because && short-circuits. EndsWith
            // on "}Name" matches the local name after a "{namespace}" prefix.
            dimensionalEnumerableSBRContext_1 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 1 && // 1 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_1 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_1 != null && dimensionalEnumerableSBRContext_1.Count() > 0) {
                // Because the Where query is deferred, Count(), First(), Last() and ElementAt()
                // each run the filter over contextArray again. They stay consistent with one
                // another because contextArray is not changed during Consume.
                dimensionalSBRContext_1 = dimensionalEnumerableSBRContext_1.First();
                
                // Assign the Id to the object
                cGTS2018.RPId = dimensionalSBRContext_1.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPIdentifier = dimensionalSBRContext_1.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPIdentifierScheme = dimensionalSBRContext_1.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPCount = dimensionalEnumerableSBRContext_1.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_1) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_1.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // The identifier is copied only when the context's entity scheme equals the
                    // TFN scheme URI exactly. For any other scheme RPIdentifierTFN is left
                    // untouched, while RPIdentifier still holds the raw value.
                    cGTS2018.RPIdentifierTFN = cGTS2018.RPIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPStartDate = ((SBRDurationPeriod)dimensionalSBRContext_1.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPEndDate = ((SBRDurationPeriod)dimensionalSBRContext_1.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_1 = new Dictionary<string, IList<SBRElement>>();
                
                // All matching ReportingParty contexts feed one map, because the map is not reset
                // inside this loop. Each qualified name collects facts from every context in
                // filter order. Worked example: contexts A then B both report
                // Capital.Gains.Total.Amount, so the list is [A's fact, B's fact] and CGTS118 is
                // parsed from A's fact on every pass.
                for (int i = 0; i < dimensionalEnumerableSBRContext_1.Count(); i++) {
                
                    dimensionalSBRContext_1 = dimensionalEnumerableSBRContext_1.ElementAt(i);
                    
                    // Facts are looked up by context Id. The null check that follows skips
                    // contexts whose entry holds no list.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_1.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Facts inside tuples are excluded, so only top-level facts of this
                            // context can reach the flat CGTS fields. Null entries in the list are
                            // skipped as well.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                // Keys use "{namespace}name" notation, for example
                                // "{ns}Income.CapitalGainsNet.Amount", which matches the literal
                                // keys used in the lookups below. The key string is rebuilt for
                                // each test, so any change to the format must be made in all three
                                // places.
                                if (mapOfSBRElementListsKeysByQualifiedName_1.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_1["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    // The first fact with a given name starts a one-item list.
                                    // Later facts with the same name are appended above, so index
                                    // 0 is always the first one seen.
                                    mapOfSBRElementListsKeysByQualifiedName_1.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    cGTS2018.CGTS1 = cGTS2018.RPIdentifier;
                    
                    // CGTS1 has just been set to the first context's entity identifier, repeated
                    // on each pass with the same value. Each lookup below reads only element [0]
                    // and skips it when marked nil, which leaves the target field unassigned. Any
                    // second or later fact with the same name is ignored.
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}IncomeTax.AttributionManagedInvestmentTrustClass.Description", out sbrElement) && !sbrElement[0].IsNil) {
                        // Text facts are assigned as they are, with a direct cast. This requires
                        // Value to hold a string; any other runtime type would throw
                        // InvalidCastException.
                        cGTS2018.CGTS153 = (string)sbrElement[0].Value;
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Decimal.Parse uses the current thread culture. "1234.50" therefore reads
                        // as expected only where "." is the decimal separator. Text that does not
                        // parse throws FormatException, which ends Consume with no result
                        // returned.
                        cGTS2018.CGTS118 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // CGTS119 takes Capital.Losses.Total.Amount from the ReportingParty-only
                        // contexts. Later blocks map the same element name to CGTS123, CGTS120,
                        // CGTS96 and others, so the context's dimensions, not the element name,
                        // decide which field receives a value.
                        cGTS2018.CGTS119 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.SmallBusinessActiveAssetReduction.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Like the other amounts, this field is written on every loop pass once
                        // the key exists. It always receives the same first fact, so repeating the
                        // assignment does not change the result.
                        cGTS2018.CGTS127 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.SmallBusinessRetirementExemption.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS128 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.SmallBusinessRollover.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS129 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.DiscountAndSmallBusinessConcessionsTotal.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS130 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Income.CapitalGainsNet.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS131 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Report.TargetFinancial.Year", out sbrElement) && !sbrElement[0].IsNil) {
                        // The year is parsed with Int32.Parse, so "2018" works, but "2018.0" or
                        // text with spaces inside throws FormatException. Leading and trailing
                        // whitespace is accepted by the default number style.
                        cGTS2018.CGTS150 = Int32.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Miscellaneous.RequestedAmendment.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS151 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.SmallBusinessExemptionExempt.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS138 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.SmallBusinessExemptionAssetOrEvent.Code", out sbrElement) && !sbrElement[0].IsNil) {
                        // A code value kept as text, with no parsing or validation here.
                        cGTS2018.CGTS139 = (string)sbrElement[0].Value;
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.ForeignResidentExemption.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS140 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.ScriptForScriptRolloverDeferral.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Amount parsed the same way as the ones above, stored in CGTS45 only if
                        // the fact is present and not nil.
                        cGTS2018.CGTS45 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.InterCompanyAssetRolloverDeferral.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS46 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_1.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.DemergingEntityExemption.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Last mapping of block 1. Once the loop ends, fields whose names never
                        // appeared in any ReportingParty-only context still hold their defaults.
                        cGTS2018.CGTS47 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 2 handles contexts that combine ReportingParty with a typed
            // EarnoutArrangementGroupItemDimension. Unlike the other blocks, it produces a list of
            // child objects rather than setting flat fields.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_2   = null;
            SBRContext dimensionalSBRContext_2                          = null;
            
            // Requires exactly two dimensions: the explicit ReportingParty one and a typed earnout
            // dimension. A typed dimension has no domain, so only its dimension name is checked,
            // and the cast used for explicit domains is never applied here.
            dimensionalEnumerableSBRContext_2 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.TypedDimension &&
                                    dd.Dimension.EndsWith("}EarnoutArrangementGroupItemDimension")
                            )
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_2 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_2 != null && dimensionalEnumerableSBRContext_2.Count() > 0) {
                // The collection is created only when at least one earnout context exists. With
                // none, the property is never assigned here and keeps its default.
                cGTS2018.RPEarnoutArrangementGroupNumberContextCollection = new List<CGTS2018.RPEarnoutArrangementGroupNumberContext>();
                
                // One child object is produced per matching context, in filter order, which
                // follows the order of contextArray.
                for (int j = 0; j < dimensionalEnumerableSBRContext_2.Count(); j++) {
                    
                    // ElementAt(i) restarts the deferred filter on each pass, so the loop reads
                    // the filter's results in order by position.
                    dimensionalSBRContext_2 = dimensionalEnumerableSBRContext_2.ElementAt(j);
                    
                    // The child is added to the collection before its fields are filled. This has
                    // no visible effect because nothing reads the collection until Consume
                    // returns.
                    var earnoutArrangementGroupNumberContext = new CGTS2018.RPEarnoutArrangementGroupNumberContext();
                    // Each child has its own identity and period data. The other blocks, by
                    // contrast, record only the first matching context on the flat object.
                    cGTS2018.RPEarnoutArrangementGroupNumberContextCollection.Add(earnoutArrangementGroupNumberContext);
                    
                    
                    // Assign the Id to the object
                    earnoutArrangementGroupNumberContext.Id = dimensionalSBRContext_2.Id;
                    
                    // Assign the Identifier to the object
                    earnoutArrangementGroupNumberContext.Identifier = dimensionalSBRContext_2.EntityIdentifier;
                    
                    // Assign the Identifier to the object
                    earnoutArrangementGroupNumberContext.IdentifierScheme = dimensionalSBRContext_2.EntityScheme;
                    
                    // Assign the Count to the object
                    earnoutArrangementGroupNumberContext.Count = dimensionalEnumerableSBRContext_2.Count();
                    
                    // Assign the Exists to the object
                    earnoutArrangementGroupNumberContext.Exists = true;
                    
                    // Assign the OccurrenceIndex to the object
                    earnoutArrangementGroupNumberContext.OccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_2) + 1;
                    
                    // Assign the LastOccurrenceIndex to the object
                    earnoutArrangementGroupNumberContext.LastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_2.Last()) + 1;
                    
                    // Assign a TFN identifier, where the scheme matches, to the object
                    if (earnoutArrangementGroupNumberContext.IdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                        // The per-context OccurrenceIndex just above differs between children,
                        // while Count and LastOccurrenceIndex are the same for all of them.
                        // Example: with contextArray [c0, c1, c2] where c1 and c2 match, the
                        // children get OccurrenceIndex 2 and 3, and both get LastOccurrenceIndex 3
                        // and Count 2.
                        earnoutArrangementGroupNumberContext.IdentifierTFN = earnoutArrangementGroupNumberContext.Identifier;
                    }
                    
                    // Assign the StartDate to the object
                    earnoutArrangementGroupNumberContext.StartDate = ((SBRDurationPeriod)dimensionalSBRContext_2.Period).DurationStartAsDateObject;
                    
                    // Assign the EndDate to the object
                    earnoutArrangementGroupNumberContext.EndDate = ((SBRDurationPeriod)dimensionalSBRContext_2.Period).DurationEndAsDateObject;
                    
                    // Assign the Dimension to the object
                    var dimensionalXmlDocumentFragment = dimensionalSBRContext_2.Segment.Segment;
                    // The XPath below uses the xbrldi prefix, so a namespace manager built on the
                    // segment's own name table must register it first. An unregistered prefix
                    // makes SelectSingleNode throw XPathException.
                    namespaceManager = new XmlNamespaceManager(dimensionalXmlDocumentFragment.OwnerDocument.NameTable);
                    // The prefix is bound to the standard XBRL dimensions instance namespace that
                    // typedMember elements belong to. A different prefix in the source XML still
                    // matches, because XPath resolves prefixes through this manager, not the
                    // document's own prefixes.
                    namespaceManager.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
                    
                    // Selects the first typedMember child of the segment whose dimension attribute
                    // contains the local name as a substring. This matches values such as
                    // "p:EarnoutArrangementGroupItemDimension" whatever prefix the document uses.
                    childNode = dimensionalXmlDocumentFragment.SelectSingleNode(
                        "xbrldi:typedMember[contains(@dimension, 'EarnoutArrangementGroupItemDimension')]", namespaceManager);
                    
                    // If no such typedMember exists, the dimension value is left unassigned.
                    // CGTS160 then copies whatever default that property holds.
                    if (childNode != null) {
                        // InnerText joins all text inside the typed member, including nested
                        // elements, and Trim removes surrounding indentation. For example "\n
                        // 3\n" becomes "3".
                        earnoutArrangementGroupNumberContext.EarnoutArrangementGroupItemDimensionValue = childNode.InnerText.Trim();
                    }
                    
                    // Re-assign the map for subsequent dimensional iterations
                    mapOfSBRElementListsKeysByQualifiedName_2 = new Dictionary<string, IList<SBRElement>>();
                    
                    // Unlike the other blocks, the map was reset just above for each context. Each
                    // child receives only facts from its own context, never from an earlier
                    // earnout group.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_2.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // The same tuple and null filtering as in block 1 applies, so only
                            // top-level facts of this one context are mapped into the child.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_2.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_2["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_2.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    earnoutArrangementGroupNumberContext.CGTS160 = earnoutArrangementGroupNumberContext.EarnoutArrangementGroupItemDimensionValue;
                    
                    // The eligibility code is kept as raw text on the child. The nil check means
                    // an explicitly nil fact leaves CGTS133 unset, just as an absent fact does.
                    if (mapOfSBRElementListsKeysByQualifiedName_2.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Miscellaneous.EarnoutArrangementEligibility.Code", out sbrElement) && !sbrElement[0].IsNil) {
                        earnoutArrangementGroupNumberContext.CGTS133 = (string)sbrElement[0].Value;
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_2.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Miscellaneous.EarnoutArrangementDuration.Count", out sbrElement) && !sbrElement[0].IsNil) {
                        // Although the element is a count, it is parsed as a decimal. A value such
                        // as "3" gives 3m, and a fractional text such as "2.5" is also accepted.
                        earnoutArrangementGroupNumberContext.CGTS134 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_2.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Miscellaneous.EarnoutArrangementApplicableYear.Number", out sbrElement) && !sbrElement[0].IsNil) {
                        // The applicable year number is also parsed as a decimal, not an integer.
                        // "2019" gives 2019m, which is not the int parse used for CGTS150 in block
                        // 1.
                        earnoutArrangementGroupNumberContext.CGTS135 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_2.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}CapitalGainsTax.EarnoutArrangementEstimatedCapitalProceedsTotal.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        earnoutArrangementGroupNumberContext.CGTS136 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_2.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}CapitalGainsTax.CapitalGainsOrLossesOnNonQualifyingEarnoutArrangementNet.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Last field of each earnout child. When the loop finishes, every matching
                        // context has one child in the collection, including contexts that carried
                        // none of these facts.
                        earnoutArrangementGroupNumberContext.CGTS152 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 3 selects duration contexts with exactly two explicit dimensions:
            // ReportingParty, and AccountingTreatmentMethodDimension with the Applied domain.
            // Contexts that also carry a relative-period dimension have three dimensions and are
            // left to blocks 4 and 5.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_3   = null;
            SBRContext dimensionalSBRContext_3                          = null;
            
            // Both Any clauses must succeed on the same two-item dimension list. A context holding
            // ReportingParty plus any other second dimension, such as an asset type, is excluded.
            dimensionalEnumerableSBRContext_3 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AccountingTreatmentMethodDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Applied")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_3 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_3 != null && dimensionalEnumerableSBRContext_3.Count() > 0) {
                // The RPApplied fields describe only the first matching context. The later facts
                // are still merged from every matching context by the loop below.
                dimensionalSBRContext_3 = dimensionalEnumerableSBRContext_3.First();
                
                // Assign the Id to the object
                cGTS2018.RPAppliedId = dimensionalSBRContext_3.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPAppliedIdentifier = dimensionalSBRContext_3.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPAppliedIdentifierScheme = dimensionalSBRContext_3.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPAppliedCount = dimensionalEnumerableSBRContext_3.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPAppliedExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPAppliedOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_3) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPAppliedLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_3.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPAppliedIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // The TFN copy follows the same exact scheme comparison as in block 1 and
                    // writes only the RPApplied variant.
                    cGTS2018.RPAppliedIdentifierTFN = cGTS2018.RPAppliedIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPAppliedStartDate = ((SBRDurationPeriod)dimensionalSBRContext_3.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPAppliedEndDate = ((SBRDurationPeriod)dimensionalSBRContext_3.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_3 = new Dictionary<string, IList<SBRElement>>();
                
                // As in block 1, the map accumulates across all Applied contexts, so each field
                // below takes the first non-tuple fact found, searched in context order.
                for (int i = 0; i < dimensionalEnumerableSBRContext_3.Count(); i++) {
                
                    dimensionalSBRContext_3 = dimensionalEnumerableSBRContext_3.ElementAt(i);
                    
                    // Facts are read by the current context's Id, not by the first context's Id
                    // stored in RPAppliedId.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_3.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Tuple members are again left out, so they can never fill the flat
                            // Applied fields.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_3.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_3["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_3.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_3.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.TransferredTotal.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS122 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_3.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // The same element name as CGTS119 in block 1, but read from Applied
                        // contexts, so it lands in CGTS123 instead.
                        cGTS2018.CGTS123 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_3.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}TaxConcession.CapitalGains.DiscountTotal.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Last field of the Applied block, parsed with the culture-sensitive
                        // Decimal.Parse like the others.
                        cGTS2018.CGTS126 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 4 narrows Applied contexts further to those with
            // RelativePeriodDurationDimension set to Y0, for three dimensions in all.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_4   = null;
            SBRContext dimensionalSBRContext_4                          = null;
            
            // EndsWith("}Y0") does not match a domain ending in "}Y0Minus", and block 5's
            // "}Y0Minus" test does not match "}Y0". The two relative-period blocks therefore never
            // share a context.
            dimensionalEnumerableSBRContext_4 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 3 && // 3 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AccountingTreatmentMethodDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Applied")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}RelativePeriodDurationDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_4 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_4 != null && dimensionalEnumerableSBRContext_4.Count() > 0) {
                // The RPAppliedY0 fields describe the first matching context, and its Count gives
                // how many contexts matched.
                dimensionalSBRContext_4 = dimensionalEnumerableSBRContext_4.First();
                
                // Assign the Id to the object
                cGTS2018.RPAppliedY0Id = dimensionalSBRContext_4.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPAppliedY0Identifier = dimensionalSBRContext_4.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPAppliedY0IdentifierScheme = dimensionalSBRContext_4.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPAppliedY0Count = dimensionalEnumerableSBRContext_4.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPAppliedY0Exists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPAppliedY0OccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_4) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPAppliedY0LastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_4.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPAppliedY0IdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // Copies the identifier into the TFN field only on an exact scheme match. A
                    // trailing slash or a different case in the scheme fails the string
                    // comparison.
                    cGTS2018.RPAppliedY0IdentifierTFN = cGTS2018.RPAppliedY0Identifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPAppliedY0StartDate = ((SBRDurationPeriod)dimensionalSBRContext_4.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPAppliedY0EndDate = ((SBRDurationPeriod)dimensionalSBRContext_4.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_4 = new Dictionary<string, IList<SBRElement>>();
                
                // The map accumulates across Y0 contexts, so CGTS120 takes the first non-nil...
                // fact found in context order; more precisely, the first fact seen, which is
                // skipped if it is nil.
                for (int i = 0; i < dimensionalEnumerableSBRContext_4.Count(); i++) {
                
                    dimensionalSBRContext_4 = dimensionalEnumerableSBRContext_4.ElementAt(i);
                    
                    // Facts are looked up by each Y0 context's own Id in turn.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_4.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Null and tuple-member facts are skipped before grouping.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_4.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_4["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_4.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_4.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // If the first such fact holds non-numeric text, Decimal.Parse throws here
                        // and the caller receives no CGTS2018 object at all.
                        cGTS2018.CGTS120 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 5 mirrors block 4 for the Y0Minus relative-period domain, again requiring
            // exactly three dimensions.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_5   = null;
            SBRContext dimensionalSBRContext_5                          = null;
            
            // The three Any clauses each look for a different dimension. Together with the count
            // of 3, a matching context holds exactly these three and nothing else.
            dimensionalEnumerableSBRContext_5 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 3 && // 3 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AccountingTreatmentMethodDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Applied")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}RelativePeriodDurationDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Y0Minus")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_5 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_5 != null && dimensionalEnumerableSBRContext_5.Count() > 0) {
                // Identity, count, positions and period of the first Y0Minus context fill the
                // RPAppliedY0Minus fields.
                dimensionalSBRContext_5 = dimensionalEnumerableSBRContext_5.First();
                
                // Assign the Id to the object
                cGTS2018.RPAppliedY0MinusId = dimensionalSBRContext_5.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPAppliedY0MinusIdentifier = dimensionalSBRContext_5.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPAppliedY0MinusIdentifierScheme = dimensionalSBRContext_5.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPAppliedY0MinusCount = dimensionalEnumerableSBRContext_5.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPAppliedY0MinusExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPAppliedY0MinusOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_5) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPAppliedY0MinusLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_5.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPAppliedY0MinusIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // The TFN copy is written only for the first context's identifier, because the
                    // RPAppliedY0Minus fields come from that context.
                    cGTS2018.RPAppliedY0MinusIdentifierTFN = cGTS2018.RPAppliedY0MinusIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPAppliedY0MinusStartDate = ((SBRDurationPeriod)dimensionalSBRContext_5.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPAppliedY0MinusEndDate = ((SBRDurationPeriod)dimensionalSBRContext_5.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_5 = new Dictionary<string, IList<SBRElement>>();
                
                // All Y0Minus contexts contribute to one accumulated map, in filter order.
                for (int i = 0; i < dimensionalEnumerableSBRContext_5.Count(); i++) {
                
                    dimensionalSBRContext_5 = dimensionalEnumerableSBRContext_5.ElementAt(i);
                    
                    // Facts are read by the current Y0Minus context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_5.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Only top-level, non-null facts are grouped.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_5.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_5["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_5.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_5.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.NetTotal.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // The first fact found is parsed, and the same value is reassigned on each
                        // later pass.
                        cGTS2018.CGTS43 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 6 starts a run of asset-type blocks (6 to 14). Each requires exactly two
            // explicit dimensions, ReportingParty plus AssetTypeDimension, and they differ only in
            // the asset domain tested; this one is ListedCompanyShares.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_6   = null;
            SBRContext dimensionalSBRContext_6                          = null;
            
            // Because each asset block tests a different domain suffix, one context with a single
            // asset type matches at most one of blocks 6 to 14.
            dimensionalEnumerableSBRContext_6 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AssetTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ListedCompanyShares")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_6 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_6 != null && dimensionalEnumerableSBRContext_6.Count() > 0) {
                // The first ListedCompanyShares context supplies the RPListedCompanyShares
                // identity, period and positions.
                dimensionalSBRContext_6 = dimensionalEnumerableSBRContext_6.First();
                
                // Assign the Id to the object
                cGTS2018.RPListedCompanySharesId = dimensionalSBRContext_6.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPListedCompanySharesIdentifier = dimensionalSBRContext_6.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPListedCompanySharesIdentifierScheme = dimensionalSBRContext_6.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPListedCompanySharesCount = dimensionalEnumerableSBRContext_6.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPListedCompanySharesExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPListedCompanySharesOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_6) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPListedCompanySharesLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_6.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPListedCompanySharesIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // The TFN copy is made only when the scheme string matches exactly.
                    cGTS2018.RPListedCompanySharesIdentifierTFN = cGTS2018.RPListedCompanySharesIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPListedCompanySharesStartDate = ((SBRDurationPeriod)dimensionalSBRContext_6.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPListedCompanySharesEndDate = ((SBRDurationPeriod)dimensionalSBRContext_6.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_6 = new Dictionary<string, IList<SBRElement>>();
                
                // Facts from every ListedCompanyShares context flow into one map, so a repeated
                // element keeps its first value.
                for (int i = 0; i < dimensionalEnumerableSBRContext_6.Count(); i++) {
                
                    dimensionalSBRContext_6 = dimensionalEnumerableSBRContext_6.ElementAt(i);
                    
                    // Each context's facts are fetched by its own Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_6.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Tuple members and null entries are ignored.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_6.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_6["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_6.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_6.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS95 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_6.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // This asset type's loss total goes to CGTS96.
                        cGTS2018.CGTS96 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 7 is the OtherShares asset type, with the same two-dimension shape as block 6.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_7   = null;
            SBRContext dimensionalSBRContext_7                          = null;
            
            // The "}" before OtherShares anchors the test to the domain's local name, so only a
            // local name exactly equal to OtherShares passes.
            dimensionalEnumerableSBRContext_7 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AssetTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}OtherShares")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_7 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_7 != null && dimensionalEnumerableSBRContext_7.Count() > 0) {
                // The RPOtherShares fields come from the first OtherShares context.
                dimensionalSBRContext_7 = dimensionalEnumerableSBRContext_7.First();
                
                // Assign the Id to the object
                cGTS2018.RPOtherSharesId = dimensionalSBRContext_7.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPOtherSharesIdentifier = dimensionalSBRContext_7.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPOtherSharesIdentifierScheme = dimensionalSBRContext_7.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPOtherSharesCount = dimensionalEnumerableSBRContext_7.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPOtherSharesExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPOtherSharesOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_7) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPOtherSharesLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_7.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPOtherSharesIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // The TFN field is set only for an exact scheme match and otherwise stays at
                    // its default.
                    cGTS2018.RPOtherSharesIdentifierTFN = cGTS2018.RPOtherSharesIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPOtherSharesStartDate = ((SBRDurationPeriod)dimensionalSBRContext_7.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPOtherSharesEndDate = ((SBRDurationPeriod)dimensionalSBRContext_7.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_7 = new Dictionary<string, IList<SBRElement>>();
                
                // Facts are accumulated over all OtherShares contexts.
                for (int i = 0; i < dimensionalEnumerableSBRContext_7.Count(); i++) {
                
                    dimensionalSBRContext_7 = dimensionalEnumerableSBRContext_7.ElementAt(i);
                    
                    // Facts are fetched by the current context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_7.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // The same tuple and null exclusion as in the other blocks.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_7.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_7["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_7.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_7.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS97 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_7.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Loss total for OtherShares goes to CGTS98.
                        cGTS2018.CGTS98 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 8 handles the ListedUnitTrusts asset type.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_8   = null;
            SBRContext dimensionalSBRContext_8                          = null;
            
            // The filter has the same structure as blocks 6 and 7, with the ListedUnitTrusts
            // domain suffix.
            dimensionalEnumerableSBRContext_8 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AssetTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ListedUnitTrusts")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_8 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_8 != null && dimensionalEnumerableSBRContext_8.Count() > 0) {
                // The first ListedUnitTrusts context fills the RPListedUnitTrusts identity fields.
                // RPListedUnitTrustsCount records how many contexts matched.
                dimensionalSBRContext_8 = dimensionalEnumerableSBRContext_8.First();
                
                // Assign the Id to the object
                cGTS2018.RPListedUnitTrustsId = dimensionalSBRContext_8.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPListedUnitTrustsIdentifier = dimensionalSBRContext_8.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPListedUnitTrustsIdentifierScheme = dimensionalSBRContext_8.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPListedUnitTrustsCount = dimensionalEnumerableSBRContext_8.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPListedUnitTrustsExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPListedUnitTrustsOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_8) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPListedUnitTrustsLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_8.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPListedUnitTrustsIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // TFN copy on an exact scheme match.
                    cGTS2018.RPListedUnitTrustsIdentifierTFN = cGTS2018.RPListedUnitTrustsIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPListedUnitTrustsStartDate = ((SBRDurationPeriod)dimensionalSBRContext_8.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPListedUnitTrustsEndDate = ((SBRDurationPeriod)dimensionalSBRContext_8.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_8 = new Dictionary<string, IList<SBRElement>>();
                
                // Accumulating loop over all ListedUnitTrusts contexts.
                for (int i = 0; i < dimensionalEnumerableSBRContext_8.Count(); i++) {
                
                    dimensionalSBRContext_8 = dimensionalEnumerableSBRContext_8.ElementAt(i);
                    
                    // Facts are looked up by the current context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_8.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Null and tuple facts are excluded.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_8.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_8["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_8.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_8.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS99 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_8.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Loss total for listed unit trusts goes to CGTS100.
                        cGTS2018.CGTS100 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 9 handles the OtherUnits asset type.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_9   = null;
            SBRContext dimensionalSBRContext_9                          = null;
            
            // A two-dimension duration filter with the OtherUnits domain suffix.
            dimensionalEnumerableSBRContext_9 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AssetTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}OtherUnits")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_9 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_9 != null && dimensionalEnumerableSBRContext_9.Count() > 0) {
                // The RPOtherUnits fields take the first matching context's data.
                dimensionalSBRContext_9 = dimensionalEnumerableSBRContext_9.First();
                
                // Assign the Id to the object
                cGTS2018.RPOtherUnitsId = dimensionalSBRContext_9.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPOtherUnitsIdentifier = dimensionalSBRContext_9.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPOtherUnitsIdentifierScheme = dimensionalSBRContext_9.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPOtherUnitsCount = dimensionalEnumerableSBRContext_9.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPOtherUnitsExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPOtherUnitsOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_9) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPOtherUnitsLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_9.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPOtherUnitsIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // TFN copy only when the scheme matches exactly.
                    cGTS2018.RPOtherUnitsIdentifierTFN = cGTS2018.RPOtherUnitsIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPOtherUnitsStartDate = ((SBRDurationPeriod)dimensionalSBRContext_9.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPOtherUnitsEndDate = ((SBRDurationPeriod)dimensionalSBRContext_9.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_9 = new Dictionary<string, IList<SBRElement>>();
                
                // Facts from all OtherUnits contexts are merged into one map.
                for (int i = 0; i < dimensionalEnumerableSBRContext_9.Count(); i++) {
                
                    dimensionalSBRContext_9 = dimensionalEnumerableSBRContext_9.ElementAt(i);
                    
                    // Facts are looked up by each context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_9.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Tuple members and null entries are skipped.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_9.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_9["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_9.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_9.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS101 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_9.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Loss total for other units goes to CGTS102.
                        cGTS2018.CGTS102 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 10 tests the RealPropertyAUS domain but stores its results in fields named
            // RPAustralianRealProperty. The domain text and the field prefix differ, so a search
            // for one will not find the other.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_10   = null;
            SBRContext dimensionalSBRContext_10                          = null;
            
            // A two-dimension duration filter with the RealPropertyAUS domain suffix.
            dimensionalEnumerableSBRContext_10 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AssetTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}RealPropertyAUS")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_10 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_10 != null && dimensionalEnumerableSBRContext_10.Count() > 0) {
                // The first RealPropertyAUS context fills the RPAustralianRealProperty identity
                // and period fields.
                dimensionalSBRContext_10 = dimensionalEnumerableSBRContext_10.First();
                
                // Assign the Id to the object
                cGTS2018.RPAustralianRealPropertyId = dimensionalSBRContext_10.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPAustralianRealPropertyIdentifier = dimensionalSBRContext_10.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPAustralianRealPropertyIdentifierScheme = dimensionalSBRContext_10.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPAustralianRealPropertyCount = dimensionalEnumerableSBRContext_10.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPAustralianRealPropertyExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPAustralianRealPropertyOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_10) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPAustralianRealPropertyLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_10.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPAustralianRealPropertyIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // TFN copy on an exact scheme match.
                    cGTS2018.RPAustralianRealPropertyIdentifierTFN = cGTS2018.RPAustralianRealPropertyIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPAustralianRealPropertyStartDate = ((SBRDurationPeriod)dimensionalSBRContext_10.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPAustralianRealPropertyEndDate = ((SBRDurationPeriod)dimensionalSBRContext_10.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_10 = new Dictionary<string, IList<SBRElement>>();
                
                // Facts are accumulated across all matching contexts in filter order.
                for (int i = 0; i < dimensionalEnumerableSBRContext_10.Count(); i++) {
                
                    dimensionalSBRContext_10 = dimensionalEnumerableSBRContext_10.ElementAt(i);
                    
                    // Facts are looked up by the current context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_10.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Only top-level, non-null facts are kept.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_10.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_10["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_10.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_10.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS103 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_10.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // The loss total goes to CGTS110. The field numbers of this gain and loss
                        // pair are not consecutive.
                        cGTS2018.CGTS110 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 11 handles the OverseasRealProperty asset type.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_11   = null;
            SBRContext dimensionalSBRContext_11                          = null;
            
            // A two-dimension duration filter with the OverseasRealProperty domain suffix.
            dimensionalEnumerableSBRContext_11 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AssetTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}OverseasRealProperty")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_11 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_11 != null && dimensionalEnumerableSBRContext_11.Count() > 0) {
                // The first OverseasRealProperty context fills the RPOverseasRealProperty fields.
                dimensionalSBRContext_11 = dimensionalEnumerableSBRContext_11.First();
                
                // Assign the Id to the object
                cGTS2018.RPOverseasRealPropertyId = dimensionalSBRContext_11.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPOverseasRealPropertyIdentifier = dimensionalSBRContext_11.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPOverseasRealPropertyIdentifierScheme = dimensionalSBRContext_11.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPOverseasRealPropertyCount = dimensionalEnumerableSBRContext_11.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPOverseasRealPropertyExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPOverseasRealPropertyOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_11) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPOverseasRealPropertyLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_11.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPOverseasRealPropertyIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // TFN copy only for an exact scheme match.
                    cGTS2018.RPOverseasRealPropertyIdentifierTFN = cGTS2018.RPOverseasRealPropertyIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPOverseasRealPropertyStartDate = ((SBRDurationPeriod)dimensionalSBRContext_11.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPOverseasRealPropertyEndDate = ((SBRDurationPeriod)dimensionalSBRContext_11.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_11 = new Dictionary<string, IList<SBRElement>>();
                
                // Accumulating loop over all OverseasRealProperty contexts.
                for (int i = 0; i < dimensionalEnumerableSBRContext_11.Count(); i++) {
                
                    dimensionalSBRContext_11 = dimensionalEnumerableSBRContext_11.ElementAt(i);
                    
                    // Facts are fetched by the current context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_11.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Tuple and null facts are excluded.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_11.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_11["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_11.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_11.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS111 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_11.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Loss total for overseas real property goes to CGTS112.
                        cGTS2018.CGTS112 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 12 handles the CapitalGainsTrustDistributions asset type, and reads only a
            // gain total.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_12   = null;
            SBRContext dimensionalSBRContext_12                          = null;
            
            // A two-dimension duration filter with the CapitalGainsTrustDistributions domain
            // suffix.
            dimensionalEnumerableSBRContext_12 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AssetTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}CapitalGainsTrustDistributions")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_12 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_12 != null && dimensionalEnumerableSBRContext_12.Count() > 0) {
                // The first matching context fills the RPCapitalGainsTrustDistributions fields.
                dimensionalSBRContext_12 = dimensionalEnumerableSBRContext_12.First();
                
                // Assign the Id to the object
                cGTS2018.RPCapitalGainsTrustDistributionsId = dimensionalSBRContext_12.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPCapitalGainsTrustDistributionsIdentifier = dimensionalSBRContext_12.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPCapitalGainsTrustDistributionsIdentifierScheme = dimensionalSBRContext_12.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPCapitalGainsTrustDistributionsCount = dimensionalEnumerableSBRContext_12.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPCapitalGainsTrustDistributionsExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPCapitalGainsTrustDistributionsOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_12) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPCapitalGainsTrustDistributionsLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_12.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPCapitalGainsTrustDistributionsIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // TFN copy on an exact scheme match.
                    cGTS2018.RPCapitalGainsTrustDistributionsIdentifierTFN = cGTS2018.RPCapitalGainsTrustDistributionsIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPCapitalGainsTrustDistributionsStartDate = ((SBRDurationPeriod)dimensionalSBRContext_12.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPCapitalGainsTrustDistributionsEndDate = ((SBRDurationPeriod)dimensionalSBRContext_12.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_12 = new Dictionary<string, IList<SBRElement>>();
                
                // Facts from all matching contexts are merged into one map.
                for (int i = 0; i < dimensionalEnumerableSBRContext_12.Count(); i++) {
                
                    dimensionalSBRContext_12 = dimensionalEnumerableSBRContext_12.ElementAt(i);
                    
                    // Facts are looked up by each context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_12.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Null and tuple facts are skipped.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_12.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_12["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_12.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_12.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS113 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 13 handles duration contexts for the Collectables asset type. The instant
            // Collectables contexts with an Unapplied treatment are left to block 15.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_13   = null;
            SBRContext dimensionalSBRContext_13                          = null;
            
            // The count of exactly 2 keeps out the three-dimension Collectables plus Unapplied
            // contexts, which block 15 also requires to be instants.
            dimensionalEnumerableSBRContext_13 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AssetTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Collectables")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_13 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_13 != null && dimensionalEnumerableSBRContext_13.Count() > 0) {
                // The first Collectables duration context fills the RPCollectables fields.
                dimensionalSBRContext_13 = dimensionalEnumerableSBRContext_13.First();
                
                // Assign the Id to the object
                cGTS2018.RPCollectablesId = dimensionalSBRContext_13.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPCollectablesIdentifier = dimensionalSBRContext_13.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPCollectablesIdentifierScheme = dimensionalSBRContext_13.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPCollectablesCount = dimensionalEnumerableSBRContext_13.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPCollectablesExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPCollectablesOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_13) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPCollectablesLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_13.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPCollectablesIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // TFN copy only for an exact scheme match.
                    cGTS2018.RPCollectablesIdentifierTFN = cGTS2018.RPCollectablesIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPCollectablesStartDate = ((SBRDurationPeriod)dimensionalSBRContext_13.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPCollectablesEndDate = ((SBRDurationPeriod)dimensionalSBRContext_13.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_13 = new Dictionary<string, IList<SBRElement>>();
                
                // Facts are accumulated across all Collectables duration contexts.
                for (int i = 0; i < dimensionalEnumerableSBRContext_13.Count(); i++) {
                
                    dimensionalSBRContext_13 = dimensionalEnumerableSBRContext_13.ElementAt(i);
                    
                    // Facts are looked up by each context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_13.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Tuple members and null entries are left out.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_13.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_13["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_13.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_13.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS114 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_13.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Loss total for collectables goes to CGTS115.
                        cGTS2018.CGTS115 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 14 tests the CGTOther domain and stores its results in RPOtherCapitalAssets
            // fields. Like block 10, the domain text and the field names differ.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_14   = null;
            SBRContext dimensionalSBRContext_14                          = null;
            
            // A two-dimension duration filter with the CGTOther domain suffix. The instant
            // CGTOther contexts with an Unapplied treatment are handled by block 16.
            dimensionalEnumerableSBRContext_14 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AssetTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}CGTOther")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_14 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_14 != null && dimensionalEnumerableSBRContext_14.Count() > 0) {
                // The first CGTOther duration context fills the RPOtherCapitalAssets identity and
                // period fields.
                dimensionalSBRContext_14 = dimensionalEnumerableSBRContext_14.First();
                
                // Assign the Id to the object
                cGTS2018.RPOtherCapitalAssetsId = dimensionalSBRContext_14.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPOtherCapitalAssetsIdentifier = dimensionalSBRContext_14.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPOtherCapitalAssetsIdentifierScheme = dimensionalSBRContext_14.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPOtherCapitalAssetsCount = dimensionalEnumerableSBRContext_14.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPOtherCapitalAssetsExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPOtherCapitalAssetsOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_14) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPOtherCapitalAssetsLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_14.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPOtherCapitalAssetsIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // TFN copy on an exact scheme match.
                    cGTS2018.RPOtherCapitalAssetsIdentifierTFN = cGTS2018.RPOtherCapitalAssetsIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPOtherCapitalAssetsStartDate = ((SBRDurationPeriod)dimensionalSBRContext_14.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPOtherCapitalAssetsEndDate = ((SBRDurationPeriod)dimensionalSBRContext_14.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_14 = new Dictionary<string, IList<SBRElement>>();
                
                // Facts are accumulated over all CGTOther duration contexts.
                for (int i = 0; i < dimensionalEnumerableSBRContext_14.Count(); i++) {
                
                    dimensionalSBRContext_14 = dimensionalEnumerableSBRContext_14.ElementAt(i);
                    
                    // Facts are looked up by each context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_14.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Only top-level, non-null facts are grouped.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_14.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_14["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_14.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_14.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS116 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_14.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // Loss total for other capital assets goes to CGTS117.
                        cGTS2018.CGTS117 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    // This block also reads the deferred relief amount from the same contexts,
                    // into CGTS163.
                    if (mapOfSBRElementListsKeysByQualifiedName_14.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}CapitalGainsTax.DeferredRelief.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS163 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 15 is the first of two instant-period blocks. It selects contexts with exactly
            // three explicit dimensions: ReportingParty, AssetTypeDimension Collectables and
            // AccountingTreatmentMethodDimension Unapplied.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_15   = null;
            SBRContext dimensionalSBRContext_15                          = null;
            
            // Requiring an Instant period type keeps duration contexts out, even when they carry
            // the same three dimensions.
            dimensionalEnumerableSBRContext_15 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Instant && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 3 && // 3 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AssetTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Collectables")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AccountingTreatmentMethodDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Unapplied")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_15 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_15 != null && dimensionalEnumerableSBRContext_15.Count() > 0) {
                // The first matching instant context fills the RPCollectablesUnappliedInstant
                // fields. There is no start or end date here, only an instant.
                dimensionalSBRContext_15 = dimensionalEnumerableSBRContext_15.First();
                
                // Assign the Id to the object
                cGTS2018.RPCollectablesUnappliedInstantId = dimensionalSBRContext_15.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPCollectablesUnappliedInstantIdentifier = dimensionalSBRContext_15.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPCollectablesUnappliedInstantIdentifierScheme = dimensionalSBRContext_15.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPCollectablesUnappliedInstantCount = dimensionalEnumerableSBRContext_15.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPCollectablesUnappliedInstantExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPCollectablesUnappliedInstantOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_15) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPCollectablesUnappliedInstantLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_15.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPCollectablesUnappliedInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // TFN copy only for an exact scheme match.
                    cGTS2018.RPCollectablesUnappliedInstantIdentifierTFN = cGTS2018.RPCollectablesUnappliedInstantIdentifier;
                }
                
                // Assign the InstantDate to the object
                cGTS2018.RPCollectablesUnappliedInstantInstantDate = ((SBRInstantPeriod)dimensionalSBRContext_15.Period).InstantAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_15 = new Dictionary<string, IList<SBRElement>>();
                
                // Facts from every matching instant context are merged into one map.
                for (int i = 0; i < dimensionalEnumerableSBRContext_15.Count(); i++) {
                
                    dimensionalSBRContext_15 = dimensionalEnumerableSBRContext_15.ElementAt(i);
                    
                    // Facts are looked up by each context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_15.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Tuple members and null entries are skipped.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_15.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_15["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_15.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_15.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.CarriedForward.Net.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // As elsewhere, the first fact found is the one parsed, and a value with a
                        // culture-incompatible decimal separator throws.
                        cGTS2018.CGTS124 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 16 matches the same shape as block 15, but with the CGTOther asset domain.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_16   = null;
            SBRContext dimensionalSBRContext_16                          = null;
            
            // Instant period, exactly three dimensions: ReportingParty, CGTOther and Unapplied.
            dimensionalEnumerableSBRContext_16 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Instant && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 3 && // 3 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AssetTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}CGTOther")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AccountingTreatmentMethodDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}Unapplied")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_16 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_16 != null && dimensionalEnumerableSBRContext_16.Count() > 0) {
                // The first matching context fills the RPCGTOtherUnappliedInstant fields.
                dimensionalSBRContext_16 = dimensionalEnumerableSBRContext_16.First();
                
                // Assign the Id to the object
                cGTS2018.RPCGTOtherUnappliedInstantId = dimensionalSBRContext_16.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPCGTOtherUnappliedInstantIdentifier = dimensionalSBRContext_16.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPCGTOtherUnappliedInstantIdentifierScheme = dimensionalSBRContext_16.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPCGTOtherUnappliedInstantCount = dimensionalEnumerableSBRContext_16.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPCGTOtherUnappliedInstantExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPCGTOtherUnappliedInstantOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_16) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPCGTOtherUnappliedInstantLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_16.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPCGTOtherUnappliedInstantIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // TFN copy on an exact scheme match.
                    cGTS2018.RPCGTOtherUnappliedInstantIdentifierTFN = cGTS2018.RPCGTOtherUnappliedInstantIdentifier;
                }
                
                // Assign the InstantDate to the object
                cGTS2018.RPCGTOtherUnappliedInstantInstantDate = ((SBRInstantPeriod)dimensionalSBRContext_16.Period).InstantAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_16 = new Dictionary<string, IList<SBRElement>>();
                
                // Accumulating loop over all CGTOther Unapplied instant contexts.
                for (int i = 0; i < dimensionalEnumerableSBRContext_16.Count(); i++) {
                
                    dimensionalSBRContext_16 = dimensionalEnumerableSBRContext_16.ElementAt(i);
                    
                    // Facts are looked up by each context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_16.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Null and tuple facts are excluded.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_16.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_16["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_16.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_16.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.CarriedForward.Net.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS125 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // Block 17 selects duration contexts with ReportingParty plus
            // AMITCharacterTypeDimension set to TransfersToOtherClasses, exactly two dimensions.
            IEnumerable<SBRContext> dimensionalEnumerableSBRContext_17   = null;
            SBRContext dimensionalSBRContext_17                          = null;
            
            // This dimension pair shares no asset-type or treatment dimension with the earlier
            // blocks, so these contexts feed only the fields below.
            dimensionalEnumerableSBRContext_17 = 
                contextArray
                    .Where(
                        c => 
                            c.Period != null && 
                            c.Period.PeriodType == SBRPeriod_PeriodType.Duration && 
                            c.Segment != null && 
                            c.Segment.ExplicitOrTypedDimensionDomains.Count == 2 && // 2 dimensional data
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}ReportPartyTypeDimension") &&  
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}ReportingParty")
                            ) 
                            &&
                            c.Segment.ExplicitOrTypedDimensionDomains.Any(
                                dd => 
                                    dd.DimensionType == SBRExplicitOrTypedDimensionDomain_Type.ExplicitDimension &&
                                    dd.Dimension.EndsWith("}AMITCharacterTypeDimension") &&
                                    ((SBRExplicitDimensionDomain)dd).Domain.EndsWith("}TransfersToOtherClasses")
                            ) 
                    );
            
            // Declare the map in the dimensional scope
            IDictionary<string, IList<SBRElement>> mapOfSBRElementListsKeysByQualifiedName_17 = new Dictionary<string, IList<SBRElement>>();
            
            // Create the dimensional (nested) object
            if (dimensionalEnumerableSBRContext_17 != null && dimensionalEnumerableSBRContext_17.Count() > 0) {
                // The first matching context fills the RPTransfersToOtherClasses fields.
                dimensionalSBRContext_17 = dimensionalEnumerableSBRContext_17.First();
                
                // Assign the Id to the object
                cGTS2018.RPTransfersToOtherClassesId = dimensionalSBRContext_17.Id;
                
                // Assign the Identifier to the object
                cGTS2018.RPTransfersToOtherClassesIdentifier = dimensionalSBRContext_17.EntityIdentifier;
                
                // Assign the Identifier to the object
                cGTS2018.RPTransfersToOtherClassesIdentifierScheme = dimensionalSBRContext_17.EntityScheme;
                
                // Assign the Count to the object
                cGTS2018.RPTransfersToOtherClassesCount = dimensionalEnumerableSBRContext_17.Count();
                
                // Assign the Exists to the object
                cGTS2018.RPTransfersToOtherClassesExists = true;
                
                // Assign the OccurrenceIndex to the object
                cGTS2018.RPTransfersToOtherClassesOccurrenceIndex = Array.IndexOf(contextArray, dimensionalSBRContext_17) + 1;
                
                // Assign the LastOccurrenceIndex to the object
                cGTS2018.RPTransfersToOtherClassesLastOccurrenceIndex = Array.IndexOf(contextArray, dimensionalEnumerableSBRContext_17.Last()) + 1;
                
                // Assign a TFN identifier, where the scheme matches, to the object
                if (cGTS2018.RPTransfersToOtherClassesIdentifierScheme == "http://www.pribeza.gov.au/tfn") {
                    // TFN copy only for an exact scheme match.
                    cGTS2018.RPTransfersToOtherClassesIdentifierTFN = cGTS2018.RPTransfersToOtherClassesIdentifier;
                }
                
                // Assign the StartDate to the object
                cGTS2018.RPTransfersToOtherClassesStartDate = ((SBRDurationPeriod)dimensionalSBRContext_17.Period).DurationStartAsDateObject;
                
                // Assign the EndDate to the object
                cGTS2018.RPTransfersToOtherClassesEndDate = ((SBRDurationPeriod)dimensionalSBRContext_17.Period).DurationEndAsDateObject;
                
                // Re-assign the map for subsequent dimensional iterations
                mapOfSBRElementListsKeysByQualifiedName_17 = new Dictionary<string, IList<SBRElement>>();
                
                // Facts from all matching contexts are accumulated into one map.
                for (int i = 0; i < dimensionalEnumerableSBRContext_17.Count(); i++) {
                
                    dimensionalSBRContext_17 = dimensionalEnumerableSBRContext_17.ElementAt(i);
                    
                    // Facts are looked up by each context's Id.
                    var sbrElementsInContext = sbrDocument.ElementsByContextId[dimensionalSBRContext_17.Id];
                        
                    if (sbrElementsInContext != null) {
                        for (int k = 0; k < sbrElementsInContext.Count(); k++ ) {
                            var sbrElementInContext = sbrElementsInContext[k];
                            // Tuple members and null entries are ignored.
                            if (sbrElementInContext != null && !sbrElementInContext.IsInTuple) {
                                if (mapOfSBRElementListsKeysByQualifiedName_17.ContainsKey("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name)) {
                                    mapOfSBRElementListsKeysByQualifiedName_17["{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name].Add(sbrElementInContext);
                                }
                                else {
                                    mapOfSBRElementListsKeysByQualifiedName_17.Add("{" + sbrElementInContext.Namespace + "}" + sbrElementInContext.Name,  new List<SBRElement>(){ sbrElementInContext});
                                }
                            }
                        }
                    }
                
                    // Assign the mapped values back into the instance of the Disclosure for the BLL by qualified name
                    if (mapOfSBRElementListsKeysByQualifiedName_17.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Gains.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        cGTS2018.CGTS154 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                        
                    if (mapOfSBRElementListsKeysByQualifiedName_17.TryGetValue("{http://www.sbr.gov.au/pribeza/cgts}Capital.Losses.Total.Amount", out sbrElement) && !sbrElement[0].IsNil) {
                        // The loss total for these transfer contexts goes to CGTS155.
                        cGTS2018.CGTS155 = Decimal.Parse((string)sbrElement[0].Value);
                    }                        
                }
            }
                
            // The result is returned even when no context matched any block. In that case only
            // defaults remain: no Exists flag has been set to true and the earnout collection has
            // not been created.
            return cGTS2018;
        }
		
    }
}
