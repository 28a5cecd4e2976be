/*
 * Checks tuple collections from a CTR2018 report against fixed business rules and adds a
 * ProcessMessageDocument to the shared errors list for each rule a tuple breaks. Each protected
 * virtual method takes the tuples of one group and keeps only those whose first child element
 * carries a context from the supplied set. For each kept tuple it reads the populated children
 * from a map keyed by namespace-qualified element names and turns values that are present and not
 * nil into strings for the rule conditions. Messages build up across all tuples rather than
 * stopping at the first failure, though a parse exception ends the method. Each message carries a
 * CMN code, a location inside the instance, a matching VR RuleIdentifier parameter and, for most
 * rules, the offending value under a field identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PribezaCsharpExtensions;
using Au.Gov.Sbr.Xbrl.Metadata;
using Pribeza.EN.IntegrationServices;
using DataContracts;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    /// <summary>
    /// Base Consumer class for CTR2018 data.
    /// </summary>
    public partial class CTR2018Consumer
    {
        private static Regex StripWhitespace = new Regex(@"\s*");

        protected virtual void ValidateRPAddressDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2018 report)
        {
            var customErrors = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) && (tuple.ChildElements.Count > 0) && (contexts != null) && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var data = tuple.PopulatedChildElementsMap;
                    }
                }
            }
        }

        protected virtual void ValidateRPAddressDetailsCollection2(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2018 report)
        {
            var customErrors = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) && (tuple.ChildElements.Count > 0) && (contexts != null) && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var data = tuple.PopulatedChildElementsMap;
                    }
                }
            }
        }

        /// <summary>
        /// Requires every in-context ultimate holding company name tuple to carry the currency code
        /// "C", raising rule 428290 once per tuple that does not. The offending value is reported
        /// under CTR287.
        /// </summary>
        protected virtual void ValidateRPUltimateHoldingCompany_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2018 report)
        {
            var customErrors = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    // A tuple is checked only if it has at least one child, a context set was
                    // supplied, and that set contains the first child's context. The first child
                    // stands for the whole tuple. A null tupleCollection or a null contexts set
                    // therefore produces no messages at all.
                    if ((tuple.ChildElements != null) && (tuple.ChildElements.Count > 0) && (contexts != null) && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        // Keys in this map are the element's namespace wrapped in braces followed
                        // by its local name, so a lookup only succeeds if both parts match
                        // exactly.
                        var data = tuple.PopulatedChildElementsMap;
                        var doValidation = true;
                        SBRElement currencyCode_el = null;
                        string currencyCode = null;
                        SBRElement orgNameTypeCode_el = null;
                        SBRElement orgName_el = null;
                        // If the element is missing, currencyCode_el stays null and later drives
                        // the fallback location. If the element is present but nil, the element is
                        // kept but currencyCode stays null, so the message points at the nil
                        // element itself.
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.Currency.Code",
                            out currencyCode_el))
                        {
                            if (!currencyCode_el.IsNil)
                            {
                                currencyCode = currencyCode_el.Value;
                            }
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalNameType.Code",
                            out orgNameTypeCode_el)
                            && (!orgNameTypeCode_el.IsNil))
                        {
                            _ = orgNameTypeCode_el.Value;
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalName.Text",
                            out orgName_el)
                            && (!orgName_el.IsNil))
                        {
                            _ = orgName_el.Value;
                        }

                        // The comparison is exact and case-sensitive, and a null value also fails
                        // it. "C" passes. "P", "c", a nil element or an absent element each raise
                        // 428290.
                        if (doValidation
                            && (currencyCode != "C"))
                        {

                            // Location uses the element's own path when the element exists.
                            // Otherwise it takes the tuple's location, derived with the flag set
                            // to true, and appends "/tns:OrganisationNameDetails.Currency.Code",
                            // so a missing code still points at where it belongs.
                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.CTR.428290",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Only current name to be provided for Immediated or Ultimate Holding Company",
                                Location = currencyCode_el is null
                                    ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.Currency.Code"
                                    : DeriveSbrElementLocation(currencyCode_el),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter
                                    {
                                        // The RuleIdentifier value repeats the numeric suffix of
                                        // Code with a VR prefix instead of CMN; both must change
                                        // together if the rule number changes.
                                        Name = "RuleIdentifier",
                                        Value = @"VR.PRIBEZA.CTR.428290"
                                    }
                                }
                            }.AddParameter("CTR287", currencyCode));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same current-name rule 428290 as the ultimate holding company check, with
        /// the same lookups, condition and location fallback. The only difference is that the
        /// offending value is reported under CTR288 instead of CTR287, so edits to the rule logic
        /// need to be made in both methods.
        /// </summary>
        protected virtual void ValidateRPImmediateHoldingCompany_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2018 report)
        {
            var customErrors = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) && (tuple.ChildElements.Count > 0) && (contexts != null) && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var data = tuple.PopulatedChildElementsMap;
                        var doValidation = true;
                        SBRElement currencyCode_el = null;
                        string currencyCode = null;
                        SBRElement orgNameTypeCode_el = null;
                        SBRElement orgName_el = null;
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.Currency.Code",
                            out currencyCode_el))
                        {
                            if (!currencyCode_el.IsNil)
                            {
                                currencyCode = currencyCode_el.Value;
                            }
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalNameType.Code",
                            out orgNameTypeCode_el)
                            && (!orgNameTypeCode_el.IsNil))
                        {
                            _ = orgNameTypeCode_el.Value;
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}OrganisationNameDetails.OrganisationalName.Text",
                            out orgName_el)
                            && (!orgName_el.IsNil))
                        {
                            _ = orgName_el.Value;
                        }

                        // As in the ultimate holding company check, only an exact "C" avoids the
                        // error; an absent or nil currency code yields a message whose CTR288
                        // parameter is null.
                        if (doValidation
                            && (currencyCode != "C"))
                        {

                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.CTR.428290",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Only current name to be provided for Immediated or Ultimate Holding Company",
                                Location = currencyCode_el is null
                                    ? DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.Currency.Code"
                                    : DeriveSbrElementLocation(currencyCode_el),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = @"VR.PRIBEZA.CTR.428290"
                                    }
                                }
                            }.AddParameter("CTR288", currencyCode));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks each in-context PAYG withholding tuple so that any payment type code supplied is
        /// one of DFRW or DNOABN, raising rule 428213 otherwise. The withheld amount is parsed, so
        /// its text must be a valid decimal.
        /// </summary>
        protected virtual void ValidateRPItpaygWithholdingDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2018 report)
        {
            var customErrors = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) && (tuple.ChildElements.Count > 0) && (contexts != null) && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var data = tuple.PopulatedChildElementsMap;
                        SBRElement ITPaygWhpPmtTypeCode_el = null;
                        string ITPaygWhpPmtTypeCode = null;
                        SBRElement ITPaygWhpTaxWithheldAmt_el = null;
                        // A nil or absent payment type code leaves ITPaygWhpPmtTypeCode null,
                        // which the rule below treats as nothing to check.
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}IncomeTax.PayAsYouGoWithholding.PaymentType.Code",
                            out ITPaygWhpPmtTypeCode_el))
                        {
                            if (!ITPaygWhpPmtTypeCode_el.IsNil)
                            {
                                ITPaygWhpPmtTypeCode = ITPaygWhpPmtTypeCode_el.Value;
                            }
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount",
                            out ITPaygWhpTaxWithheldAmt_el)
                            && (!ITPaygWhpTaxWithheldAmt_el.IsNil))
                        {
                            // decimal.Parse uses the current culture. A value such as "1250.00"
                            // parses, but text like "abc" throws FormatException out of this
                            // method, and any later tuples in the collection are then left
                            // unchecked.
                            decimal.Parse(ITPaygWhpTaxWithheldAmt_el.Value);
                        }

                        // The rule applies only when a non-blank code is present, so an absent,
                        // nil or whitespace-only code raises nothing. The pattern is anchored at
                        // both ends and passed with IgnoreCase: "DFRW" passes, "DFRWX" fails
                        // because of the anchors, and "PAYG" fails.
                        if (!string.IsNullOrWhiteSpace(ITPaygWhpPmtTypeCode)
                            && (!IsMatch(ITPaygWhpPmtTypeCode, "^(DFRW|DNOABN)$", RegexOptions.IgnoreCase)))
                        {

                            // Unlike the other rules here, this message adds no field parameter;
                            // only the RuleIdentifier travels with it, and the location still
                            // falls back to the tuple path when the element is absent.
                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.CTR.428213",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "PAYG Withholding Payment Type Code must be \"DFRW\" or \"DNOABN\"",
                                Location = ITPaygWhpPmtTypeCode_el is null
                                    ? DeriveSbrElementLocation(tuple, true) + "/tns:IncomeTax.PayAsYouGoWithholding.PaymentType.Code"
                                    : DeriveSbrElementLocation(ITPaygWhpPmtTypeCode_el),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = @"VR.PRIBEZA.CTR.428213"
                                    }
                                }
                            });
                        }
                    }
                }
            }
        }

        protected virtual void ValidateRPItpaygWithholdingDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2018 report)
        {
            var customErrors = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) && (tuple.ChildElements.Count > 0) && (contexts != null) && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var data = tuple.PopulatedChildElementsMap;
                    }
                }
            }
        }

        /// <summary>
        /// Checks each in-context declaration tuple and, when the report has no intermediary
        /// (INTExists false), requires the statement type code to be exactly "TrueAndCorrect",
        /// raising rule 438062 otherwise. The signature date must parse as a date.
        /// </summary>
        protected virtual void ValidateRPDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2018 report)
        {
            var customErrors = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) && (tuple.ChildElements.Count > 0) && (contexts != null) && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var data = tuple.PopulatedChildElementsMap;
                        SBRElement stmtTypeCode_el = null;
                        string stmtTypeCode = null;
                        SBRElement stmtAcptdInd_el = null;
                        SBRElement stmtTxt_el = null;
                        SBRElement statementAcknowledgmentTime_el = null;
                        SBRElement statementRemark_el = null;
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.StatementType.Code",
                            out stmtTypeCode_el))
                        {
                            if (!stmtTypeCode_el.IsNil)
                            {
                                stmtTypeCode = stmtTypeCode_el.Value;
                            }
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.StatementAccepted.Indicator",
                            out stmtAcptdInd_el)
                            && (!stmtAcptdInd_el.IsNil))
                        {
                            // ToBoolean is applied to the accepted indicator's text when the
                            // element is present and not nil, and its result is not stored.
                            ToBoolean(stmtAcptdInd_el.Value);
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.Statement.Text",
                            out stmtTxt_el) 
                            && (!stmtTxt_el.IsNil))
                        {
                            _ = stmtTxt_el.Value;
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.Signature.Date",
                            out statementAcknowledgmentTime_el) 
                            && (!statementAcknowledgmentTime_el.IsNil))
                        {
                            // DateTime.Parse follows the current culture and throws
                            // FormatException on text it cannot read, which ends the method before
                            // later tuples are checked.
                            DateTime.Parse(statementAcknowledgmentTime_el.Value);
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}Declaration.SignatoryIdentifier.Text",
                            out statementRemark_el) 
                            && (!statementRemark_el.IsNil))
                        {
                            _ = statementRemark_el.Value;
                        }

                        // When report.INTExists is true this rule never fires, whatever the code.
                        // Without an intermediary, "TrueAndCorrect" passes, while "truecorrect", a
                        // nil element or an absent element each raise one message per declaration
                        // tuple, so two failing tuples give two messages.
                        if ((!report.INTExists)
                            && (stmtTypeCode != "TrueAndCorrect"))
                        {

                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.438062",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Declaration statement type code is required.",
                                LongDescription = @"If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be ""TrueAndCorrect"".",
                                Location = stmtTypeCode_el is null
                                    ? DeriveSbrElementLocation(tuple, true) + "/tns:Declaration.StatementType.Code"
                                    : DeriveSbrElementLocation(stmtTypeCode_el),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = @"VR.PRIBEZA.GEN.438062"
                                    }
                                }
                            }.AddParameter("CTR262", stmtTypeCode));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks each in-context person name tuple against two independent rules. A supplied usage
        /// code must be "DeclarationSignatory" (428219), and a supplied name type code must be
        /// "LGL" (428221). One tuple can raise both messages.
        /// </summary>
        protected virtual void ValidateRPPersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2018 report)
        {
            var customErrors = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) && (tuple.ChildElements.Count > 0) && (contexts != null) && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var data = tuple.PopulatedChildElementsMap;
                        // Only the usage and type codes keep string values because only they feed
                        // the rules; the other name parts are looked up and read only when present
                        // and not nil.
                        SBRElement perNameUsageCode_el = null;
                        string perNameUsageCode = null;
                        SBRElement perNameTypeCode_el = null;
                        string perNameTypeCode = null;
                        SBRElement currencyCode_el = null;
                        SBRElement title_el = null;
                        SBRElement nameSuffix_el = null;
                        SBRElement FamilyNm_el = null;
                        SBRElement GvnNm_el = null;
                        SBRElement ONm_el = null;
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.Usage.Code",
                            out perNameUsageCode_el))
                        {
                            if (!perNameUsageCode_el.IsNil)
                            {
                                perNameUsageCode = perNameUsageCode_el.Value;
                            }
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.PersonNameType.Code",
                            out perNameTypeCode_el))
                        {
                            if (!perNameTypeCode_el.IsNil)
                            {
                                perNameTypeCode = perNameTypeCode_el.Value;
                            }
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.Currency.Code",
                            out currencyCode_el)
                            && (!currencyCode_el.IsNil))
                        {
                            _ = currencyCode_el.Value;
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.Title.Text",
                            out title_el)
                            && (!title_el.IsNil))
                        {
                            _ = title_el.Value;
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.NameSuffix.Text",
                            out nameSuffix_el)
                            && (!nameSuffix_el.IsNil))
                        {
                            _ = nameSuffix_el.Value;
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.FamilyName.Text",
                            out FamilyNm_el)
                            && (!FamilyNm_el.IsNil))
                        {
                            _ = FamilyNm_el.Value;
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.GivenName.Text",
                            out GvnNm_el)
                            && (!GvnNm_el.IsNil))
                        {
                            _ = GvnNm_el.Value;
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}PersonNameDetails.OtherGivenName.Text",
                            out ONm_el)
                            && (!ONm_el.IsNil))
                        {
                            _ = ONm_el.Value;
                        }

                        // Both rules skip null, empty or whitespace-only codes, so a tuple without
                        // a usage code raises nothing here. Matching is exact and case-sensitive:
                        // "DeclarationSignatory" passes, while "declarationsignatory" or "Contact"
                        // raise 428219 with CTR279 set to that value.
                        if (!string.IsNullOrWhiteSpace(perNameUsageCode)
                            && (perNameUsageCode != "DeclarationSignatory"))
                        {

                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.428219",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Declaration signatory must be supplied",
                                Location = perNameUsageCode_el is null
                                    ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.Usage.Code"
                                    : DeriveSbrElementLocation(perNameUsageCode_el),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = @"VR.PRIBEZA.GEN.428219"
                                    }
                                }
                            }.AddParameter("CTR279", perNameUsageCode));
                        }
                        // This check runs whether or not 428219 fired. "LGL" passes, while "lgl"
                        // or "STR" raise 428221 with the value under CTR280, and the location
                        // falls back to the tuple path plus the PersonNameType element when that
                        // element is absent.
                        if (!string.IsNullOrWhiteSpace(perNameTypeCode)
                            && (perNameTypeCode != "LGL"))
                        {

                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.428221",
                                Severity = ProcessMessageSeverity.Error,
                                Description = @"Invalid Person Name Type code. Valid code is ""LGL""",
                                Location = perNameTypeCode_el is null
                                    ? DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.PersonNameType.Code"
                                    : DeriveSbrElementLocation(perNameTypeCode_el),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = @"VR.PRIBEZA.GEN.428221"
                                    }
                                }
                            }.AddParameter("CTR280", perNameTypeCode));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks each in-context telephone tuple so that the usage code is "03" and the service
        /// line code passes the 01-or-02 pattern, raising rule 500131 when either part fails. The
        /// area code and minimal number are read but not tested.
        /// </summary>
        protected virtual void ValidateRPElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2018 report)
        {
            var customErrors = new HashSet<string>();

            if (tupleCollection != null)
            {
                foreach (var tuple in tupleCollection)
                {
                    if ((tuple.ChildElements != null) && (tuple.ChildElements.Count > 0) && (contexts != null) && contexts.Contains(tuple.ChildElements[0].Context))
                    {
                        var data = tuple.PopulatedChildElementsMap;
                        var doValidation = true;
                        SBRElement telephoneUsageCode_el = null;
                        // Both codes start as null and keep that value when their element is
                        // absent or nil.
                        string telephoneUsageCode = null;
                        SBRElement telephoneServiceLineCode_el = null;
                        string telephoneServiceLineCode = null;
                        SBRElement telephoneAreaCode_el = null;
                        SBRElement telephoneMinimalNmbr_el = null;
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Usage.Code",
                            out telephoneUsageCode_el))
                        {
                            if (!telephoneUsageCode_el.IsNil)
                            {
                                telephoneUsageCode = telephoneUsageCode_el.Value;
                            }
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.ServiceLine.Code",
                            out telephoneServiceLineCode_el))
                        {
                            if (!telephoneServiceLineCode_el.IsNil)
                            {
                                telephoneServiceLineCode = telephoneServiceLineCode_el.Value;
                            }
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Area.Code",
                            out telephoneAreaCode_el)
                            && (!telephoneAreaCode_el.IsNil))
                        {
                            _ = telephoneAreaCode_el.Value;
                        }
                        if (data.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Minimal.Number",
                            out telephoneMinimalNmbr_el)
                            && (!telephoneMinimalNmbr_el.IsNil))
                        {
                            _ = telephoneMinimalNmbr_el.Value;
                        }

                        // The condition fails when either part is wrong. Usage "03" with line "02"
                        // passes. Usage "03" with line "03" fails the pattern, and usage "02" with
                        // line "01" fails on the usage code. An absent or nil usage code is null,
                        // which is never equal to "03", so it always raises the error.
                        if (doValidation
                            && ((telephoneUsageCode != "03")
                                || !IsMatch(telephoneServiceLineCode, "^(01|02)$", RegexOptions.IgnoreCase)))
                        {

                            errors.Add(new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.500131",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Telephone must include usage code \'03\' and service line code \'01\' or \'02\'.",
                                Location = telephoneUsageCode_el is null
                                    ? DeriveSbrElementLocation(tuple, true) + "/tns:ElectronicContact.Telephone.Usage.Code"
                                    : DeriveSbrElementLocation(telephoneUsageCode_el),
                                Parameters = new ProcessMessageParameters
                                {
                                    new ProcessMessageParameter
                                    {
                                        Name = "RuleIdentifier",
                                        Value = @"VR.PRIBEZA.GEN.500131"
                                    }
                                }
                            }.AddParameter("CTR275", telephoneUsageCode).AddParameter("CTR230", telephoneServiceLineCode));
                        }
                    }
                }
            }
        }
    }
}
