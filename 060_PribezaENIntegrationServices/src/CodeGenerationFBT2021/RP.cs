/*
 * Declares the data contracts for the reporting party (RP) and intermediary (INT) sections of the
 * FBT2021 report under one XML namespace. Each section is a reference property marked
 * EmitDefaultValue=false, so a section left null is left out of the serialized XML rather than
 * written as an empty element. The Order values set the sequence in which DataContractSerializer
 * writes the elements and expects them back when reading. RP and INT share the same Declaration
 * type, so a change to it affects both.
 */
using System.Runtime.Serialization;
namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT2021 {
	/// <summary>
	/// The reporting party's sections, in the order of the FBT2021 report's groups.
	/// </summary>
	[DataContractAttribute(Name="RP", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class RP {
		/// <summary>
		/// Orders run from 1 to 22 with no gaps or repeats. Inserting a section means renumbering
		/// every section after it, so the written sequence still follows the report's groups.
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public CurrentTrusteeOrSeniorPartner CurrentTrusteeOrSeniorPartner { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=2)]
		public PreviousTrusteeOrSeniorPartner PreviousTrusteeOrSeniorPartner { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=3)]
		public CurrentEmployer CurrentEmployer { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public PreviousEmployer PreviousEmployer { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=5)]
		public BusinessTradingDetails BusinessTradingDetails { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=6)]
		public ContactDetails ContactDetails { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=7)]
		public BankDetails BankDetails { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=8)]
		public ReturnCalculationDetails ReturnCalculationDetails { get; set; }
		
		/// <summary>
		/// Orders 9 and 10 keep the two car sections next to each other. A return may fill either,
		/// both or neither, since nothing here requires one.
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=9)]
		public CarStatutoryFormula CarStatutoryFormula { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=10)]
		public CarOperatingCostMethod CarOperatingCostMethod { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=11)]
		public LoansGranted LoansGranted { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=12)]
		public DebtWaiver DebtWaiver { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=13)]
		public ExpensePayments ExpensePayments { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=14)]
		public Housing Housing { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=15)]
		public LAFHA LAFHA { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=16)]
		public Board Board { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=17)]
		public Property Property { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=18)]
		public ITExemptBodyEntertainment ITExemptBodyEntertainment { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=19)]
		public OtherBenefits OtherBenefits { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=20)]
		public CarParking CarParking { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=21)]
		public MealEntertainment MealEntertainment { get; set; }
		
		[DataMemberAttribute(EmitDefaultValue=false, Order=22)]
		public Declaration Declaration { get; set; }
	}

	/// <summary>
	/// The intermediary's section: its declaration.
	/// </summary>
	[DataContractAttribute(Name="INT", Namespace="http://www.sbr.gov.au/pribeza/fbt")]
	public class INT {
		/// <summary>
		/// INT carries only a Declaration. With it null, INT serializes with no child elements.
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public Declaration Declaration { get; set; }
	}
}
