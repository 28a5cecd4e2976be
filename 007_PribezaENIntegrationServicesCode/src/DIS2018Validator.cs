/*
 * Applies validation rules to a DIS2018 report and records each failure as an error
 * ProcessMessageDocument appended to the caller's response list. Each method reads one field,
 * either on the report itself or on every entry of InvestorCollection, and applies one of four
 * kinds of test: a maximum length, a blacklist of forbidden characters, a whitelist of allowed
 * characters plus newline checks, or an Australian postcode range. Every message carries a CMN
 * code, a description, a path-style Location built from fixed element names and OccurrenceIndex
 * results, and parameters naming the VR rule and the offending value. The methods share no state
 * beyond the list passed in and never remove from it, so they do not depend on one another and
 * each adds zero or more messages per call.
 */
using System;
using System.Collections.Generic;
using DataContracts;
using DataContracts.Helpers;
using System.Text.RegularExpressions;
using System.Linq;

namespace Pribeza.EN.IntegrationServices.CodeGenerationDIS
{
    public partial class DIS2018Validator
    {
        /// <summary>
        /// VR.PRIBEZA.DIS.500020
        /// </summary>
        protected void VRATODIS500020(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // The null check lets a report with no investor collection pass this rule with no
            // message; an empty collection likewise adds nothing.
            if (report.InvestorCollection != null)
            {
                // Each investor is checked on its own, so three investors with an over-long first
                // given name give three separate messages, added in collection order.
                foreach (var item in report.InvestorCollection)
                {
                    // The comparison is strictly greater than 15: a 15-character name passes and a
                    // 16-character one is reported. The same DIS5 value is also tested for
                    // forbidden characters by VRATOGEN500025, so one name can raise two messages.
                    if ( Length(item.DIS5) > 15 )
                    {
                        // Messages are only appended; nothing already in response is changed, and
                        // the loop goes on to the next investor after adding one.
                        response.Add(
                            new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.DIS.500020",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Individual investor - First given name must not exceed 15 characters",
                                LongDescription = "For Individual investor - First given name, the maximum allowable characters for this form is 15",
                                Location = "/xbrli:xbrl/tns:Investor" + OccurrenceIndex(item.OccurrenceIndex) + "/tns:PersonNameDetails/tns:PersonNameDetails.GivenName.Text",
                                Parameters = new ProcessMessageParameters{
                                        new ProcessMessageParameter
                                        {
                                            // RuleIdentifier holds the VR rule name while Code
                                            // holds the CMN message code; a consumer can match on
                                            // either, and here both end in the same number.
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.DIS.500020"
                                        }
                                    }
                                    .PlusConditional(
                                        true,
                                        new ProcessMessageParameter
                                        {
                                            Name = "DIS5",
                                            Value = item.DIS5
                                        }
                                    )
                            }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// VR.PRIBEZA.DIS.500021
        /// </summary>
        protected void VRATODIS500021(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Blacklist test: the pattern matches a single {, }, |, _, backslash, # or line feed
            // anywhere in the contact name, so "Smith_J" is reported and "Smith-J" is not. Unlike
            // the whitelist rules further down, no whitespace guard comes first, so what IsMatch
            // does with a null or empty DIS25 decides how an absent name is treated.
            if ( IsMatch(
                    report.DIS25,
                    @"\{|\}|\||_|\\|#|\n",
                    RegexOptions.IgnoreCase
                 ) )
            {
                // At most one message is added, because DIS25 is a single report-level value and
                // not a per-investor field.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIS.500021",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Reporting Party - Contact name contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character.",
                        Location = "/xbrli:xbrl/tns:PersonUnstructuredName" + OccurrenceIndex(report.PersonUnstructuredNameCollection_Contact_RPOccurrenceIndex) + "/tns:PersonUnstructuredName.FullName.Text",
                        Parameters = new ProcessMessageParameters{
                                new ProcessMessageParameter
                                {
                                    // The offending DIS25 text is sent back as a parameter so the
                                    // message can show the exact value that failed.
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DIS.500021"
                                }
                            }
                            .PlusConditional(
                                true,
                                new ProcessMessageParameter
                                {
                                    Name = "DIS25",
                                    Value = report.DIS25
                                }
                            )
                    }
                );
            }
        }

        /// <summary>
        /// VR.PRIBEZA.DIS.500022
        /// </summary>
        protected void VRATODIS500022(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // The same blacklist as VRATODIS500021, here applied to the reporting party's
            // declaration signatory name in DIS80.
            if ( IsMatch(
                    report.DIS80,
                    @"\{|\}|\||_|\\|#|\n",
                    RegexOptions.IgnoreCase
                 ) )
            {
                // The Location has two indexed levels: the Declaration occurrence and, inside it,
                // the signatory's PersonUnstructuredName occurrence. Each index comes from its own
                // report property, so both must refer to the occurrence that DIS80 was read from.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIS.500022",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Reporting Party Declaration Person Name contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character.",
                        Location = "/xbrli:xbrl/tns:Declaration" + OccurrenceIndex(report.DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex) + "/tns:PersonUnstructuredName" + OccurrenceIndex(report.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPOccurrenceIndex) + "/tns:PersonUnstructuredName.FullName.Text",
                        Parameters = new ProcessMessageParameters{
                                new ProcessMessageParameter
                                {
                                    // PlusConditional receives the literal true as its condition
                                    // here and in every rule of this file, so the value
                                    // parameter's inclusion never depends on the data.
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DIS.500022"
                                }
                            }
                            .PlusConditional(
                                true,
                                new ProcessMessageParameter
                                {
                                    Name = "DIS80",
                                    Value = report.DIS80
                                }
                            )
                    }
                );
            }
        }

