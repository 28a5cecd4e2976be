namespace SBRLibrary
{
	using System.Collections.Generic;

	/// <summary>
	/// The data of one instance as the mapping hands it to InstanceHelper: the facts (items), the
	/// tuples that hold them, the contexts and units, and for a plain XML instance its root name.
	/// </summary>
	public class DataObject
	{
		public string XMLRootName { get; set; }
		public string FormType { get; set; }
		public string RequestType { get; set; }
		public string SubFormType { get; set; }
		public int? Year { get; set; }
		public List<NameValue> XmlnsExtraNamespaces { get; set; } = new List<NameValue>();
		public List<NameValue> SchemaRefAttributes { get; set; } = new List<NameValue>();
		public List<Item> ItemList { get; set; } = new List<Item>();
		public List<TupleItem> TupleItemList { get; set; } = new List<TupleItem>();
		public List<ContextItem> ContextList { get; set; } = new List<ContextItem>();
		public List<UnitItem> Units { get; set; } = new List<UnitItem>();

		/// <summary>
		/// A name and its value: a namespace prefix and URI, or an attribute.
		/// </summary>
		public class NameValue
		{
			public string Name { get; set; }
			public string Value { get; set; }
		}

		/// <summary>
		/// One fact: its element (UniqueID, or TargetXPath for a plain XML instance), value, context
		/// and ELS tag, and where it sits among the tuples.
		/// </summary>
		public class Item
		{
			public string DataValue { get; set; }
			public string ELS { get; set; }
			public string TargetXPath { get; set; }
			public string CheckEmpty { get; set; }
			public string UniqueID { get; set; }
			public string TupleItemID { get; set; }
			public string ParentTupleItemID { get; set; }
			public string ContextID { get; set; }
			public int TupleIndex { get; set; }
			public int ParentOccurrence { get; set; }
			public int ParentTupleIndex { get; set; }
			public List<NameValue> ExtraAttributes { get; set; } = new List<NameValue>();
		}

		/// <summary>
		/// One occurrence of a tuple, with its own items and child tuples.
		/// </summary>
		public class TupleItem
		{
			public string ItemID { get; set; }
			public string ParentTupleItemID { get; set; }
			public string Context { get; set; }
			public int TupleIndex { get; set; }
			public int ParentOccurrence { get; set; }
			public int ParentTupleIndex { get; set; }
			public List<Item> ItemList { get; set; }
			public List<TupleItem> TupleItemList { get; set; }
		}

		public class ContextItem
		{
			public string ContextID { get; set; }
			public string Identifier { get; set; }
			public string IdentifierType { get; set; }
			public string Identifier2 { get; set; }
			public string IdentifierType2 { get; set; }
			public string StartDate { get; set; }
			public string EndDate { get; set; }
			public bool? IsInstant { get; set; }
			public bool? IsClosing { get; set; }
			public List<DimensionItem> DimensionList { get; set; } = new List<DimensionItem>();
		}

		public class UnitItem
		{
			public string Id { get; set; }
			public string Measure { get; set; }
		}
	}

	/// <summary>
	/// One dimension of a context: an explicit member (Key is the dimension, Value the member, both
	/// "{namespace}name") or a typed member (TypedMember, with Value as its content).
	/// </summary>
	public class DimensionItem
	{
		public string TypedMember { get; set; }
		public string Key { get; set; }
		public string Value { get; set; }
	}
}
