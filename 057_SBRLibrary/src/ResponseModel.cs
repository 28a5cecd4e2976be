namespace SBRLibrary
{
	using System.Collections.Generic;
	using System.Xml.Linq;

	/// <summary>
	/// The answer to a request as the client shows it: the highest severity, the messages, the
	/// documents returned, and any ELS or exception text that stopped the request.
	/// </summary>
	public class ResponseModel
	{
		public string MaximumSeverityCode { get; set; }
		public string Message { get; set; }
		public string ElsErrors { get; set; }
		public string ExceptionMessage { get; set; }
		public string ReceiptDate { get; set; }
		public List<MessageItem> MessageList { get; set; } = new List<MessageItem>();
		public List<DocumentItem> Documents { get; set; } = new List<DocumentItem>();
		public List<XElement> responses { get; set; }

		public class MessageItem
		{
			public string MessageEventItemSeverityCode { get; set; }
			public string MessageEventItemShortDescription { get; set; }
			public string MessageEventItemDetailedDescription { get; set; }
		}
	}

	/// <summary>
	/// A business document that came back with a response.
	/// </summary>
	public class DocumentItem
	{
		public string SequenceNumber { get; set; }
		public string DisplayName { get; set; }
		public string GovernmentGeneratedIdentifier { get; set; }
		public string CreationDateTime { get; set; }
		public XElement Document { get; set; }
	}
}
