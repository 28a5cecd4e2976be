namespace SBRLibrary
{
	/// <summary>
	/// What an instance is: its form (and subform) type, the root namespace of a plain XML
	/// instance, and how its periods and schedule are treated.
	/// </summary>
	public class FormObject
	{
		public string FormType { get; set; }
		public string SubFormType { get; set; }
		public string XMLRootNamespace { get; set; }
		public bool ForcePeriodStartAndEnd { get; set; }
		public bool IsStandaloneSchedule { get; set; }
	}
}
