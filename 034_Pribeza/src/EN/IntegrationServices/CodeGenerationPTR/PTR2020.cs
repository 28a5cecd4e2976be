/*
 * Holds one report's values as public fields and nested record types, with no methods or
 * constructors, so whatever fills or reads an instance does all the work. Fields fall into
 * repeated context blocks (Id, Exists, Count, OccurrenceIndex, LastOccurrenceIndex, Identifier,
 * IdentifierScheme, an identifier field such as INTIdentifierABN or RPIdentifierTFN, and either
 * Start/End dates or one InstantDate), each followed by the values reported under it. Collection
 * blocks pair an Exists flag with a Count, and repeating groups are lists of nested classes whose
 * entries each carry their own OccurrenceIndex. Value fields are nullable, so null marks an absent
 * item apart from false or zero, and nothing here links the flags, counts and lists to one
 * another.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationPTR
{
	/// <summary>
	/// Data transform of PTR2020.
	/// </summary>
	public class PTR2020
	{
		/// <summary>
		/// PTR2020 data definition.
		/// </summary>
		public string	 INTId;
		/// <summary>
		/// Plain bool and int fields start at false and 0 on a new instance, so a block never
		/// filled reads as absent with a count of zero; unlike the nullable value fields further
		/// down, these cannot tell "never set" from "set to zero".
		/// </summary>
		public bool  	INTExists;
		/// <summary>
		/// The count is an independent int: assigning 2 here leaves INTExists and both occurrence
		/// indexes unchanged, so each field of the block has to be assigned on its own.
		/// </summary>
		public int   	INTCount;
		/// <summary>
		/// Both occurrence indexes are plain ints with no range check, so 0 is at once the default
		/// and a storable value, and nothing in the class orders them against each other or against
		/// INTCount.
		/// </summary>
		public int   	INTOccurrenceIndex;
		public int   	INTLastOccurrenceIndex;

		/// <summary>
		/// Identifier and scheme are separate strings with no initialiser, so each stays null until
		/// assigned, and setting one never fills the other.
		/// </summary>
		public string	 INTIdentifier;
		public string	 INTIdentifierScheme;

		/// <summary>
		/// INT is the only context block with an ABN field; every other context block in the class
		/// carries a TFN field in this position instead.
		/// </summary>
		public string	 INTIdentifierABN;
		/// <summary>
		/// DateTime? lets an absent date stay null instead of falling back to DateTime.MinValue, so
		/// a test such as INTStartDate.HasValue separates "not given" from any real date.
		/// </summary>
		public DateTime? INTStartDate;
		public DateTime? INTEndDate;

		/// <summary>
		/// The trailing comments name the schema type behind each field, and the C# types follow
		/// them: xsd:string to string, xsd:boolean to bool?, xsd:integer to int?, xsd:date to
		/// DateTime? and xsd:monetaryItemType to decimal?.
		/// </summary>
		public string	 PTR170; /* xsd:string */
		public string	 PTR2; /* xsd:string */
		/// <summary>
		/// The collection-level Exists and Count describe the declaration group as a whole, and the
		/// four fields after them describe one named tuple in it; because all are separate fields,
		/// a true tuple flag beside a false DeclarationCollectionExists can be stored and is not
		/// rejected here.
		/// </summary>
		public bool  	DeclarationCollectionExists;
		public int   	DeclarationCollectionCount;
		public bool  	DeclarationCollection_TrueAndCorrect_INTExists;
		public int   	DeclarationCollection_TrueAndCorrect_INTCount;
		public int   	DeclarationCollection_TrueAndCorrect_INTOccurrenceIndex;
		public int   	DeclarationCollection_TrueAndCorrect_INTLastOccurrenceIndex;

		public string	 PTR296; /* xsd:string */
		/// <summary>
		/// bool? has three states: null when the item was not given, true or false when it was; a
		/// test written as PTR295 == true treats null like false, while reading PTR295.Value on
		/// null throws InvalidOperationException.
		/// </summary>
		public bool? 	PTR295; /* xsd:boolean */
		public string	 PTR298; /* xsd:string2 */
		public DateTime? PTR294; /* xsd:date */
		public string	 PTR297; /* xsd:string */
		/// <summary>
		/// The underscored name joins outer group and inner tuple, so this flag belongs to the
		/// INT-scoped signatory tuple only; a block of the same shape for RP appears after the
		/// statement list further down.
		/// </summary>
		public bool  	Declaration_PersonUnstructuredNameCollectionExists;
		public int   	Declaration_PersonUnstructuredNameCollectionCount;
		public bool  	Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTExists;
		public int   	Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTCount;
		public int   	Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTOccurrenceIndex;
		public int   	Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_INTLastOccurrenceIndex;

		public string	 PTR313; /* xsd:string */
		public string	 PTR314; /* xsd:string */
		/// <summary>
		/// This name collection sits outside the declaration group, so its flags are independent of
		/// the Declaration_PersonUnstructuredNameCollection fields just above even though the tuple
		/// shapes match.
		/// </summary>
		public bool  	PersonUnstructuredNameCollectionExists;
		public int   	PersonUnstructuredNameCollectionCount;
		public bool  	PersonUnstructuredNameCollection_Contact_INTExists;
		public int   	PersonUnstructuredNameCollection_Contact_INTCount;
		public int   	PersonUnstructuredNameCollection_Contact_INTOccurrenceIndex;
		public int   	PersonUnstructuredNameCollection_Contact_INTLastOccurrenceIndex;

		public string	 PTR171; /* xsd:string */
		public string	 PTR242; /* xsd:string */
		public bool  	ElectronicContactTelephoneCollectionExists;
		public int   	ElectronicContactTelephoneCollectionCount;
		public bool  	ElectronicContactTelephoneCollection_03_INTExists;
		public int   	ElectronicContactTelephoneCollection_03_INTCount;
		public int   	ElectronicContactTelephoneCollection_03_INTOccurrenceIndex;
		public int   	ElectronicContactTelephoneCollection_03_INTLastOccurrenceIndex;

		public string	 PTR245; /* xsd:string */
		public string	 PTR244; /* xsd:string */
		public string	 PTR172; /* xsd:string */
		public string	 PTR173; /* xsd:string */
		/// <summary>
		/// The RP block repeats the INT layout field for field apart from the identifier field, so
		/// reading code written for one block carries over to another by changing the prefix; every
		/// later block named RP-something follows the same pattern.
		/// </summary>
		public string	 RPId;
		public bool  	RPExists;
		public int   	RPCount;
		public int   	RPOccurrenceIndex;
		public int   	RPLastOccurrenceIndex;

		public string	 RPIdentifier;
		public string	 RPIdentifierScheme;

		public string	 RPIdentifierTFN;
		public DateTime? RPStartDate;
		public DateTime? RPEndDate;

		public string	 PTR5; /* xsd:string */
		/// <summary>
		/// xsd:integer maps to int?, so only values from -2,147,483,648 to 2,147,483,647 fit here,
		/// although the schema type itself has no such bound.
		/// </summary>
		public int?  	PTR1; /* xsd:integer */
		public string	 PTR7; /* xsd:string */
		public bool? 	PTR316; /* xsd:boolean */
		/// <summary>
		/// decimal keeps base-10 amounts exact, so 0.10m + 0.20m equals 0.30m, which double
		/// arithmetic would not give; null means the amount was not reported, which is different
		/// from 0m.
		/// </summary>
		public decimal?	PTR319; /* xsd:monetaryItemType */
		public string	 PTR317; /* xsd:string */
		public string	 PTR318; /* xsd:string */
		/// <summary>
		/// This one Exists/Count pair covers several named tuples: MN_C_RP here, P_MN_RP next, and
		/// MTR_C_RP further down, each with its own Exists, Count and index fields, so any of them
		/// can be present without the others.
		/// </summary>
		public bool  	OrganisationNameDetailsCollectionExists;
		public int   	OrganisationNameDetailsCollectionCount;
		public bool  	OrganisationNameDetailsCollection_MN_C_RPExists;
		public int   	OrganisationNameDetailsCollection_MN_C_RPCount;
		public int   	OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex;
		public int   	OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex;

		public string	 PTR229; /* xsd:string */
		public string	 PTR261; /* xsd:string */
		public string	 PTR6; /* xsd:string */
		public bool  	OrganisationNameDetailsCollection_P_MN_RPExists;
		public int   	OrganisationNameDetailsCollection_P_MN_RPCount;
		public int   	OrganisationNameDetailsCollection_P_MN_RPOccurrenceIndex;
		public int   	OrganisationNameDetailsCollection_P_MN_RPLastOccurrenceIndex;

		public string	 PTR230; /* xsd:string */
		public string	 PTR262; /* xsd:string */
		public string	 PTR8; /* xsd:string */
		/// <summary>
		/// This Exists/Count pair likewise spans three address tuples, POS_C_RP, POS_P_RP and
		/// BUS_C_RP, each of which keeps its own flag, count and indexes.
		/// </summary>
		public bool  	AddressDetailsCollectionExists;
		public int   	AddressDetailsCollectionCount;
		public bool  	AddressDetailsCollection_POS_C_RPExists;
		public int   	AddressDetailsCollection_POS_C_RPCount;
		public int   	AddressDetailsCollection_POS_C_RPOccurrenceIndex;
		public int   	AddressDetailsCollection_POS_C_RPLastOccurrenceIndex;

		public bool? 	PTR216; /* xsd:boolean */
		public string	 PTR223; /* xsd:string */
		public string	 PTR226; /* xsd:string */
		public string	 PTR9; /* xsd:string */
		public string	 PTR211; /* xsd:string */
		public string	 PTR214; /* xsd:string */
		public string	 PTR215; /* xsd:string */
		public string	 PTR10; /* xsd:string */
		public string	 PTR12; /* xsd:string */
		public string	 PTR11; /* xsd:string */
		public string	 PTR13; /* xsd:string */
		public string	 PTR302; /* xsd:string */
		/// <summary>
		/// Same fields in the same order as the POS_C_RP block above, under a different tuple flag,
		/// so both addresses can be held at once and the field sets can be read with mirrored code.
		/// </summary>
		public bool  	AddressDetailsCollection_POS_P_RPExists;
		public int   	AddressDetailsCollection_POS_P_RPCount;
		public int   	AddressDetailsCollection_POS_P_RPOccurrenceIndex;
		public int   	AddressDetailsCollection_POS_P_RPLastOccurrenceIndex;

		public bool? 	PTR219; /* xsd:boolean */
		public string	 PTR224; /* xsd:string */
		public string	 PTR227; /* xsd:string */
		public string	 PTR14; /* xsd:string */
		public string	 PTR212; /* xsd:string */
		public string	 PTR217; /* xsd:string */
		public string	 PTR218; /* xsd:string */
		public string	 PTR15; /* xsd:string */
		public string	 PTR17; /* xsd:string */
		public string	 PTR16; /* xsd:string */
		public string	 PTR18; /* xsd:string */
		public string	 PTR303; /* xsd:string */
		/// <summary>
		/// MailRecipient wraps two inner collections, person name details and organisation name
		/// details, each with its own Exists and Count; nothing here stops both being set on one
		/// instance.
		/// </summary>
		public bool  	MailRecipientCollectionExists;
		public int   	MailRecipientCollectionCount;
		public bool  	MailRecipient_PersonNameDetailsCollectionExists;
		public int   	MailRecipient_PersonNameDetailsCollectionCount;
		public bool  	MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPExists;
		public int   	MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPCount;
		public int   	MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPOccurrenceIndex;
		public int   	MailRecipient_PersonNameDetailsCollection_MailRecipient_LGL_RPLastOccurrenceIndex;

		public string	 PTR231; /* xsd:string */
		public string	 PTR232; /* xsd:string */
		public string	 PTR233; /* xsd:string */
		public string	 PTR19; /* xsd:string */
		public string	 PTR21; /* xsd:string */
		public string	 PTR20; /* xsd:string */
		public string	 PTR22; /* xsd:string */
		public string	 PTR23; /* xsd:string */
		/// <summary>
		/// The organisation-name tuple under MailRecipient reuses the MN_C_RP suffix of the
		/// top-level organisation tuple, but it is a separate set of fields, so setting one never
		/// changes the other.
		/// </summary>
		public bool  	MailRecipient_OrganisationNameDetailsCollectionExists;
		public int   	MailRecipient_OrganisationNameDetailsCollectionCount;
		public bool  	MailRecipient_OrganisationNameDetailsCollection_MN_C_RPExists;
		public int   	MailRecipient_OrganisationNameDetailsCollection_MN_C_RPCount;
		public int   	MailRecipient_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex;
		public int   	MailRecipient_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex;

		public string	 PTR234; /* xsd:string */
		public string	 PTR280; /* xsd:string */
		public string	 PTR24; /* xsd:string */
		public string	 PTR25; /* xsd:string */
		public int?  	PTR26; /* xsd:integer */
		public string	 PTR27; /* xsd:string */
		public bool? 	PTR29; /* xsd:boolean */
		public string	 PTR30; /* xsd:string */
		public string	 PTR31; /* xsd:string */
		public string	 PTR32; /* xsd:string */
		public bool? 	PTR33; /* xsd:boolean */
		public bool? 	PTR355; /* xsd:boolean */
		public bool? 	PTR372; /* xsd:boolean */
		public bool? 	PTR34; /* xsd:boolean */
		public bool? 	PTR108; /* xsd:boolean */
		public bool? 	PTR277; /* xsd:boolean */
		public bool? 	PTR109; /* xsd:boolean */
		public bool? 	PTR110; /* xsd:boolean */
		public decimal?	PTR265; /* xsd:monetaryItemType */
		public decimal?	PTR266; /* xsd:monetaryItemType */
		public bool? 	PTR268; /* xsd:boolean */
		public bool? 	PTR271; /* xsd:boolean */
		public bool? 	PTR276; /* xsd:boolean */
		public bool? 	PTR272; /* xsd:boolean */
		public bool? 	PTR275; /* xsd:boolean */
		/// <summary>
		/// A third organisation-name tuple under the same
		/// OrganisationNameDetailsCollectionExists/Count pair declared before the MN_C_RP block.
		/// </summary>
		public bool  	OrganisationNameDetailsCollection_MTR_C_RPExists;
		public int   	OrganisationNameDetailsCollection_MTR_C_RPCount;
		public int   	OrganisationNameDetailsCollection_MTR_C_RPOccurrenceIndex;
		public int   	OrganisationNameDetailsCollection_MTR_C_RPLastOccurrenceIndex;

		public string	 PTR273; /* xsd:string */
		public string	 PTR274; /* xsd:string */
		public string	 PTR116; /* xsd:string */
		public bool  	AddressDetailsCollection_BUS_C_RPExists;
		public int   	AddressDetailsCollection_BUS_C_RPCount;
		public int   	AddressDetailsCollection_BUS_C_RPOccurrenceIndex;
		public int   	AddressDetailsCollection_BUS_C_RPLastOccurrenceIndex;

		public bool? 	PTR222; /* xsd:boolean */
		public string	 PTR225; /* xsd:string */
		public string	 PTR228; /* xsd:string */
		public string	 PTR117; /* xsd:string */
		public string	 PTR213; /* xsd:string */
		public string	 PTR220; /* xsd:string */
		public string	 PTR221; /* xsd:string */
		public string	 PTR118; /* xsd:string */
		public string	 PTR120; /* xsd:string */
		public string	 PTR119; /* xsd:string */
		public string	 PTR263; /* xsd:string */
		public string	 PTR304; /* xsd:string */
		public decimal?	PTR122; /* xsd:monetaryItemType */
		public decimal?	PTR127; /* xsd:monetaryItemType */
		public string	 PTR128; /* xsd:string */
		public decimal?	PTR129; /* xsd:monetaryItemType */
		public decimal?	PTR136; /* xsd:monetaryItemType */
		public bool? 	PTR140; /* xsd:boolean */
		public decimal?	PTR130; /* xsd:monetaryItemType */
		public decimal?	PTR131; /* xsd:monetaryItemType */
		public bool? 	PTR283; /* xsd:boolean */
		public bool? 	PTR278; /* xsd:boolean */
		public decimal?	PTR279; /* xsd:monetaryItemType */
		public decimal?	PTR282; /* xsd:monetaryItemType */
		public decimal?	PTR281; /* xsd:monetaryItemType */
		public decimal?	PTR132; /* xsd:monetaryItemType */
		public decimal?	PTR133; /* xsd:monetaryItemType */
		public decimal?	PTR134; /* xsd:monetaryItemType */
		public decimal?	PTR135; /* xsd:monetaryItemType */
		public decimal?	PTR248; /* xsd:monetaryItemType */
		public decimal?	PTR254; /* xsd:monetaryItemType */
		public decimal?	PTR255; /* xsd:monetaryItemType */
		/// <summary>
		/// This count is not the list's Count: after three entries are added to
		/// StatementOfDistributionCollection, the field still reads 0 until it is assigned, so the
		/// two can disagree.
		/// </summary>
		public bool  	StatementOfDistributionCollectionExists;
		public int   	StatementOfDistributionCollectionCount;

		/// <summary>
		/// Each instance holds one repeated statement with its own tuple flags, names, addresses
		/// and amounts, so entries are read independently and one entry's flags say nothing about
		/// another's.
		/// </summary>
		public class StatementOfDistribution
		{
			/// <summary>
			/// The entry's OccurrenceIndex is an ordinary field, separate from its position in the
			/// list, and defaults to 0; nothing here keeps the two equal.
			/// </summary>
			public int OccurrenceIndex;
			public DateTime? PTR284; /* xsd:date */
			public bool  	StatementOfDistribution_PersonNameDetailsCollectionExists;
			public int   	StatementOfDistribution_PersonNameDetailsCollectionCount;
			/// <summary>
			/// Tuple flags inside an entry are per entry, so entry 0 can hold a name tuple while
			/// entry 1 does not, and each flag starts false in a new entry.
			/// </summary>
			public bool  	StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPExists;
			public int   	StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPCount;
			public int   	StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPOccurrenceIndex;
			public int   	StatementOfDistribution_PersonNameDetailsCollection_LGL_Contact_RPLastOccurrenceIndex;

			public string	 PTR235; /* xsd:string */
			public string	 PTR310; /* xsd:string */
			public string	 PTR267; /* xsd:string */
			public string	 PTR311; /* xsd:string */
			public string	 PTR312; /* xsd:string */
			public string	 PTR146; /* xsd:string */
			public string	 PTR147; /* xsd:string */
			public string	 PTR148; /* xsd:string */
			public bool? 	PTR246; /* xsd:boolean */
			/// <summary>
			/// This address Exists/Count pair covers both the RES_C_RP tuple below and the BUS_C_RP
			/// tuple further down in the same entry.
			/// </summary>
			public bool  	StatementOfDistribution_AddressDetailsCollectionExists;
			public int   	StatementOfDistribution_AddressDetailsCollectionCount;
			public bool  	StatementOfDistribution_AddressDetailsCollection_RES_C_RPExists;
			public int   	StatementOfDistribution_AddressDetailsCollection_RES_C_RPCount;
			public int   	StatementOfDistribution_AddressDetailsCollection_RES_C_RPOccurrenceIndex;
			public int   	StatementOfDistribution_AddressDetailsCollection_RES_C_RPLastOccurrenceIndex;

			public bool? 	PTR329; /* xsd:boolean */
			public string	 PTR330; /* xsd:string */
			public string	 PTR331; /* xsd:string */
			public string	 PTR332; /* xsd:string */
			public string	 PTR333; /* xsd:string */
			public string	 PTR339; /* xsd:string */
			public string	 PTR340; /* xsd:string */
			public string	 PTR334; /* xsd:string */
			public string	 PTR335; /* xsd:string */
			public string	 PTR336; /* xsd:string */
			public string	 PTR341; /* xsd:string */
			public string	 PTR337; /* xsd:string */
			/// <summary>
			/// The entry's organisation-name collection is scoped to the entry, not to the outer
			/// OrganisationNameDetailsCollection fields, which stay untouched when these are set.
			/// </summary>
			public bool  	StatementOfDistribution_OrganisationNameDetailsCollectionExists;
			public int   	StatementOfDistribution_OrganisationNameDetailsCollectionCount;
			public bool  	StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPExists;
			public int   	StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPCount;
			public int   	StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPOccurrenceIndex;
			public int   	StatementOfDistribution_OrganisationNameDetailsCollection_MN_C_RPLastOccurrenceIndex;

			public string	 PTR236; /* xsd:string */
			public string	 PTR269; /* xsd:string */
			public string	 PTR149; /* xsd:string */
			public string	 PTR285; /* xsd:string */
			public bool  	StatementOfDistribution_AddressDetailsCollection_BUS_C_RPExists;
			public int   	StatementOfDistribution_AddressDetailsCollection_BUS_C_RPCount;
			public int   	StatementOfDistribution_AddressDetailsCollection_BUS_C_RPOccurrenceIndex;
			public int   	StatementOfDistribution_AddressDetailsCollection_BUS_C_RPLastOccurrenceIndex;

			public bool? 	PTR240; /* xsd:boolean */
			public string	 PTR237; /* xsd:string */
			public string	 PTR270; /* xsd:string */
			public string	 PTR151; /* xsd:string */
			public string	 PTR152; /* xsd:string */
			public string	 PTR238; /* xsd:string */
			public string	 PTR239; /* xsd:string */
			public string	 PTR153; /* xsd:string */
			public string	 PTR155; /* xsd:string */
			public string	 PTR154; /* xsd:string */
			public string	 PTR156; /* xsd:string */
			public string	 PTR308; /* xsd:string */
			public string	 PTR157; /* xsd:string */
			/// <summary>
			/// Entry amounts are nullable, so totals over the list can skip missing values: LINQ
			/// Sum(e =&gt; e.PTR158) over entries holding 100.00, null and 50.50 gives 150.50, and
			/// over an empty list gives 0 rather than null.
			/// </summary>
			public decimal?	PTR158; /* xsd:monetaryItemType */
			public decimal?	PTR368; /* xsd:monetaryItemType */
			public decimal?	PTR369; /* xsd:monetaryItemType */
			public decimal?	PTR159; /* xsd:monetaryItemType */
			public decimal?	PTR370; /* xsd:monetaryItemType */
			public decimal?	PTR371; /* xsd:monetaryItemType */
			public decimal?	PTR160; /* xsd:monetaryItemType */
			public decimal?	PTR324; /* xsd:monetaryItemType */
			public decimal?	PTR161; /* xsd:monetaryItemType */
			public decimal?	PTR162; /* xsd:monetaryItemType */
			public decimal?	PTR321; /* xsd:monetaryItemType */
			public decimal?	PTR351; /* xsd:monetaryItemType */
			public decimal?	PTR353; /* xsd:monetaryItemType */
			public decimal?	PTR164; /* xsd:monetaryItemType */
			public decimal?	PTR249; /* xsd:monetaryItemType */
			public decimal?	PTR256; /* xsd:monetaryItemType */
			public decimal?	PTR257; /* xsd:monetaryItemType */
			public decimal?	PTR342; /* xsd:monetaryItemType */

		}

		/// <summary>
		/// The list has no initialiser, so it is null on a new PTR2020; a foreach over it then
		/// throws NullReferenceException, and code adding entries has to create the list first.
		/// </summary>
		public List<StatementOfDistribution> StatementOfDistributionCollection;
		/// <summary>
		/// RP-scoped declaration tuple matching the INT one near the top; it falls under the single
		/// DeclarationCollectionExists/Count pair declared there, as the class has no second pair.
		/// </summary>
		public bool  	DeclarationCollection_TrueAndCorrect_RPExists;
		public int   	DeclarationCollection_TrueAndCorrect_RPCount;
		public int   	DeclarationCollection_TrueAndCorrect_RPOccurrenceIndex;
		public int   	DeclarationCollection_TrueAndCorrect_RPLastOccurrenceIndex;

		public string	 PTR291; /* xsd:string */
		public bool? 	PTR290; /* xsd:boolean */
		public string	 PTR293; /* xsd:string2 */
		public DateTime? PTR289; /* xsd:date */
		public string	 PTR292; /* xsd:string */
		public bool  	Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPExists;
		public int   	Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPCount;
		public int   	Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPOccurrenceIndex;
		public int   	Declaration_PersonUnstructuredNameCollection_DeclarationSignatory_RPLastOccurrenceIndex;

		public string	 PTR260; /* xsd:string */
		public string	 PTR264; /* xsd:string */
		public decimal?	PTR169; /* xsd:monetaryItemType */
		public string	 PTR315; /* xsd:string */
		/// <summary>
		/// RPPrim and RPNonPrim keep the full identifier and date fields of RP, each followed by
		/// just two amount fields.
		/// </summary>
		public string	 RPPrimId;
		public bool  	RPPrimExists;
		public int   	RPPrimCount;
		public int   	RPPrimOccurrenceIndex;
		public int   	RPPrimLastOccurrenceIndex;

		public string	 RPPrimIdentifier;
		public string	 RPPrimIdentifierScheme;

		public string	 RPPrimIdentifierTFN;
		public DateTime? RPPrimStartDate;
		public DateTime? RPPrimEndDate;

		public decimal?	PTR360; /* xsd:monetaryItemType */
		public decimal?	PTR361; /* xsd:monetaryItemType */
		public string	 RPNonPrimId;
		public bool  	RPNonPrimExists;
		public int   	RPNonPrimCount;
		public int   	RPNonPrimOccurrenceIndex;
		public int   	RPNonPrimLastOccurrenceIndex;

		public string	 RPNonPrimIdentifier;
		public string	 RPNonPrimIdentifierScheme;

		public string	 RPNonPrimIdentifierTFN;
		public DateTime? RPNonPrimStartDate;
		public DateTime? RPNonPrimEndDate;

		public decimal?	PTR364; /* xsd:monetaryItemType */
		public decimal?	PTR365; /* xsd:monetaryItemType */
		public string	 RPJAUSId;
		public bool  	RPJAUSExists;
		public int   	RPJAUSCount;
		public int   	RPJAUSOccurrenceIndex;
		public int   	RPJAUSLastOccurrenceIndex;

		public string	 RPJAUSIdentifier;
		public string	 RPJAUSIdentifierScheme;

		public string	 RPJAUSIdentifierTFN;
		public DateTime? RPJAUSStartDate;
		public DateTime? RPJAUSEndDate;

		/// <summary>
		/// RPJAUS has the longest run of values in the class, and one string (PTR56) sits among its
		/// decimals, so any loop over these fields by type has to allow for that string.
		/// </summary>
		public decimal?	PTR45; /* xsd:monetaryItemType */
		public decimal?	PTR46; /* xsd:monetaryItemType */
		public decimal?	PTR47; /* xsd:monetaryItemType */
		public decimal?	PTR343; /* xsd:monetaryItemType */
		public decimal?	PTR344; /* xsd:monetaryItemType */
		public decimal?	PTR50; /* xsd:monetaryItemType */
		public decimal?	PTR345; /* xsd:monetaryItemType */
		public decimal?	PTR346; /* xsd:monetaryItemType */
		public decimal?	PTR347; /* xsd:monetaryItemType */
		public decimal?	PTR54; /* xsd:monetaryItemType */
		public decimal?	PTR348; /* xsd:monetaryItemType */
		public string	 PTR56; /* xsd:string */
		public decimal?	PTR349; /* xsd:monetaryItemType */
		public decimal?	PTR58; /* xsd:monetaryItemType */
		public decimal?	PTR59; /* xsd:monetaryItemType */
		public decimal?	PTR328; /* xsd:monetaryItemType */
		public decimal?	PTR352; /* xsd:monetaryItemType */
		public decimal?	PTR63; /* xsd:monetaryItemType */
		public decimal?	PTR350; /* xsd:monetaryItemType */
		public decimal?	PTR73; /* xsd:monetaryItemType */
		public decimal?	PTR74; /* xsd:monetaryItemType */
		public decimal?	PTR75; /* xsd:monetaryItemType */
		public decimal?	PTR320; /* xsd:monetaryItemType */
		public decimal?	PTR76; /* xsd:monetaryItemType */
		public decimal?	PTR77; /* xsd:monetaryItemType */
		public decimal?	PTR78; /* xsd:monetaryItemType */
		public decimal?	PTR79; /* xsd:monetaryItemType */
		public decimal?	PTR80; /* xsd:monetaryItemType */
		public decimal?	PTR81; /* xsd:monetaryItemType */
		public decimal?	PTR82; /* xsd:monetaryItemType */
		public decimal?	PTR83; /* xsd:monetaryItemType */
		public decimal?	PTR84; /* xsd:monetaryItemType */
		public decimal?	PTR85; /* xsd:monetaryItemType */
		public decimal?	PTR86; /* xsd:monetaryItemType */
		public decimal?	PTR87; /* xsd:monetaryItemType */
		/// <summary>
		/// Exists, Count and list are independent here as well: with two entries added,
		/// OtherAustralianIncomeCollectionExists stays false and the count stays 0 until both are
		/// assigned.
		/// </summary>
		public bool  	OtherAustralianIncomeCollectionExists;
		public int   	OtherAustralianIncomeCollectionCount;

		/// <summary>
		/// Each entry pairs a text item PTR88 with an amount PTR89, so a line with text but no
		/// amount keeps PTR89 null rather than 0.
		/// </summary>
		public class OtherAustralianIncome
		{
			public int OccurrenceIndex;
			public string	 PTR88; /* xsd:string */
			public decimal?	PTR89; /* xsd:monetaryItemType */

		}

		public List<OtherAustralianIncome> OtherAustralianIncomeCollection;
		public decimal?	PTR90; /* xsd:monetaryItemType */
		public decimal?	PTR91; /* xsd:monetaryItemType */
		public bool  	OtherDeductionsCollectionExists;
		public int   	OtherDeductionsCollectionCount;

		/// <summary>
		/// Same two-field shape as OtherAustralianIncome but a distinct type, so entries of one
		/// list cannot be added to the other without building new objects.
		/// </summary>
		public class OtherDeductions
		{
			public int OccurrenceIndex;
			public string	 PTR95; /* xsd:string */
			public decimal?	PTR96; /* xsd:monetaryItemType */

		}

		public List<OtherDeductions> OtherDeductionsCollection;
		public decimal?	PTR97; /* xsd:monetaryItemType */
		public string	 RPJFOREIGNId;
		public bool  	RPJFOREIGNExists;
		public int   	RPJFOREIGNCount;
		public int   	RPJFOREIGNOccurrenceIndex;
		public int   	RPJFOREIGNLastOccurrenceIndex;

		public string	 RPJFOREIGNIdentifier;
		public string	 RPJFOREIGNIdentifierScheme;

		public string	 RPJFOREIGNIdentifierTFN;
		public DateTime? RPJFOREIGNStartDate;
		public DateTime? RPJFOREIGNEndDate;

		/// <summary>
		/// The bool? at the head of this context's values is independent of RPJFOREIGNExists, so it
		/// can be null while the context is marked present.
		/// </summary>
		public bool? 	PTR102; /* xsd:boolean */
		public decimal?	PTR104; /* xsd:monetaryItemType */
		public decimal?	PTR105; /* xsd:monetaryItemType */
		public decimal?	PTR106; /* xsd:monetaryItemType */
		public decimal?	PTR107; /* xsd:monetaryItemType */
		public decimal?	PTR137; /* xsd:monetaryItemType */
		public decimal?	PTR138; /* xsd:monetaryItemType */
		public string	 RPTOFAId;
		public bool  	RPTOFAExists;
		public int   	RPTOFACount;
		public int   	RPTOFAOccurrenceIndex;
		public int   	RPTOFALastOccurrenceIndex;

		public string	 RPTOFAIdentifier;
		public string	 RPTOFAIdentifierScheme;

		public string	 RPTOFAIdentifierTFN;
		public DateTime? RPTOFAStartDate;
		public DateTime? RPTOFAEndDate;

		public decimal?	PTR251; /* xsd:monetaryItemType */
		public decimal?	PTR252; /* xsd:monetaryItemType */
		/// <summary>
		/// RPJFOREIGNCFCLC and RPJFOREIGNCFCUC are separate context blocks with one amount each
		/// (PTR98 and PTR100), and their Exists flags are independent of RPJFOREIGNExists.
		/// </summary>
		public string	 RPJFOREIGNCFCLCId;
		public bool  	RPJFOREIGNCFCLCExists;
		public int   	RPJFOREIGNCFCLCCount;
		public int   	RPJFOREIGNCFCLCOccurrenceIndex;
		public int   	RPJFOREIGNCFCLCLastOccurrenceIndex;

		public string	 RPJFOREIGNCFCLCIdentifier;
		public string	 RPJFOREIGNCFCLCIdentifierScheme;

		public string	 RPJFOREIGNCFCLCIdentifierTFN;
		public DateTime? RPJFOREIGNCFCLCStartDate;
		public DateTime? RPJFOREIGNCFCLCEndDate;

		public decimal?	PTR98; /* xsd:monetaryItemType */
		public string	 RPJFOREIGNCFCUCId;
		public bool  	RPJFOREIGNCFCUCExists;
		public int   	RPJFOREIGNCFCUCCount;
		public int   	RPJFOREIGNCFCUCOccurrenceIndex;
		public int   	RPJFOREIGNCFCUCLastOccurrenceIndex;

		public string	 RPJFOREIGNCFCUCIdentifier;
		public string	 RPJFOREIGNCFCUCIdentifierScheme;

		public string	 RPJFOREIGNCFCUCIdentifierTFN;
		public DateTime? RPJFOREIGNCFCUCStartDate;
		public DateTime? RPJFOREIGNCFCUCEndDate;

		public decimal?	PTR100; /* xsd:monetaryItemType */
		public string	 RPClosingInstantId;
		public bool  	RPClosingInstantExists;
		public int   	RPClosingInstantCount;
		public int   	RPClosingInstantOccurrenceIndex;
		public int   	RPClosingInstantLastOccurrenceIndex;

		public string	 RPClosingInstantIdentifier;
		public string	 RPClosingInstantIdentifierScheme;

		public string	 RPClosingInstantIdentifierTFN;
		/// <summary>
		/// Code that reads a start or end date from each block has to handle this block and
		/// RPOpeningInstant apart, as neither has StartDate or EndDate fields.
		/// </summary>
		public DateTime? RPClosingInstantInstantDate;
		public decimal?	PTR111; /* xsd:monetaryItemType */
		public decimal?	PTR112; /* xsd:monetaryItemType */
		public decimal?	PTR113; /* xsd:monetaryItemType */
		public decimal?	PTR114; /* xsd:monetaryItemType */
		public decimal?	PTR123; /* xsd:monetaryItemType */
		/// <summary>
		/// Another string placed among decimal amounts, so this run is not uniformly monetary
		/// either.
		/// </summary>
		public string	 PTR124; /* xsd:string */
		public decimal?	PTR125; /* xsd:monetaryItemType */
		public decimal?	PTR126; /* xsd:monetaryItemType */
		public string	 RPOpeningInstantId;
		public bool  	RPOpeningInstantExists;
		public int   	RPOpeningInstantCount;
		public int   	RPOpeningInstantOccurrenceIndex;
		public int   	RPOpeningInstantLastOccurrenceIndex;

		public string	 RPOpeningInstantIdentifier;
		public string	 RPOpeningInstantIdentifierScheme;

		public string	 RPOpeningInstantIdentifierTFN;
		public DateTime? RPOpeningInstantInstantDate;
		public decimal?	PTR121; /* xsd:monetaryItemType */
		/// <summary>
		/// RPLowCost and RPGeneralPool each carry only one amount field, PTR141 and PTR142.
		/// </summary>
		public string	 RPLowCostId;
		public bool  	RPLowCostExists;
		public int   	RPLowCostCount;
		public int   	RPLowCostOccurrenceIndex;
		public int   	RPLowCostLastOccurrenceIndex;

		public string	 RPLowCostIdentifier;
		public string	 RPLowCostIdentifierScheme;

		public string	 RPLowCostIdentifierTFN;
		public DateTime? RPLowCostStartDate;
		public DateTime? RPLowCostEndDate;

		public decimal?	PTR141; /* xsd:monetaryItemType */
		public string	 RPGeneralPoolId;
		public bool  	RPGeneralPoolExists;
		public int   	RPGeneralPoolCount;
		public int   	RPGeneralPoolOccurrenceIndex;
		public int   	RPGeneralPoolLastOccurrenceIndex;

		public string	 RPGeneralPoolIdentifier;
		public string	 RPGeneralPoolIdentifierScheme;

		public string	 RPGeneralPoolIdentifierTFN;
		public DateTime? RPGeneralPoolStartDate;
		public DateTime? RPGeneralPoolEndDate;

		public decimal?	PTR142; /* xsd:monetaryItemType */
		/// <summary>
		/// RPJAUSPrim is followed by 11 value fields and RPJAUSNonPrim by 14, each run mixing one
		/// bool?, one string and amounts, so the two runs are not parallel field for field.
		/// </summary>
		public string	 RPJAUSPrimId;
		public bool  	RPJAUSPrimExists;
		public int   	RPJAUSPrimCount;
		public int   	RPJAUSPrimOccurrenceIndex;
		public int   	RPJAUSPrimLastOccurrenceIndex;

		public string	 RPJAUSPrimIdentifier;
		public string	 RPJAUSPrimIdentifierScheme;

		public string	 RPJAUSPrimIdentifierTFN;
		public DateTime? RPJAUSPrimStartDate;
		public DateTime? RPJAUSPrimEndDate;

		public decimal?	PTR35; /* xsd:monetaryItemType */
		public decimal?	PTR39; /* xsd:monetaryItemType */
		public bool? 	PTR258; /* xsd:boolean */
		public decimal?	PTR43; /* xsd:monetaryItemType */
		public decimal?	PTR61; /* xsd:monetaryItemType */
		public decimal?	PTR65; /* xsd:monetaryItemType */
		public decimal?	PTR66; /* xsd:monetaryItemType */
		public string	 PTR299; /* xsd:string */
		public decimal?	PTR68; /* xsd:monetaryItemType */
		public decimal?	PTR356; /* xsd:monetaryItemType */
		public decimal?	PTR357; /* xsd:monetaryItemType */
		public string	 RPJAUSNonPrimId;
		public bool  	RPJAUSNonPrimExists;
		public int   	RPJAUSNonPrimCount;
		public int   	RPJAUSNonPrimOccurrenceIndex;
		public int   	RPJAUSNonPrimLastOccurrenceIndex;

		public string	 RPJAUSNonPrimIdentifier;
		public string	 RPJAUSNonPrimIdentifierScheme;

		public string	 RPJAUSNonPrimIdentifierTFN;
		public DateTime? RPJAUSNonPrimStartDate;
		public DateTime? RPJAUSNonPrimEndDate;

		public decimal?	PTR36; /* xsd:monetaryItemType */
		public decimal?	PTR38; /* xsd:monetaryItemType */
		public decimal?	PTR41; /* xsd:monetaryItemType */
		public bool? 	PTR259; /* xsd:boolean */
		public decimal?	PTR44; /* xsd:monetaryItemType */
		public decimal?	PTR62; /* xsd:monetaryItemType */
		public decimal?	PTR69; /* xsd:monetaryItemType */
		public decimal?	PTR70; /* xsd:monetaryItemType */
		public string	 PTR327; /* xsd:string */
		public decimal?	PTR72; /* xsd:monetaryItemType */
		public decimal?	PTR322; /* xsd:monetaryItemType */
		public decimal?	PTR323; /* xsd:monetaryItemType */
		public decimal?	PTR358; /* xsd:monetaryItemType */
		public decimal?	PTR359; /* xsd:monetaryItemType */
		/// <summary>
		/// RPSharePrim and RPShareNonPrim, like RPPrim and RPNonPrim, each end with exactly two
		/// amount fields; these are the last members of the class.
		/// </summary>
		public string	 RPSharePrimId;
		public bool  	RPSharePrimExists;
		public int   	RPSharePrimCount;
		public int   	RPSharePrimOccurrenceIndex;
		public int   	RPSharePrimLastOccurrenceIndex;

		public string	 RPSharePrimIdentifier;
		public string	 RPSharePrimIdentifierScheme;

		public string	 RPSharePrimIdentifierTFN;
		public DateTime? RPSharePrimStartDate;
		public DateTime? RPSharePrimEndDate;

		public decimal?	PTR362; /* xsd:monetaryItemType */
		public decimal?	PTR363; /* xsd:monetaryItemType */
		public string	 RPShareNonPrimId;
		public bool  	RPShareNonPrimExists;
		public int   	RPShareNonPrimCount;
		public int   	RPShareNonPrimOccurrenceIndex;
		public int   	RPShareNonPrimLastOccurrenceIndex;

		public string	 RPShareNonPrimIdentifier;
		public string	 RPShareNonPrimIdentifierScheme;

		public string	 RPShareNonPrimIdentifierTFN;
		public DateTime? RPShareNonPrimStartDate;
		public DateTime? RPShareNonPrimEndDate;

		public decimal?	PTR366; /* xsd:monetaryItemType */
		public decimal?	PTR367; /* xsd:monetaryItemType */
	}
}
