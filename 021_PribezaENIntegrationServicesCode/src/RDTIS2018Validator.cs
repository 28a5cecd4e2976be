namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS
{
	/// <summary>
	/// The name under which the lodgement service asks for the RDTIS validator of 2018 and earlier
	/// years: the rules are RDTIS2017Validator's.
	/// </summary>
	public class RDTIS2018Validator : RDTIS2017Validator
	{
		public RDTIS2018Validator(int maxParameterNameLength = 20, int maxParameterValueLength = 4096, string emptyParameterValue = "EMPTY")
			: base(maxParameterNameLength, maxParameterValueLength, emptyParameterValue)
		{
		}
	}
}
