namespace SBRLibrary
{
	using System.Xml.Linq;
	using Au.Gov.Sbr.Xbrl.Document;

	/// <summary>
	/// One instance of a lodgement as the validation reads it: the SBR document (null for a plain
	/// XML instance), what form it is, and the instance itself.
	/// </summary>
	public class ExtendedSBRDocument
	{
		public SBRDocument SbrDocument { get; set; }
		public FormObject InstanceMapping { get; set; }
		public XElement payload { get; set; }
	}
}
