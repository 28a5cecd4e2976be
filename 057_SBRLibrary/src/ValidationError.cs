namespace SBRLibrary
{
	using System.Collections.Generic;
	using System.Xml.Linq;

	/// <summary>
	/// One finding about an instance, from the SBR validation, a form's own rules or an exception:
	/// its codes, texts, parameters, severity ("Error", "Warning" or "Information") and where it
	/// points, with the form and instance it belongs to.
	/// </summary>
	public class ValidationError
	{
		public ValidationError(string apiErrorCode, string errorCode, string apiErrorSubCode, string errorSubCode, string shortDescription, string detailedDescription,
			IDictionary<string, string> parameters, string severityCode, IList<string> locationPaths, IList<string> xPaths, string formType, FormObject instanceMapping, XElement payload)
		{
			ApiErrorCode = apiErrorCode;
			ErrorCode = errorCode;
			ApiErrorSubCode = apiErrorSubCode;
			ErrorSubCode = errorSubCode;
			ShortDescription = shortDescription;
			DetailedDescription = detailedDescription;
			Parameters = parameters;
			SeverityCode = severityCode;
			LocationPaths = locationPaths;
			XPaths = xPaths;
			FormType = formType;
			InstanceMapping = instanceMapping;
			Payload = payload;
		}

		public string ApiErrorCode { get; set; }
		public string ErrorCode { get; set; }
		public string ApiErrorSubCode { get; set; }
		public string ErrorSubCode { get; set; }
		public string ShortDescription { get; set; }
		public string DetailedDescription { get; set; }
		public IDictionary<string, string> Parameters { get; set; }
		public string SeverityCode { get; set; }
		public IList<string> LocationPaths { get; set; }
		public IList<string> XPaths { get; set; }
		public string FormType { get; set; }
		public FormObject InstanceMapping { get; set; }
		public XElement Payload { get; set; }
	}
}
