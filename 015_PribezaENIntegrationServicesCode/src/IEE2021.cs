/*
 * Holds the values of one IEE2021 report as public fields, with no behaviour of its own. Every
 * field starts as null, false or zero, so an untouched instance reads as an empty report. Each
 * repeating group is a nested class held in a List that starts as null. Every group, repeating or
 * not, has a pair of fields recording whether it was present and how many times it occurred.
 * Nested group classes carry an OccurrenceIndex, and one of them nests a further repeating group.
 * The class checks nothing, so whatever fills it must keep flags, counts and lists in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.XPath;
using Pribeza.EN.IntegrationServices.CodeGenerationIEE;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIEE
{
    /// <summary>
    /// Only public fields are declared, so callers read and write members directly, and a field
    /// left unset keeps its initializer value.
    /// </summary>
    public class IEE2021
    {
        /// <summary>
        /// Each CollectionExists and CollectionCount pair records a group's presence and number of
        /// occurrences, starting at false and 0. Nothing in the class ties the two together or to a
        /// list's Count, so a writer that sets a count of 2 must also set the matching flag to true
        /// itself.
        /// </summary>
        public bool IntCollectionExists = false;
        public int IntCollectionCount = 0;
        /// <summary>
        /// Text values default to null, so a reader can tell a value that was never set from any
        /// string that was assigned.
        /// </summary>
        public string IEE200 = null;
        public string IEE2 = null;
        public bool InT_ContactNameCollectionExists = false;
        public int InT_ContactNameCollectionCount = 0;
        public string IEE186 = null;
        public bool InT_ContactTelephoneCollectionExists = false;
        public int InT_ContactTelephoneCollectionCount = 0;
        public string IEE189 = null;
        public string IEE190 = null;
        public bool InT_DeclarationCollectionExists = false;
        public int InT_DeclarationCollectionCount = 0;
        public string IEE159 = null;
        /// <summary>
        /// Nullable bools keep three states: null when unset, and true or false when given. A test
        /// such as IEE179 == true treats an unset value the same as false, while IEE179.HasValue
        /// tells the two apart.
        /// </summary>
        public bool? IEE179 = null;
        /// <summary>
        /// DateTime? stays null when unset, instead of taking DateTime.MinValue as a plain DateTime
        /// field would.
        /// </summary>
        public DateTime? IEE181 = null;
        public string IEE182 = null;
        public string IEE184 = null;
        public bool RpCollectionExists = false;
        public int RpCollectionCount = 0;
        public string IEE3 = null;
        public string IEE162 = null;
        public string IEE163 = null;
        /// <summary>
        /// int? and decimal? let zero be stored as a real value, distinct from null when unset.
        /// </summary>
        public int? IEE1 = null;
        public DateTime? IEE201 = null;
        public DateTime? IEE202 = null;
        public decimal? IEE94 = null;
        /// <summary>
        /// Groups with no List field, like this one, have only the flag pair. The fields declared
        /// after it have no link to the group in code, so declaration order is the only thing that
        /// groups them.
        /// </summary>
        public bool RP_CurrentNameCollectionExists = false;
        public int RP_CurrentNameCollectionCount = 0;
        public string IEE4 = null;
        public string IEE100 = null;
        public string IEE101 = null;
        public bool RP_CurrentPostalAddressCollectionExists = false;
        public int RP_CurrentPostalAddressCollectionCount = 0;
        public string IEE5 = null;
        public string IEE122 = null;
        public string IEE6 = null;
        public string IEE8 = null;
        public string IEE7 = null;
        public string IEE111 = null;
        public bool RP_PreviousNameCollectionExists = false;
        public int RP_PreviousNameCollectionCount = 0;
        public string IEE10 = null;
        public bool RP_PreviousPostalAddressCollectionExists = false;
        public int RP_PreviousPostalAddressCollectionCount = 0;
        public string IEE11 = null;
        public string IEE126 = null;
        public string IEE12 = null;
        public string IEE14 = null;
        public string IEE13 = null;
        public string IEE112 = null;
        public bool RP_InterposedEntityElectionRevocationDetailsCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetailsCollectionCount = 0;
        public string IEE16 = null;
        public string IEE116 = null;
        public DateTime? IEE49 = null;
        public int? IEE82 = null;
        public bool RP_InterposedEntityElectionRevocationDetails_CentralManagementAndControlInformationCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_CentralManagementAndControlInformationCollectionCount = 0;
        public bool? IEE17 = null;
        public bool? IEE18 = null;
        public bool RP_InterposedEntityElectionRevocationDetails_CentralManagementAndControlInformation_ControlOutsideAustraliaPartPeriodDetailsCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_CentralManagementAndControlInformation_ControlOutsideAustraliaPartPeriodDetailsCollectionCount = 0;
        /// <summary>
        /// Repeating groups are held in a List that starts as null, not empty, so readers must
        /// check for null before a foreach or a Count. A group that occurs twice would have two
        /// entries here, and a matching CollectionCount of 2 when the writer keeps them in step.
        /// </summary>
        public List<RP_InterposedEntityElectionRevocationDetails_CentralManagementAndControlInformation_ControlOutsideAustraliaPartPeriodDetails> RP_InterposedEntityElectionRevocationDetails_CentralManagementAndControlInformation_ControlOutsideAustraliaPartPeriodDetailsCollection = null;
        public bool RP_InterposedEntityElectionRevocationDetails_NonResidentInformationCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_NonResidentInformationCollectionCount = 0;
        public string IEE21 = null;
        public bool? IEE22 = null;
        public bool RP_InterposedEntityElectionRevocationDetails_NonResidentInformation_CompanyNonResidentPartPeriodDetailsCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_NonResidentInformation_CompanyNonResidentPartPeriodDetailsCollectionCount = 0;
        public List<RP_InterposedEntityElectionRevocationDetails_NonResidentInformation_CompanyNonResidentPartPeriodDetails> RP_InterposedEntityElectionRevocationDetails_NonResidentInformation_CompanyNonResidentPartPeriodDetailsCollection = null;
        public bool RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartnerCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartnerCollectionCount = 0;
        /// <summary>
        /// This list's element type carries a List of its own, so a report can hold lists two
        /// levels deep.
        /// </summary>
        public List<RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartner> RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartnerCollection = null;
        public bool RP_InterposedEntityElectionRevocationDetails_ElectionDetailsCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_ElectionDetailsCollectionCount = 0;
        public int? IEE45 = null;
        public DateTime? IEE46 = null;
        public bool RP_InterposedEntityElectionRevocationDetails_ElectionDetails_SubstitutedAccountingPeriodDetailsCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_ElectionDetails_SubstitutedAccountingPeriodDetailsCollectionCount = 0;
        public DateTime? IEE47 = null;
        public DateTime? IEE48 = null;
        public bool RP_InterposedEntityElectionRevocationDetails_FamilyTrustCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_FamilyTrustCollectionCount = 0;
        public DateTime? IEE59 = null;
        public int? IEE58 = null;
        public bool RP_InterposedEntityElectionRevocationDetails_FamilyTrust_SubstitutedAccountingPeriodDetailsCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_FamilyTrust_SubstitutedAccountingPeriodDetailsCollectionCount = 0;
        public DateTime? IEE60 = null;
        public DateTime? IEE61 = null;
        public string IEE50 = null;
        public bool? IEE51 = null;
        public string IEE52 = null;
        public bool RP_InterposedEntityElectionRevocationDetails_FamilyTrust_CurrentPostalAddressCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_FamilyTrust_CurrentPostalAddressCollectionCount = 0;
        public string IEE53 = null;
        public string IEE134 = null;
        public string IEE54 = null;
        public string IEE56 = null;
        public string IEE55 = null;
        public string IEE155 = null;
        public bool RP_InterposedEntityElectionRevocationDetails_SpecifiedIndividualCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_SpecifiedIndividualCollectionCount = 0;
        public string IEE62 = null;
        public bool? IEE63 = null;
        public DateTime? IEE64 = null;
        public string IEE65 = null;
        public string IEE67 = null;
        public string IEE66 = null;
        public string IEE68 = null;
        public string IEE69 = null;
        public bool RP_InterposedEntityElectionRevocationDetails_SpecifiedIndividual_CurrentResidentialAddressDetailsCollectionExists = false;
        public int RP_InterposedEntityElectionRevocationDetails_SpecifiedIndividual_CurrentResidentialAddressDetailsCollectionCount = 0;
        public string IEE70 = null;
        public string IEE138 = null;
        public string IEE71 = null;
        public string IEE73 = null;
        public string IEE72 = null;
        public string IEE114 = null;
        public bool RP_DeclarationOfTrusteeOrPartnerCollectionExists = false;
        public int RP_DeclarationOfTrusteeOrPartnerCollectionCount = 0;
        /// <summary>
        /// Declaration entries repeat through this list, while the public officer declaration that
        /// follows has only flag pairs and flat fields.
        /// </summary>
        public List<RP_DeclarationOfTrusteeOrPartner> RP_DeclarationOfTrusteeOrPartnerCollection = null;
        public bool RP_DeclarationOfPublicOfficerCollectionExists = false;
        public int RP_DeclarationOfPublicOfficerCollectionCount = 0;
        public bool RP_DeclarationOfPublicOfficer_PublicOfficerNameDetailsCollectionExists = false;
        public int RP_DeclarationOfPublicOfficer_PublicOfficerNameDetailsCollectionCount = 0;
        public string IEE83 = null;
        public string IEE85 = null;
        public string IEE84 = null;
        public string IEE86 = null;
        public string IEE87 = null;
        public string IEE147 = null;
        public bool? IEE192 = null;
        public DateTime? IEE191 = null;
        public string IEE148 = null;

        /// <summary>
        /// Holds one occurrence of a repeating group: two nullable dates plus the occurrence's
        /// position.
        /// </summary>
        public class RP_InterposedEntityElectionRevocationDetails_CentralManagementAndControlInformation_ControlOutsideAustraliaPartPeriodDetails
        {
            /// <summary>
            /// OccurrenceIndex stays 0 until something assigns it. The class does not fix whether
            /// the first occurrence is 0 or 1, so the code that fills it and the code that reads it
            /// must agree.
            /// </summary>
            public int OccurrenceIndex = 0;
            public DateTime? IEE19 = null;
            public DateTime? IEE20 = null;

        }
        public class RP_InterposedEntityElectionRevocationDetails_NonResidentInformation_CompanyNonResidentPartPeriodDetails
        {
            public int OccurrenceIndex = 0;
            public DateTime? IEE23 = null;
            public DateTime? IEE24 = null;

        }
        /// <summary>
        /// Holds one entry of a repeating group. It is the only nested class that holds a list of
        /// its own, alongside flag pairs and flat fields.
        /// </summary>
        public class RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartner
        {
            public int OccurrenceIndex = 0;
            public string IEE25 = null;
            public bool? IEE26 = null;
            public bool? IEE42 = null;
            public bool? IEE41 = null;
            /// <summary>
            /// This flag pair and the list below describe a group inside each entry, so their
            /// counts are per entry, not for the whole report.
            /// </summary>
            public bool RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartner_NonResidentPartPeriodDetailsCollectionExists = false;
            public int RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartner_NonResidentPartPeriodDetailsCollectionCount = 0;
            public List<RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartner_NonResidentPartPeriodDetails> RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartner_NonResidentPartPeriodDetailsCollection = null;
            public string IEE32 = null;
            public bool RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartner_IndividualNameDetailsCollectionExists = false;
            public int RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartner_IndividualNameDetailsCollectionCount = 0;
            public string IEE27 = null;
            public string IEE29 = null;
            public string IEE28 = null;
            public string IEE30 = null;
            public string IEE31 = null;
            public string IEE34 = null;
            public string IEE95 = null;
            public bool RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartner_CurrentPostalAddressCollectionExists = false;
            public int RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartner_CurrentPostalAddressCollectionCount = 0;
            public string IEE35 = null;
            public string IEE36 = null;
            public string IEE37 = null;
            public string IEE39 = null;
            public string IEE38 = null;
            public string IEE113 = null;

            /// <summary>
            /// This class is declared inside the entry class, so code outside must qualify it
            /// through both enclosing classes.
            /// </summary>
            public class RP_InterposedEntityElectionRevocationDetails_TrusteeOrPartner_NonResidentPartPeriodDetails
            {
                public int OccurrenceIndex = 0;
                public DateTime? IEE43 = null;
                public DateTime? IEE44 = null;

            }
        }
        /// <summary>
        /// Holds one declaration entry, with name fields placed directly on it beside a flag pair
        /// and no nested list.
        /// </summary>
        public class RP_DeclarationOfTrusteeOrPartner
        {
            public int OccurrenceIndex = 0;
            public string IEE300 = null;
            public bool RP_DeclarationOfTrusteeOrPartner_TrusteeOrPartnerIndividualNameDetailsCollectionExists = false;
            public int RP_DeclarationOfTrusteeOrPartner_TrusteeOrPartnerIndividualNameDetailsCollectionCount = 0;
            public string IEE301 = null;
            public string IEE302 = null;
            public string IEE303 = null;
            public string IEE304 = null;
            public string IEE305 = null;
            public string IEE193 = null;
            /// <summary>
            /// As at report level, the nullable bool and date here stay null until set.
            /// </summary>
            public bool? IEE146 = null;
            public DateTime? IEE90 = null;
            public string IEE195 = null;
        }
    }
}