        /// <summary>
        /// VR.PRIBEZA.DIS.500023
        /// </summary>
        protected void VRATODIS500023(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Blacklist test on DIS87, the intermediary's declaration signatory name; a line feed
            // inside the name is enough to fail, as are {, }, |, _, backslash or #.
            if ( IsMatch(
                    report.DIS87,
                    @"\{|\}|\||_|\\|#|\n",
                    RegexOptions.IgnoreCase
                 ) )
            {
                // Built like VRATODIS500022's message, but the path uses the INT occurrence
                // indexes so the intermediary's declaration is pointed to and not the reporting
                // party's.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIS.500023",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Intermediary Declaration Person Name contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character.",
                        Location = "/xbrli:xbrl/tns:Declaration" + OccurrenceIndex(report.DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex) + "/tns:PersonUnstructuredName" + OccurrenceIndex(report.Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex) + "/tns:PersonUnstructuredName.FullName.Text",
                        Parameters = new ProcessMessageParameters{
                                new ProcessMessageParameter
                                {
                                    // The rule number 500023 appears both here as a DIS rule and
                                    // below as a GEN rule; the prefix keeps the two codes
                                    // distinct.
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DIS.500023"
                                }
                            }
                            .PlusConditional(
                                true,
                                new ProcessMessageParameter
                                {
                                    Name = "DIS87",
                                    Value = report.DIS87
                                }
                            )
                    }
                );
            }
        }

        /// <summary>
        /// VR.PRIBEZA.DIS.500024
        /// </summary>
        protected void VRATODIS500024(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Blacklist test on DIS89, the intermediary contact name; it mirrors VRATODIS500021
            // for the reporting party.
            if ( IsMatch(
                    report.DIS89,
                    @"\{|\}|\||_|\\|#|\n",
                    RegexOptions.IgnoreCase
                 ) )
            {
                // The path follows the same shape as the reporting party contact path but takes
                // the INT contact occurrence index.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.DIS.500024",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Intermediary contact name contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character.",
                        Location = "/xbrli:xbrl/tns:PersonUnstructuredName" + OccurrenceIndex(report.PersonUnstructuredNameCollection_Contact_INTOccurrenceIndex) + "/tns:PersonUnstructuredName.FullName.Text",
                        Parameters = new ProcessMessageParameters{
                                new ProcessMessageParameter
                                {
                                    // Value is report.DIS89, the same field the pattern was
                                    // matched against.
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.DIS.500024"
                                }
                            }
                            .PlusConditional(
                                true,
                                new ProcessMessageParameter
                                {
                                    Name = "DIS89",
                                    Value = report.DIS89
                                }
                            )
                    }
                );
            }
        }

        /// <summary>
        /// VR.PRIBEZA.DIS.500025
        /// </summary>
        protected void VRATODIS500025(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // An investor collection of null skips the rule entirely; nothing is reported for a
            // missing collection.
            if (report.InvestorCollection != null)
            {
                // Each investor's other given names are checked independently of the first given
                // name.
                foreach (var item in report.InvestorCollection)
                {
                    // Over 15 characters fails: "Alexandra Maria" is exactly 15 and passes,
                    // "Alexandra Marie " with a trailing space is 16 and fails. VRATOGEN500042
                    // tests the same DIS6 value for forbidden characters.
                    if ( Length(item.DIS6) > 15 )
                    {
                        // The Location ends in OtherGivenName, separating this message from the
                        // GivenName message raised by VRATODIS500020.
                        response.Add(
                            new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.DIS.500025",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Individual investor- Other given names must not exceed 15 characters",
                                LongDescription = "For Individual investor- Other given names, the maximum allowable characters for this form is 15",
                                Location = "/xbrli:xbrl/tns:Investor" + OccurrenceIndex(item.OccurrenceIndex) + "/tns:PersonNameDetails/tns:PersonNameDetails.OtherGivenName.Text",
                                Parameters = new ProcessMessageParameters{
                                        new ProcessMessageParameter
                                        {
                                            // The parameter name matches the field name DIS6, so
                                            // the offending value can be tied back to the field
                                            // that was checked.
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.DIS.500025"
                                        }
                                    }
                                    .PlusConditional(
                                        true,
                                        new ProcessMessageParameter
                                        {
                                            Name = "DIS6",
                                            Value = item.DIS6
                                        }
                                    )
                            }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// VR.PRIBEZA.DIS.500026
        /// </summary>
        protected void VRATODIS500026(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Same null guard as the other per-investor rules.
            if (report.InvestorCollection != null)
            {
                // One message per investor whose position text is too long.
                foreach (var item in report.InvestorCollection)
                {
                    // The limit here is 50, not 15: 50 characters pass and 51 are reported. The
                    // same DIS55 value is also whitelist-checked by VRATOGEN500059.
                    if ( Length(item.DIS55) > 50 )
                    {
                        // Location uses the investor's occurrence index and the
                        // PersonNameDetails.Position element.
                        response.Add(
                            new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.DIS.500026",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Individual investor -  Position must not exceed 50 characters",
                                LongDescription = "For Individual investor -  Position, the maximum allowable characters for this form is 50",
                                Location = "/xbrli:xbrl/tns:Investor" + OccurrenceIndex(item.OccurrenceIndex) + "/tns:PersonNameDetails/tns:PersonNameDetails.Position.Text",
                                Parameters = new ProcessMessageParameters{
                                        new ProcessMessageParameter
                                        {
                                            // RuleIdentifier and Code share the suffix 500026.
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.DIS.500026"
                                        }
                                    }
                                    .PlusConditional(
                                        true,
                                        new ProcessMessageParameter
                                        {
                                            Name = "DIS55",
                                            Value = item.DIS55
                                        }
                                    )
                            }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.428041
        /// </summary>
        protected void VRATOGEN428041_01(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Postcode range test. A null, empty or all-whitespace DIS56 skips the rule because &&
            // stops there. Otherwise the || chain runs left to right, so AsNumeric is only reached
            // for values IsNumeric accepted. For example, a value read as 199 fails the lower
            // bound, 200 and 9999 pass, 10000 fails the upper bound, and a value IsNumeric rejects
            // fails at once.
            if ( !String.IsNullOrWhiteSpace(report.DIS56) && 
                 ( !IsNumeric(report.DIS56) ||
                   AsNumeric(report.DIS56) < 200 ||
                   AsNumeric(report.DIS56) > 9999
                 )
               )
            {
                // This message sets no LongDescription, unlike the rules above, so only
                // Description explains the failure.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.428041",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "For an Australian address, postcode is invalid. Valid range is 0200 - 9999",
                        Location = "/xbrli:xbrl/tns:AddressDetails" + OccurrenceIndex(report.AddressDetailsCollection_BUS_C_RPOccurrenceIndex) + "/tns:AddressDetails.Postcode.Text",
                        Parameters = new ProcessMessageParameters{
                                new ProcessMessageParameter
                                {
                                    // The same rule identifier VR.PRIBEZA.GEN.428041 is used for
                                    // all three postcode methods; the Location and the parameter
                                    // name tell them apart.
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.428041"
                                }
                            }
                            .PlusConditional(
                                true,
                                new ProcessMessageParameter
                                {
                                    Name = "DIS56",
                                    Value = report.DIS56
                                }
                            )
                    }
                );
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.428041
        /// </summary>
        protected void VRATOGEN428041_02(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Identical range test applied to DIS70; the whitespace guard means a blank postcode
            // is never reported by this rule.
            if ( !String.IsNullOrWhiteSpace(report.DIS70) && 
                 ( !IsNumeric(report.DIS70) ||
                   AsNumeric(report.DIS70) < 200 ||
                   AsNumeric(report.DIS70) > 9999
                 )
               )
            {
                // Location uses the POS address occurrence index, where the previous method used
                // the BUS one, so two failing report-level postcodes give two messages at
                // different paths.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.428041",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "For an Australian address, postcode is invalid. Valid range is 0200 - 9999",
                        Location = "/xbrli:xbrl/tns:AddressDetails" + OccurrenceIndex(report.AddressDetailsCollection_POS_C_RPOccurrenceIndex) + "/tns:AddressDetails.Postcode.Text",
                        Parameters = new ProcessMessageParameters{
                                new ProcessMessageParameter
                                {
                                    // The parameter is named DIS70 so a consumer can see which
                                    // postcode field failed, since Code and Description match the
                                    // other postcode rules.
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.428041"
                                }
                            }
                            .PlusConditional(
                                true,
                                new ProcessMessageParameter
                                {
                                    Name = "DIS70",
                                    Value = report.DIS70
                                }
                            )
                    }
                );
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.428041
        /// </summary>
        protected void VRATOGEN428041_03(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Investor addresses are checked only when the collection is not null.
            if (report.InvestorCollection != null)
            {
                // Every investor's postcode is tested, so several investors with bad postcodes
                // each produce one message.
                foreach (var item in report.InvestorCollection)
                {
                    // The same short-circuit order as the report-level postcode checks: blank
                    // skips, non-numeric fails, then the 200 to 9999 bounds apply to the value
                    // AsNumeric returns.
                    if ( !String.IsNullOrWhiteSpace(item.DIS11) && 
                         ( !IsNumeric(item.DIS11) ||
                           AsNumeric(item.DIS11) < 200 ||
                           AsNumeric(item.DIS11) > 9999
                         )
                       )
                    {
                        // The Location nests two indexes: the investor occurrence, then that
                        // investor's POS address occurrence, so the path points at the exact
                        // address inside the exact investor.
                        response.Add(
                            new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.428041",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "For an Australian address, postcode is invalid. Valid range is 0200 - 9999",
                                Location = "/xbrli:xbrl/tns:Investor" + OccurrenceIndex(item.OccurrenceIndex) + "/tns:AddressDetails" + OccurrenceIndex(item.Investor_AddressDetailsCollection_POS_C_RPOccurrenceIndex) + "/tns:AddressDetails.Postcode.Text",
                                Parameters = new ProcessMessageParameters{
                                        new ProcessMessageParameter
                                        {
                                            // Shares the rule identifier and code with the two
                                            // report-level postcode methods.
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.428041"
                                        }
                                    }
                                    .PlusConditional(
                                        true,
                                        new ProcessMessageParameter
                                        {
                                            Name = "DIS11",
                                            Value = item.DIS11
                                        }
                                    )
                            }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.500023_DIS24
        /// </summary>
        protected void VRATOGEN500023_DIS24(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Whitelist test: the pattern allows only letters, digits, ! @ $ % & * ( ) - = [ ] ; :
            // ' " , . ? / and space, so "Acme Pty. Ltd." passes and "Acme & Co #2" fails on #. The
            // extra newline tests are needed because in .NET $ also matches before a final line
            // feed, so "Acme\n" satisfies the whitelist pattern on its own. Blank or null values
            // skip the rule.
            if ( !String.IsNullOrWhiteSpace(report.DIS24) && 
                 ( !IsMatch(
                        report.DIS24,
                        @"^[a-zA-Z0-9!@\$%&\*\(\)\-=\[\];:'\"",\.\?/ ]*$",
                        RegexOptions.IgnoreCase
                   ) ||
                   report.DIS24.Contains(Environment.NewLine) ||
                   IsMatch(
                        report.DIS24,
                        @"\n",
                       RegexOptions.None
                   )
                 )
               )
            {
                // Any one of the three ORed conditions is enough to add a single message; a value
                // failing all three still yields only one.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500023",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Non-Individual Name contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = ; : ' \", . ? / or a space character.",
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails" + OccurrenceIndex(report.OrganisationNameDetailsCollection_MN_RPOccurrenceIndex) + "/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters{
                                new ProcessMessageParameter
                                {
                                    // The rule identifier drops the _DIS24 suffix carried by the
                                    // method name, so the three 500023 methods report the same
                                    // identifier and differ by Location and parameter.
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.500023"
                                }
                            }
                            .PlusConditional(
                                true,
                                new ProcessMessageParameter
                                {
                                    Name = "DIS24",
                                    Value = report.DIS24
                                }
                            )
                    }
                );
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.500023_DIS3
        /// </summary>
        protected void VRATOGEN500023_DIS3(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Organisation names of investors are checked only when there is an investor
            // collection.
            if (report.InvestorCollection != null)
            {
                // Each investor's DIS3 is tested on its own, giving at most one message per
                // investor.
                foreach (var item in report.InvestorCollection)
                {
                    // The same whitelist and newline tests as VRATOGEN500023_DIS24; a blank DIS3
                    // is skipped, while a name such as "Café Ltd" fails because é is outside the
                    // allowed letters.
                    if ( !String.IsNullOrWhiteSpace(item.DIS3) && 
                         ( !IsMatch(
                                item.DIS3,
                                @"^[a-zA-Z0-9!@\$%&\*\(\)\-=\[\];:'\"",\.\?/ ]*$",
                                RegexOptions.IgnoreCase
                           ) ||
                           item.DIS3.Contains(Environment.NewLine) ||
                           IsMatch(
                                item.DIS3,
                                @"\n",
                               RegexOptions.None
                           )
                         )
                       )
                    {
                        // The path goes through the investor occurrence and then that investor's
                        // organisation name occurrence, two separate indexes.
                        response.Add(
                            new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.500023",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Non-Individual Name contains invalid text",
                                LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = ; : ' \", . ? / or a space character.",
                                Location = "/xbrli:xbrl/tns:Investor" + OccurrenceIndex(item.OccurrenceIndex) + "/tns:OrganisationNameDetails" + OccurrenceIndex(item.Investor_OrganisationNameDetailsCollection_MN_RPOccurrenceIndex) + "/tns:OrganisationNameDetails.OrganisationalName.Text",
                                Parameters = new ProcessMessageParameters{
                                        new ProcessMessageParameter
                                        {
                                            // The value sent back is item.DIS3, the field checked
                                            // for this investor, not a report-level field.
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.500023"
                                        }
                                    }
                                    .PlusConditional(
                                        true,
                                        new ProcessMessageParameter
                                        {
                                            Name = "DIS3",
                                            Value = item.DIS3
                                        }
                                    )
                            }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.500023_DIS91
        /// </summary>
        protected void VRATOGEN500023_DIS91(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Same whitelist and newline tests, applied to DIS91 at report level; a value
            // containing a tab fails since tab is not in the allowed set.
            if ( !String.IsNullOrWhiteSpace(report.DIS91) && 
                 ( !IsMatch(
                        report.DIS91,
                        @"^[a-zA-Z0-9!@\$%&\*\(\)\-=\[\];:'\"",\.\?/ ]*$",
                        RegexOptions.IgnoreCase
                   ) ||
                   report.DIS91.Contains(Environment.NewLine) ||
                   IsMatch(
                        report.DIS91,
                        @"\n",
                       RegexOptions.None
                   )
                 )
               )
            {
                // The INT organisation name occurrence index places this message at the
                // intermediary's name and not the reporting party's.
                response.Add(
                    new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.GEN.500023",
                        Severity = ProcessMessageSeverity.Error,
                        Description = "Non-Individual Name contains invalid text",
                        LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = ; : ' \", . ? / or a space character.",
                        Location = "/xbrli:xbrl/tns:OrganisationNameDetails" + OccurrenceIndex(report.OrganisationNameDetailsCollection_MN_INTOccurrenceIndex) + "/tns:OrganisationNameDetails.OrganisationalName.Text",
                        Parameters = new ProcessMessageParameters{
                                new ProcessMessageParameter
                                {
                                    // Parameter DIS91 separates this message from the DIS24 and
                                    // DIS3 messages that share the same code.
                                    Name = "RuleIdentifier",
                                    Value = "VR.PRIBEZA.GEN.500023"
                                }
                            }
                            .PlusConditional(
                                true,
                                new ProcessMessageParameter
                                {
                                    Name = "DIS91",
                                    Value = report.DIS91
                                }
                            )
                    }
                );
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.500024
        /// </summary>
        protected void VRATOGEN500024(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // The family name blacklist runs only when investors exist.
            if (report.InvestorCollection != null)
            {
                // One check per investor, in collection order.
                foreach (var item in report.InvestorCollection)
                {
                    // Blacklist test on the family name: a single {, }, |, _, backslash, # or line
                    // feed anywhere fails, so "O'Brien" passes and "O_Brien" fails. Unlike the
                    // whitelist rules, characters such as é or ~ are not rejected by this pattern.
                    if ( IsMatch(
                            item.DIS4,
                            @"\{|\}|\||_|\\|#|\n",
                            RegexOptions.IgnoreCase
                         ) )
                    {
                        // The Location points at PersonNameDetails.FamilyName under the investor's
                        // occurrence.
                        response.Add(
                            new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.500024",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Individual Family name contains invalid text",
                                LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character.",
                                Location = "/xbrli:xbrl/tns:Investor" + OccurrenceIndex(item.OccurrenceIndex) + "/tns:PersonNameDetails/tns:PersonNameDetails.FamilyName.Text",
                                Parameters = new ProcessMessageParameters{
                                        new ProcessMessageParameter
                                        {
                                            // RuleIdentifier repeats the GEN code number 500024,
                                            // which is also used by the DIS intermediary contact
                                            // rule; the prefixes keep them apart.
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.500024"
                                        }
                                    }
                                    .PlusConditional(
                                        true,
                                        new ProcessMessageParameter
                                        {
                                            Name = "DIS4",
                                            Value = item.DIS4
                                        }
                                    )
                            }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.500025
        /// </summary>
        protected void VRATOGEN500025(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Investors with no collection are skipped, as in the other per-investor rules.
            if (report.InvestorCollection != null)
            {
                // Each investor's first given name is checked here for characters, separately from
                // its length check in VRATODIS500020.
                foreach (var item in report.InvestorCollection)
                {
                    // The same blacklist pattern as the other name rules; "Anne-Marie" passes and
                    // "Anne#Marie" fails.
                    if ( IsMatch(
                            item.DIS5,
                            @"\{|\}|\||_|\\|#|\n",
                            RegexOptions.IgnoreCase
                         ) )
                    {
                        // Location is the same GivenName path used by VRATODIS500020, so an
                        // over-long name with a forbidden character shows two messages at one
                        // path.
                        response.Add(
                            new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.500025",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Individual First given name contains invalid text",
                                LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character.",
                                Location = "/xbrli:xbrl/tns:Investor" + OccurrenceIndex(item.OccurrenceIndex) + "/tns:PersonNameDetails/tns:PersonNameDetails.GivenName.Text",
                                Parameters = new ProcessMessageParameters{
                                        new ProcessMessageParameter
                                        {
                                            // Rule identifier and code share the number 500025.
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.500025"
                                        }
                                    }
                                    .PlusConditional(
                                        true,
                                        new ProcessMessageParameter
                                        {
                                            Name = "DIS5",
                                            Value = item.DIS5
                                        }
                                    )
                            }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.500042
        /// </summary>
        protected void VRATOGEN500042(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Other given names are checked for characters only when investors exist.
            if (report.InvestorCollection != null)
            {
                // One message at most per investor.
                foreach (var item in report.InvestorCollection)
                {
                    // Blacklist test on DIS6; a name such as "Lee\nAnn" fails on the line feed.
                    if ( IsMatch(
                            item.DIS6,
                            @"\{|\}|\||_|\\|#|\n",
                            RegexOptions.IgnoreCase
                         ) )
                    {
                        // Points at OtherGivenName, the element whose length VRATODIS500025 also
                        // checks.
                        response.Add(
                            new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.500042",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Individual other given names contains invalid text",
                                LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character.",
                                Location = "/xbrli:xbrl/tns:Investor" + OccurrenceIndex(item.OccurrenceIndex) + "/tns:PersonNameDetails/tns:PersonNameDetails.OtherGivenName.Text",
                                Parameters = new ProcessMessageParameters{
                                        new ProcessMessageParameter
                                        {
                                            // Rule identifier and code share the number 500042.
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.500042"
                                        }
                                    }
                                    .PlusConditional(
                                        true,
                                        new ProcessMessageParameter
                                        {
                                            Name = "DIS6",
                                            Value = item.DIS6
                                        }
                                    )
                            }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// VR.PRIBEZA.GEN.500059
        /// </summary>
        protected void VRATOGEN500059(List<ProcessMessageDocument> response, DIS2018 report, bool isStandalone)
        {
            // Position text is checked only when there is an investor collection.
            if (report.InvestorCollection != null)
            {
                // Each investor's position is whitelist-checked independently.
                foreach (var item in report.InvestorCollection)
                {
                    // Same whitelist and newline tests as the organisation name rules, applied to
                    // DIS55; blank values skip. "Director" passes, "Director_1" fails on the
                    // underscore. The 50-character limit on this field is enforced separately by
                    // VRATODIS500026.
                    if ( !String.IsNullOrWhiteSpace(item.DIS55) && 
                         ( !IsMatch(
                                item.DIS55,
                                @"^[a-zA-Z0-9!@\$%&\*\(\)\-=\[\];:'\"",\.\?/ ]*$",
                                RegexOptions.IgnoreCase
                           ) ||
                           item.DIS55.Contains(Environment.NewLine) ||
                           IsMatch(
                                item.DIS55,
                                @"\n",
                               RegexOptions.None
                           )
                         )
                       )
                    {
                        // The Location is the investor's PersonNameDetails.Position element, the
                        // same path used by the length rule for DIS55.
                        response.Add(
                            new ProcessMessageDocument
                            {
                                Code = "CMN.PRIBEZA.GEN.500059",
                                Severity = ProcessMessageSeverity.Error,
                                Description = "Declarer position held of person making the declaration contains invalid text",
                                LongDescription = "A text character must be one of the following: A to Z a to z 0 to 9 ! @ $ % & * ( ) - = [ ] ; : ' \" , . ? / or a space character.",
                                Location = "/xbrli:xbrl/tns:Investor" + OccurrenceIndex(item.OccurrenceIndex) + "/tns:PersonNameDetails/tns:PersonNameDetails.Position.Text",
                                Parameters = new ProcessMessageParameters{
                                        new ProcessMessageParameter
                                        {
                                            // Rule identifier and code share the number 500059;
                                            // DIS55 carries the offending position text.
                                            Name = "RuleIdentifier",
                                            Value = "VR.PRIBEZA.GEN.500059"
                                        }
                                    }
                                    .PlusConditional(
                                        true,
                                        new ProcessMessageParameter
                                        {
                                            Name = "DIS55",
                                            Value = item.DIS55
                                        }
                                    )
                            }
                        );
                    }
                }
            }
        }
    }
}
