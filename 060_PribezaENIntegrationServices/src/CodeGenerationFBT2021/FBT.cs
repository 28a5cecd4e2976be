/*
 * Declares the data contracts that a DataContractSerializer maps to and from XML in one shared
 * namespace, with FBT as the root that holds two child members. Each class is a plain property bag
 * with no behaviour: nested types such as CurrentEmployer and AddressDetails build up the tree,
 * and each benefit class carries its own amounts. Every member uses EmitDefaultValue=false, so a
 * member equal to its type's default is left out of the XML, and on reading, an absent element
 * leaves that default in place. The Order values fix the sequence of elements, which the
 * serializer expects when it reads a document.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT2021 {
	/// <summary>
	/// The Name given here, not the C# class name, becomes the element and contract name, so
	/// renaming the class keeps the XML the same while changing Name or Namespace changes it; every
	/// contract in this namespace repeats the same Namespace string, and they must stay identical
	/// to nest under one another.
	/// </summary>
	[DataContractAttribute(Name="FBT", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class FBT {
		/// <summary>
		/// With EmitDefaultValue=false, a null reference is written as no element at all rather
		/// than as a nil element, so an FBT with only INT set serializes with a single child.
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public RP RP { get; set; }
		/// <summary>
		/// Order=2 places this element after RP; when deserializing, the DataContractSerializer
		/// expects that sequence, and an element found out of order is skipped and its property
		/// stays null.
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public INT INT { get; set; }
	}

	/// <summary>
	/// Shared by CurrentTrusteeOrSeniorPartner, PreviousTrusteeOrSeniorPartner, CurrentEmployer and
	/// PreviousEmployer, so a change to its members or their Order values alters the XML of all
	/// four.
	/// </summary>
	[DataContractAttribute(Name="IndividualDetail", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class IndividualDetail {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public String PersonNameDetailsTitleT { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public String PersonNameDetailsNameSuffixT { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public String PersonNameDetailsFamilyNameT { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public String PersonNameDetailsGivenNameT { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=5)]
		public String PersonNameDetailsOtherGivenNameT { get; set; }
	}

	/// <summary>
	/// Holds either a person through IndividualDetail or an organisation name; nothing here
	/// enforces that only one is set, so both or neither may be serialized.
	/// </summary>
	[DataContractAttribute(Name="CurrentTrusteeOrSeniorPartner", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class CurrentTrusteeOrSeniorPartner {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public IndividualDetail IndividualDetail { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public String OrganisationNameDetailsOrganisationalNameT { get; set; }
	}

	/// <summary>
	/// Has the same members and Order values as CurrentTrusteeOrSeniorPartner, but it is a distinct
	/// type with its own contract Name, so an instance of one cannot be assigned where the other is
	/// expected.
	/// </summary>
	[DataContractAttribute(Name="PreviousTrusteeOrSeniorPartner", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class PreviousTrusteeOrSeniorPartner {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public IndividualDetail IndividualDetail { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public String OrganisationNameDetailsOrganisationalNameT { get; set; }
	}

	/// <summary>
	/// Used as a nested element by both employer types; BusinessTradingDetails repeats these fields
	/// flattened with an AddressDetails prefix instead of reusing this type.
	/// </summary>
	[DataContractAttribute(Name="AddressDetails", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class AddressDetails {
		/// <summary>
		/// Because Boolean's default is false and EmitDefaultValue is false, a false value is never
		/// written; a reader gets false both when the element says false and when it is missing.
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Boolean OverseasAddressI { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public String Line1T { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public String Line2T { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public String LocalityNameT { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=5)]
		public String PostcodeT { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=6)]
		public String StateOrTerritoryC { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=7)]
		public String CountryC { get; set; }
	}

	/// <summary>
	/// Combines the same person-or-organisation pair as the trustee types with an address appended
	/// at Order=3.
	/// </summary>
	[DataContractAttribute(Name="CurrentEmployer", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class CurrentEmployer {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public IndividualDetail IndividualDetail { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public String OrganisationNameDetailsOrganisationalNameT { get; set; }
		
		/// <summary>
		/// A null AddressDetails is left out entirely, while a non-null one with every string unset
		/// still writes the AddressDetails element because it is not the default.
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public AddressDetails AddressDetails { get; set; }
	}

	[DataContractAttribute(Name="PreviousEmployer", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class PreviousEmployer {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public IndividualDetail IndividualDetail { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public String OrganisationNameDetailsOrganisationalNameT { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public AddressDetails AddressDetails { get; set; }
	}

	/// <summary>
	/// Flattens an organisation name and an address into one level, so the address fields appear
	/// directly under this element, not inside a nested AddressDetails element.
	/// </summary>
	[DataContractAttribute(Name="BusinessTradingDetails", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class BusinessTradingDetails {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public String OrganisationNameDetailsOrganisationalNameT { get; set; }
		
		/// <summary>
		/// As with AddressDetails.OverseasAddressI, false is omitted on writing, so only true ever
		/// reaches the XML.
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Boolean AddressDetailsOverseasAddressI { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public String AddressDetailsLine1T { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public String AddressDetailsLine2T { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=5)]
		public String AddressDetailsLocalityNameT { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=6)]
		public String AddressDetailsPostcodeT { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=7)]
		public String AddressDetailsStateOrTerritoryC { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=8)]
		public String AddressDetailsCountryC { get; set; }
	}

	/// <summary>
	/// Puts the person name parts and the contact fields together in one flat element; the
	/// telephone parts are kept as strings, so any leading zeros survive serialization unchanged.
	/// </summary>
	[DataContractAttribute(Name="ContactDetails", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class ContactDetails {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public String PersonNameDetailsTitleT { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public String PersonNameDetailsNameSuffixT { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public String PersonNameDetailsFamilyNameT { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public String PersonNameDetailsGivenNameT { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=5)]
		public String PersonNameDetailsOtherGivenNameT { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=6)]
		public String ElectronicContactTelephoneAreaC { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=7)]
		public String ElectronicContactTelephoneMinimalN { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=8)]
		public String ElectronicContactElectronicMailAddressT { get; set; }
	}

	/// <summary>
	/// All three members are strings, so a number with leading zeros is written exactly as held; a
	/// null member produces no element.
	/// </summary>
	[DataContractAttribute(Name="BankDetails", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class BankDetails {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public String FinancialInstitutionAccountBankStateBranchN { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public String FinancialInstitutionAccountFinancialInstitutionAccountN { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public String FinancialInstitutionAccountFinancialInstitutionAccountNameT { get; set; }
	}

	/// <summary>
	/// Nullable and plain Decimal members behave differently under EmitDefaultValue=false, because
	/// each is compared with the default of its own type.
	/// </summary>
	[DataContractAttribute(Name="ReturnCalculationDetails", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class ReturnCalculationDetails {
		/// <summary>
		/// For Nullable&lt;Decimal&gt; the default is null, so a value of 0m is still written; for
		/// example 0m produces an element holding 0, and only null drops the element.
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsType1AggregateA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Nullable<Decimal> FringeBenefitsTaxType1AggregateA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public Nullable<Decimal> RemunerationFringeBenefitsType2AggregateA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public Nullable<Decimal> FringeBenefitsTaxType2AggregateA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=5)]
		public Nullable<Decimal> RemunerationFringeBenefitsAggregateNonExemptA { get; set; }
		
		/// <summary>
		/// A plain Decimal's default is 0, so a value of 0m is omitted while 12.50m is written; on
		/// reading, a missing element and an explicit 0 both give 0, so this member cannot tell
		/// "zero" apart from "not supplied".
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=6)]
		public Decimal RemunerationFringeBenefitsTaxableTotalA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=7)]
		public Decimal FringeBenefitsTaxPayableA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=8)]
		public Nullable<Decimal> FringeBenefitsTaxNonRebatableAggregateA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=9)]
		public Nullable<Decimal> FringeBenefitsTaxRebateA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=10)]
		public Decimal FringeBenefitsTaxLiabilityA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=11)]
		public Nullable<Decimal> FringeBenefitsTaxLiabilityInstalmentsTotalA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=12)]
		public Decimal FringeBenefitsTaxAdjustmentDueA { get; set; }
	}

	/// <summary>
	/// Follows the benefit pattern used by the classes below: optional counts and amounts as
	/// Nullable&lt;Decimal&gt;, then one plain Decimal net amount last.
	/// </summary>
	[DataContractAttribute(Name="CarStatutoryFormula", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class CarStatutoryFormula {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsItemsProvidedN { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public Nullable<Decimal> RemunerationFringeBenefitsEmployeeContributionA { get; set; }
		
		/// <summary>
		/// Being a plain Decimal, a net amount of zero is dropped from the XML, whereas the
		/// nullable members above it still write an explicit zero.
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	[DataContractAttribute(Name="CarOperatingCostMethod", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class CarOperatingCostMethod {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsItemsProvidedN { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public Nullable<Decimal> RemunerationFringeBenefitsEmployeeContributionA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Swaps the employee contribution member of the car classes for a reduction member at Order=3,
	/// keeping the net amount at Order=4.
	/// </summary>
	[DataContractAttribute(Name="LoansGranted", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class LoansGranted {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsItemsProvidedN { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public Nullable<Decimal> RemunerationFringeBenefitsReductionA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Only two members, so the net amount sits at Order=2; the position of a same-named member
	/// differs between classes, and each class keeps its own sequence.
	/// </summary>
	[DataContractAttribute(Name="DebtWaiver", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class DebtWaiver {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Carries both a contribution and a reduction before the net amount, giving the four-member
	/// shape also used by Board, Property and OtherBenefits.
	/// </summary>
	[DataContractAttribute(Name="ExpensePayments", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class ExpensePayments {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Nullable<Decimal> RemunerationFringeBenefitsEmployeeContributionA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public Nullable<Decimal> RemunerationFringeBenefitsReductionA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Has the same four-member shape as CarStatutoryFormula and CarOperatingCostMethod: item
	/// count, gross amount, contribution, net amount.
	/// </summary>
	[DataContractAttribute(Name="Housing", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class Housing {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsItemsProvidedN { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public Nullable<Decimal> RemunerationFringeBenefitsEmployeeContributionA { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Has the same shape as LoansGranted, with a reduction rather than an employee contribution at
	/// Order=3.
	/// </summary>
	[DataContractAttribute(Name="LAFHA", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class LAFHA {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsItemsProvidedN { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public Nullable<Decimal> RemunerationFringeBenefitsReductionA { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Has no item count, so its members begin with the gross amount at Order=1.
	/// </summary>
	[DataContractAttribute(Name="Board", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class Board {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Nullable<Decimal> RemunerationFringeBenefitsEmployeeContributionA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public Nullable<Decimal> RemunerationFringeBenefitsReductionA { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Its member order matches Board and OtherBenefits, so the XML for all three differs only in
	/// the contract Name.
	/// </summary>
	[DataContractAttribute(Name="Property", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class Property {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Nullable<Decimal> RemunerationFringeBenefitsEmployeeContributionA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public Nullable<Decimal> RemunerationFringeBenefitsReductionA { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Has the same two-member shape as DebtWaiver and MealEntertainment, a nullable gross amount
	/// followed by a plain Decimal net amount.
	/// </summary>
	[DataContractAttribute(Name="ITExemptBodyEntertainment", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class ITExemptBodyEntertainment {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Has the same four-member shape as ExpensePayments, with both a contribution and a reduction
	/// before the net amount.
	/// </summary>
	[DataContractAttribute(Name="OtherBenefits", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class OtherBenefits {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Nullable<Decimal> RemunerationFringeBenefitsEmployeeContributionA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public Nullable<Decimal> RemunerationFringeBenefitsReductionA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Has a contribution but no reduction, so the net amount moves up to Order=3.
	/// </summary>
	[DataContractAttribute(Name="CarParking", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class CarParking {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Nullable<Decimal> RemunerationFringeBenefitsEmployeeContributionA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Same two-member shape as ITExemptBodyEntertainment, so a zero net amount is omitted here as
	/// well.
	/// </summary>
	[DataContractAttribute(Name="MealEntertainment", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class MealEntertainment {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Nullable<Decimal> RemunerationFringeBenefitsBenefitGrossTaxableA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Decimal RemunerationFringeBenefitsBenefitNetTaxableA { get; set; }
	}

	/// <summary>
	/// Mixes a string, a Boolean and a DateTime, each of which is omitted when it holds its type's
	/// default.
	/// </summary>
	[DataContractAttribute(Name="Declaration", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class Declaration {
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public String StatementTypeC { get; set; }
		
		/// <summary>
		/// A false value is never emitted, so a document built from an unset declaration carries no
		/// accepted element at all.
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public Boolean StatementAcceptedI { get; set; }
		
		/// <summary>
		/// An unset DateTime holds default(DateTime), which EmitDefaultValue=false omits; any
		/// assigned date other than that default is written, and a missing element deserializes
		/// back to default(DateTime).
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public DateTime SignatureD { get; set; }

		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public String SignatoryIdentifierT { get; set; }
	}
}
