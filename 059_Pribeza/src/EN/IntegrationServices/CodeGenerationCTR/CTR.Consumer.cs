/*
 * Runs validation rules over the SBR tuple collections of a CTR2021 report. Each method walks one
 * collection and skips tuples whose first child is not in the given contexts. For the rest it
 * looks up child values by namespace-qualified name, where a missing or nil child reads as null,
 * and tests a rule over those values. Each failing tuple adds an error ProcessMessageDocument to
 * the caller's errors list, with a RuleIdentifier parameter and a location. The methods keep no
 * state between calls, are virtual so a subclass can replace one rule set, and several only filter
 * tuples without checking anything.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml.XPath;
    using System.Xml.Serialization;
    using DataContracts;
    using DocumentInterfaces;
    using Au.Gov.Sbr.Xbrl.Metadata;
    
    public partial class CTR2021Consumer
    {
        #region ---- CTR2021 (Validation) methods ----
        /// <summary>
        /// Checks each address tuple of the reporting party for rule VR.PRIBEZA.GEN.000467. A tuple is
        /// checked only if its first child's context is in the supplied contexts. Several values
        /// are read but only Line 1 and the usage code decide the result. One error is added per
        /// failing tuple.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            // A null collection adds no errors, and an empty one loops zero times, so the caller's
            // list is left as it was.
            if (tupleCollection != null)
            {
                HashSet<string> processedEntities = new HashSet<string>();
                foreach (SBRElement tuple in tupleCollection)
                {
                    // A tuple with no children has no context to test and is skipped. The first
                    // child's context stands for the whole tuple, so later children in other
                    // contexts do not change the decision. A null contexts argument skips every
                    // tuple, so nothing is reported at all.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;

                    // Keys take the form "{namespace}LocalName", as the lookups below build them;
                    // a child not in this map reads the same as an absent one.
                    IDictionary<string, SBRElement> tupleDictionary = tuple.PopulatedChildElementsMap;

                    SBRElement Line1TextElement = null;
                    String Line1Text = null;
                    // Every read below follows one pattern: TryGetValue leaves the element null
                    // when the key is missing, and the value is taken only when the element is not
                    // nil, so absent and nil both leave the value null.
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.Line1.Text", out Line1TextElement))
                    {
                        if (!Line1TextElement.IsNil)
                            Line1Text = Line1TextElement.Value;
                    }
                    SBRElement AddressUsageCodeElement = null;
                    String AddressUsageCode = null;
                    // AddressUsageCodeElement stays null only when the usage code is absent; when
                    // it is present but nil, the element is kept while the value is null, and that
                    // difference picks the Location form in the error below.
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.Usage.Code", out AddressUsageCodeElement))
                    {
                        if (!AddressUsageCodeElement.IsNil)
                            AddressUsageCode = AddressUsageCodeElement.Value;
                    }
                    SBRElement OverseasAddressIndicatorElement = null;
                    Nullable<bool> OverseasAddressIndicator = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.OverseasAddress.Indicator", out OverseasAddressIndicatorElement))
                    {
                        if (!OverseasAddressIndicatorElement.IsNil)
                            OverseasAddressIndicator = ToBoolean(OverseasAddressIndicatorElement.Value);
                    }
                    SBRElement CurrencyCodeElement = null;
                    String CurrencyCode = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.Currency.Code", out CurrencyCodeElement))
                    {
                        if (!CurrencyCodeElement.IsNil)
                            CurrencyCode = CurrencyCodeElement.Value;
                    }
                    SBRElement Line2TextElement = null;
                    String Line2Text = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.Line2.Text", out Line2TextElement))
                    {
                        if (!Line2TextElement.IsNil)
                            Line2Text = Line2TextElement.Value;
                    }
                    SBRElement Line3TextElement = null;
                    String Line3Text = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.Line3.Text", out Line3TextElement))
                    {
                        if (!Line3TextElement.IsNil)
                            Line3Text = Line3TextElement.Value;
                    }
                    SBRElement Line4TextElement = null;
                    String Line4Text = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.Line4.Text", out Line4TextElement))
                    {
                        if (!Line4TextElement.IsNil)
                            Line4Text = Line4TextElement.Value;
                    }
                    SBRElement LocalityNameTextElement = null;
                    String LocalityNameText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.LocalityName.Text", out LocalityNameTextElement))
                    {
                        if (!LocalityNameTextElement.IsNil)
                            LocalityNameText = LocalityNameTextElement.Value;
                    }
                    SBRElement PostcodeTextElement = null;
                    String PostcodeText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.Postcode.Text", out PostcodeTextElement))
                    {
                        if (!PostcodeTextElement.IsNil)
                            PostcodeText = PostcodeTextElement.Value;
                    }
                    SBRElement StateOrTerritoryCodeElement = null;
                    String StateOrTerritoryCode = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.StateOrTerritory.Code", out StateOrTerritoryCodeElement))
                    {
                        if (!StateOrTerritoryCodeElement.IsNil)
                            StateOrTerritoryCode = StateOrTerritoryCodeElement.Value;
                    }
                    SBRElement CountryNameTextElement = null;
                    String CountryNameText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.CountryName.Text", out CountryNameTextElement))
                    {
                        if (!CountryNameTextElement.IsNil)
                            CountryNameText = CountryNameTextElement.Value;
                    }
                    SBRElement CountryCodeElement = null;
                    String CountryCode = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "AddressDetails.Country.Code", out CountryCodeElement))
                    {
                        if (!CountryCodeElement.IsNil)
                            CountryCode = CountryCodeElement.Value;
                    }

                    bool applyRule;

                    applyRule = ((!string.IsNullOrWhiteSpace(Line1Text)) && !IsMatch(AddressUsageCode, @"^(POS|BUS)$", RegexOptions.IgnoreCase));

                    if (applyRule)
                    {
                        // Location names the usage code element when it exists; when it is absent,
                        // it is built from the tuple's own path plus the expected child name, so
                        // the message still points where the code belongs.
                        ProcessMessageDocument exception = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.000467",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Address usage code must be \"POS\" or \"BUS\"",

                            Location = ((AddressUsageCodeElement == null) ? (DeriveSbrElementLocation(tuple, true) + "/tns:AddressDetails.Usage.Code") : DeriveSbrElementLocation(AddressUsageCodeElement, false)),
                            Parameters = new ProcessMessageParameters()
                            {
                                new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.000467" }
                            }
                        };
                        // Errors only accumulate in the caller's list; nothing is thrown or
                        // returned, so the caller decides what a non-empty list means.
                        errors.Add(exception);
                    }
                }
            }
        }

        /// <summary>
        /// Filters tuples by context and builds each child map the same way as the checking
        /// methods, but the loop body applies no rule, so a call leaves errors unchanged.
        /// </summary>
        protected virtual void ValidateRPOrganisationNameDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            if (tupleCollection != null)
            {
                HashSet<string> processedEntities = new HashSet<string>();
                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;

                    IDictionary<string, SBRElement> tupleDictionary = tuple.PopulatedChildElementsMap;

                }
            }
        }

        /// <summary>
        /// Same tuple walk over a second address collection; no value is read from the map and no
        /// error is added.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            if (tupleCollection != null)
            {
                HashSet<string> processedEntities = new HashSet<string>();
                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;

                    IDictionary<string, SBRElement> tupleDictionary = tuple.PopulatedChildElementsMap;

                }
            }
        }

        /// <summary>
        /// A third address variant with the same shape: the context filter and map build run, and
        /// errors is left as it was.
        /// </summary>
        protected virtual void ValidateRPAddressDetailsCollection2(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            if (tupleCollection != null)
            {
                HashSet<string> processedEntities = new HashSet<string>();
                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;

                    IDictionary<string, SBRElement> tupleDictionary = tuple.PopulatedChildElementsMap;

                }
            }
        }

        /// <summary>
        /// Applies VR.PRIBEZA.CTR.428290 to the ultimate holding company name tuples. Only a current
        /// name, currency code "C", is accepted.
        /// </summary>
        protected virtual void ValidateRPUltimateHoldingCompany_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            // A present collection is checked tuple by tuple, with no value carried from one tuple
            // to the next.
            if (tupleCollection != null)
            {
                HashSet<string> processedEntities = new HashSet<string>();
                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;

                    IDictionary<string, SBRElement> tupleDictionary = tuple.PopulatedChildElementsMap;

                    // Completed is set to true and not changed, so the rule below depends on the
                    // currency code alone.
                    bool Completed = true;

                    SBRElement CurrencyCodeElement = null;
                    String CurrencyCode = null;
                    // An absent or nil currency code leaves CurrencyCode null, which the rule
                    // below treats as a failure rather than a reason to skip.
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "OrganisationNameDetails.Currency.Code", out CurrencyCodeElement))
                    {
                        if (!CurrencyCodeElement.IsNil)
                            CurrencyCode = CurrencyCodeElement.Value;
                    }
                    SBRElement OrganisationalNameTypeCodeElement = null;
                    String OrganisationalNameTypeCode = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "OrganisationNameDetails.OrganisationalNameType.Code", out OrganisationalNameTypeCodeElement))
                    {
                        if (!OrganisationalNameTypeCodeElement.IsNil)
                            OrganisationalNameTypeCode = OrganisationalNameTypeCodeElement.Value;
                    }
                    SBRElement OrganisationalNameTextElement = null;
                    String OrganisationalNameText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "OrganisationNameDetails.OrganisationalName.Text", out OrganisationalNameTextElement))
                    {
                        if (!OrganisationalNameTextElement.IsNil)
                            OrganisationalNameText = OrganisationalNameTextElement.Value;
                    }

                    bool applyRule;

                    // The comparison is ordinal and case-sensitive: "C" passes, while "c", "P", an
                    // empty string or null all fail. So a name tuple with no currency code at all
                    // is reported, not skipped.
                    applyRule = (Completed && CurrencyCode != "C");

                    if (applyRule)
                    {
                        // When the currency element is absent, the location comes from the tuple
                        // path plus the expected element name; when it is present, even if nil,
                        // the element's own location is used.
                        ProcessMessageDocument exception = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.CTR.428290",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Only current name to be provided for Immediated or Ultimate Holding Company",

                            Location = ((CurrencyCodeElement == null) ? (DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.Currency.Code") : DeriveSbrElementLocation(CurrencyCodeElement, false)),
                            Parameters = new ProcessMessageParameters()
                            {
                                new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428290" }
                            }
                        };
                        // CTR287 carries the offending code into the message; for a missing or nil
                        // code its Value is null.
                        exception.Parameters.Add(new ProcessMessageParameter() { Name = "CTR287", Value = CurrencyCode });
                        // One error per failing tuple, so a collection with three non-current
                        // names adds three entries.
                        errors.Add(exception);
                    }
                }
            }
        }

        /// <summary>
        /// Applies VR.PRIBEZA.CTR.428290 to the immediate holding company name tuples. The logic
        /// matches the ultimate holding company check; only the reported parameter name differs.
        /// </summary>
        protected virtual void ValidateRPImmediateHoldingCompany_OrganisationNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            if (tupleCollection != null)
            {
                HashSet<string> processedEntities = new HashSet<string>();
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Same first-child context filter as the ultimate holding company check; a
                    // null contexts argument again skips everything.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;

                    IDictionary<string, SBRElement> tupleDictionary = tuple.PopulatedChildElementsMap;

                    bool Completed = true;

                    SBRElement CurrencyCodeElement = null;
                    String CurrencyCode = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "OrganisationNameDetails.Currency.Code", out CurrencyCodeElement))
                    {
                        if (!CurrencyCodeElement.IsNil)
                            CurrencyCode = CurrencyCodeElement.Value;
                    }
                    SBRElement OrganisationalNameTypeCodeElement = null;
                    String OrganisationalNameTypeCode = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "OrganisationNameDetails.OrganisationalNameType.Code", out OrganisationalNameTypeCodeElement))
                    {
                        if (!OrganisationalNameTypeCodeElement.IsNil)
                            OrganisationalNameTypeCode = OrganisationalNameTypeCodeElement.Value;
                    }
                    SBRElement OrganisationalNameTextElement = null;
                    String OrganisationalNameText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "OrganisationNameDetails.OrganisationalName.Text", out OrganisationalNameTextElement))
                    {
                        if (!OrganisationalNameTextElement.IsNil)
                            OrganisationalNameText = OrganisationalNameTextElement.Value;
                    }

                    bool applyRule;

                    // Same test as the ultimate holding company check: anything other than exactly
                    // "C", null included, is an error.
                    applyRule = (Completed && CurrencyCode != "C");

                    if (applyRule)
                    {
                        ProcessMessageDocument exception = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.CTR.428290",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Only current name to be provided for Immediated or Ultimate Holding Company",

                            Location = ((CurrencyCodeElement == null) ? (DeriveSbrElementLocation(tuple, true) + "/tns:OrganisationNameDetails.Currency.Code") : DeriveSbrElementLocation(CurrencyCodeElement, false)),
                            Parameters = new ProcessMessageParameters()
                            {
                                new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428290" }
                            }
                        };
                        // CTR288 is what tells this error apart from the ultimate holding company
                        // one, which shares its code, description and rule identifier.
                        exception.Parameters.Add(new ProcessMessageParameter() { Name = "CTR288", Value = CurrencyCode });
                        errors.Add(exception);
                    }
                }
            }
        }

        /// <summary>
        /// Applies VR.PRIBEZA.CTR.428213 to each PAYG withholding tuple. A supplied payment type code
        /// must be DFRW or DNOABN, in any case.
        /// </summary>
        protected virtual void ValidateRPItpaygWithholdingDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            if (tupleCollection != null)
            {
                HashSet<string> processedEntities = new HashSet<string>();
                foreach (SBRElement tuple in tupleCollection)
                {
                    // Tuples outside the given contexts are skipped before any value is parsed, so
                    // their amounts are never read.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;

                    IDictionary<string, SBRElement> tupleDictionary = tuple.PopulatedChildElementsMap;

                    SBRElement PaymentTypeCodeElement = null;
                    String PaymentTypeCode = null;
                    // The payment type code alone decides the rule; whitespace-only text counts as
                    // not supplied.
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "IncomeTax.PayAsYouGoWithholding.PaymentType.Code", out PaymentTypeCodeElement))
                    {
                        if (!PaymentTypeCodeElement.IsNil)
                            PaymentTypeCode = PaymentTypeCodeElement.Value;
                    }
                    SBRElement TaxWithheldAmountElement = null;
                    Nullable<decimal> TaxWithheldAmount = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "IncomeTax.PayAsYouGoWithholding.TaxWithheld.Amount", out TaxWithheldAmountElement))
                    {
                        // Decimal.Parse uses the current culture and throws FormatException on
                        // text that is not a number. The exception leaves the method before this
                        // tuple's rule runs, and errors already added for earlier tuples stay in
                        // the list.
                        if (!TaxWithheldAmountElement.IsNil)
                            TaxWithheldAmount = Decimal.Parse(TaxWithheldAmountElement.Value);
                    }

                    bool applyRule;

                    // Only a supplied, non-blank code is checked, and it must equal DFRW or DNOABN
                    // in any letter case. For example, "dnoabn" passes, "DFR" fails, and "DFRW "
                    // with a trailing space fails because of the end anchor. A null or blank code
                    // adds no error.
                    applyRule = (!string.IsNullOrWhiteSpace(PaymentTypeCode) && !IsMatch(PaymentTypeCode, @"^(DFRW|DNOABN)$", RegexOptions.IgnoreCase));

                    if (applyRule)
                    {
                        // Unlike the name checks, no parameter carries the rejected code; only the
                        // rule identifier is attached.
                        ProcessMessageDocument exception = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.CTR.428213",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "PAYG Withholding Payment Type Code must be \"DFRW\" or \"DNOABN\"",

                            Location = ((PaymentTypeCodeElement == null) ? (DeriveSbrElementLocation(tuple, true) + "/tns:IncomeTax.PayAsYouGoWithholding.PaymentType.Code") : DeriveSbrElementLocation(PaymentTypeCodeElement, false)),
                            Parameters = new ProcessMessageParameters()
                            {
                                new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.CTR.428213" }
                            }
                        };
                        errors.Add(exception);
                    }
                }
            }
        }

        /// <summary>
        /// Walks a second PAYG withholding collection the same way; nothing is read from the map,
        /// so no withholding rule is applied here and errors is untouched.
        /// </summary>
        protected virtual void ValidateRPItpaygWithholdingDetailsCollection1(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            if (tupleCollection != null)
            {
                HashSet<string> processedEntities = new HashSet<string>();
                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;

                    IDictionary<string, SBRElement> tupleDictionary = tuple.PopulatedChildElementsMap;

                }
            }
        }

        /// <summary>
        /// Applies VR.PRIBEZA.GEN.438062 to the reporting party declaration. Whether an intermediary is
        /// present decides if the statement type is checked at all.
        /// </summary>
        protected virtual void ValidateRPDeclarationCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            if (tupleCollection != null)
            {
                HashSet<string> processedEntities = new HashSet<string>();
                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;

                    IDictionary<string, SBRElement> tupleDictionary = tuple.PopulatedChildElementsMap;

                    // The statement type code is the value the rule compares; absent and nil both
                    // give null.
                    SBRElement StatementTypeCodeElement = null;
                    String StatementTypeCode = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "Declaration.StatementType.Code", out StatementTypeCodeElement))
                    {
                        if (!StatementTypeCodeElement.IsNil)
                            StatementTypeCode = StatementTypeCodeElement.Value;
                    }
                    SBRElement StatementAcceptedIndicatorElement = null;
                    Nullable<bool> StatementAcceptedIndicator = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "Declaration.StatementAccepted.Indicator", out StatementAcceptedIndicatorElement))
                    {
                        if (!StatementAcceptedIndicatorElement.IsNil)
                            StatementAcceptedIndicator = ToBoolean(StatementAcceptedIndicatorElement.Value);
                    }
                    SBRElement StatementTextElement = null;
                    String StatementText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "Declaration.Statement.Text", out StatementTextElement))
                    {
                        if (!StatementTextElement.IsNil)
                            StatementText = StatementTextElement.Value;
                    }
                    SBRElement SignatureDateElement = null;
                    Nullable<DateTime> SignatureDate = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "Declaration.Signature.Date", out SignatureDateElement))
                    {
                        // DateTime.Parse uses the current culture and throws FormatException on
                        // unparseable text, which ends the method before this tuple's rule is
                        // evaluated.
                        if (!SignatureDateElement.IsNil)
                            SignatureDate = DateTime.Parse(SignatureDateElement.Value);
                    }
                    SBRElement SignatoryIdentifierTextElement = null;
                    String SignatoryIdentifierText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "Declaration.SignatoryIdentifier.Text", out SignatoryIdentifierTextElement))
                    {
                        if (!SignatoryIdentifierTextElement.IsNil)
                            SignatoryIdentifierText = SignatoryIdentifierTextElement.Value;
                    }

                    bool applyRule;

                    // The rule applies only when report.INTExists is false. The code must then be
                    // exactly "TrueAndCorrect", case-sensitive: "trueandcorrect" fails, and so
                    // does a missing code, since null differs from the literal. When INTExists is
                    // true, every declaration tuple passes.
                    applyRule = (!report.INTExists && StatementTypeCode != "TrueAndCorrect");

                    if (applyRule)
                    {
                        // Location names the statement type element when it exists, even if nil;
                        // when it is absent, it is built from the tuple path plus the expected
                        // child name.
                        ProcessMessageDocument exception = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.438062",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Declaration statement type code is required.",
                            LongDescription = "If an Intermediary is not present, Reporting Party Declaration Statement Type Code must be supplied and must be \"TrueAndCorrect\".",

                            Location = ((StatementTypeCodeElement == null) ? (DeriveSbrElementLocation(tuple, true) + "/tns:Declaration.StatementType.Code") : DeriveSbrElementLocation(StatementTypeCodeElement, false)),
                            Parameters = new ProcessMessageParameters()
                            {
                                new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438062" }
                            }
                        };
                        // CTR262 echoes the submitted code, which is null when the element is
                        // missing or nil.
                        exception.Parameters.Add(new ProcessMessageParameter() { Name = "CTR262", Value = StatementTypeCode });
                        errors.Add(exception);
                    }
                }
            }
        }

        /// <summary>
        /// Runs two independent checks on each person name tuple, usage code first and name type
        /// code second, so one tuple can add zero, one or two errors, always in that order.
        /// </summary>
        protected virtual void ValidateRPPersonNameDetailsCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            if (tupleCollection != null)
            {
                HashSet<string> processedEntities = new HashSet<string>();
                foreach (SBRElement tuple in tupleCollection)
                {
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || !contexts.Contains(tuple.ChildElements[0].Context)) continue;

                    IDictionary<string, SBRElement> tupleDictionary = tuple.PopulatedChildElementsMap;

                    SBRElement UsageCodeElement = null;
                    String UsageCode = null;
                    // The usage and name type codes drive the two rules; the other name parts are
                    // read with the same absent-or-nil-gives-null pattern.
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "PersonNameDetails.Usage.Code", out UsageCodeElement))
                    {
                        if (!UsageCodeElement.IsNil)
                            UsageCode = UsageCodeElement.Value;
                    }
                    SBRElement PersonNameTypeCodeElement = null;
                    String PersonNameTypeCode = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "PersonNameDetails.PersonNameType.Code", out PersonNameTypeCodeElement))
                    {
                        if (!PersonNameTypeCodeElement.IsNil)
                            PersonNameTypeCode = PersonNameTypeCodeElement.Value;
                    }
                    SBRElement CurrencyCodeElement = null;
                    String CurrencyCode = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "PersonNameDetails.Currency.Code", out CurrencyCodeElement))
                    {
                        if (!CurrencyCodeElement.IsNil)
                            CurrencyCode = CurrencyCodeElement.Value;
                    }
                    SBRElement TitleTextElement = null;
                    String TitleText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "PersonNameDetails.Title.Text", out TitleTextElement))
                    {
                        if (!TitleTextElement.IsNil)
                            TitleText = TitleTextElement.Value;
                    }
                    SBRElement NameSuffixTextElement = null;
                    String NameSuffixText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "PersonNameDetails.NameSuffix.Text", out NameSuffixTextElement))
                    {
                        if (!NameSuffixTextElement.IsNil)
                            NameSuffixText = NameSuffixTextElement.Value;
                    }
                    SBRElement FamilyNameTextElement = null;
                    String FamilyNameText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "PersonNameDetails.FamilyName.Text", out FamilyNameTextElement))
                    {
                        if (!FamilyNameTextElement.IsNil)
                            FamilyNameText = FamilyNameTextElement.Value;
                    }
                    SBRElement GivenNameTextElement = null;
                    String GivenNameText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "PersonNameDetails.GivenName.Text", out GivenNameTextElement))
                    {
                        if (!GivenNameTextElement.IsNil)
                            GivenNameText = GivenNameTextElement.Value;
                    }
                    SBRElement OtherGivenNameTextElement = null;
                    String OtherGivenNameText = null;
                    if (tupleDictionary.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}" + "PersonNameDetails.OtherGivenName.Text", out OtherGivenNameTextElement))
                    {
                        if (!OtherGivenNameTextElement.IsNil)
                            OtherGivenNameText = OtherGivenNameTextElement.Value;
                    }

                    bool applyRule;

                    // An error is raised when a usage code is given and is not exactly
                    // "DeclarationSignatory"; letter case counts, so "declarationsignatory" fails.
                    // A missing, empty or whitespace code is not reported by this check.
                    applyRule = (!string.IsNullOrWhiteSpace(UsageCode) && UsageCode != "DeclarationSignatory");

                    if (applyRule)
                    {
                        ProcessMessageDocument exception = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.428219",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Declaration signatory must be supplied",

                            Location = ((UsageCodeElement == null) ? (DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.Usage.Code") : DeriveSbrElementLocation(UsageCodeElement, false)),
                            Parameters = new ProcessMessageParameters()
                            {
                                new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428219" }
                            }
                        };
                        // CTR279 carries the rejected usage code into the message.
                        exception.Parameters.Add(new ProcessMessageParameter() { Name = "CTR279", Value = UsageCode });
                        errors.Add(exception);
                    }

                    // applyRule is reused, and this check runs whatever the first one decided. A
                    // non-blank name type other than exactly "LGL" fails, for example "lgl" or
                    // "ALI"; a blank or missing one passes.
                    applyRule = (!string.IsNullOrWhiteSpace(PersonNameTypeCode) && PersonNameTypeCode != "LGL");

                    if (applyRule)
                    {
                        ProcessMessageDocument exception = new ProcessMessageDocument()
                        {
                            Code = "CMN.PRIBEZA.GEN.428221",
                            Severity = ProcessMessageSeverity.Error,
                            Description = "Invalid Person Name Type code. Valid code is \"LGL\"",

                            Location = ((PersonNameTypeCodeElement == null) ? (DeriveSbrElementLocation(tuple, true) + "/tns:PersonNameDetails.PersonNameType.Code") : DeriveSbrElementLocation(PersonNameTypeCodeElement, false)),
                            Parameters = new ProcessMessageParameters()
                            {
                                new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.428221" }
                            }
                        };
                        // CTR280 carries the rejected name type code, matching the element the
                        // Location points at.
                        exception.Parameters.Add(new ProcessMessageParameter() { Name = "CTR280", Value = PersonNameTypeCode });
                        errors.Add(exception);
                    }
                }
            }
        }
        
        #endregion ---- CTR2021 (Validation) methods ----
    }
}
