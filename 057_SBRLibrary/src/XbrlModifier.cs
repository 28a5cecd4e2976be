namespace SBRLibrary
{
	using System.Xml.Linq;

	/// <summary>
	/// The step that InstanceHelper runs on every instance it has built, before handing it back
	/// (the document may be null when the build failed). No patch is known: the document is left
	/// as it is.
	/// </summary>
	public class XbrlModifier
	{
		public void patchXbrl(XDocument xbrl)
		{
		}
	}
}
