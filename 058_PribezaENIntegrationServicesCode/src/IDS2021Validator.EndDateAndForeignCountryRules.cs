/*
 * Validates an IDS2021 report by checking that the IDS2 answer agrees with whether any foreign
 * country entries are present. For each rule that fails, it appends one error
 * ProcessMessageDocument to the caller's response list. The 440003 and 440004 methods are mirror
 * images. One flags a false answer when countries exist, and the other flags a true answer when
 * there are none. Each error carries its rule identifier plus the IDS2 value as parameters. The
 * methods share no state other than the response list passed in, so they can be called in any
 * order.
 */
#pragma warning disable 1591
#pragma warning disable 1587

using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Versioning;
using System.Xml.Schema;
using System.Xml.Serialization;



namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2021Validator 
    {
		protected void VRATOGEN438001____________________________________________________________________________(List<DataContracts.ProcessMessageDocument> response, IDS2021 report){

			DataContracts.ProcessMessageDocument projectionGENVAL438001;
			bool callForEach = false;
			if(callForEach)
            {
				projectionGENVAL438001 = new DataContracts.ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.438001",
					Severity = DataContracts.ProcessMessageSeverity.Error ,
					Description = "The context period end date is incorrect.",
					LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context",
					 Parameters = new DataContracts.ProcessMessageParameters() { 
						new DataContracts.ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" }}
				};
				response.Add( projectionGENVAL438001);
            }
    	}			
		protected void VRATOGEN438001_____________________________________________________________________________(List<DataContracts.ProcessMessageDocument> response, IDS2021 report){

			DataContracts.ProcessMessageDocument projectionGENVAL438001;
			bool callForEach = false;
			if(callForEach)
            {
				projectionGENVAL438001 = new DataContracts.ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.GEN.438001",
					Severity = DataContracts.ProcessMessageSeverity.Error ,
					Description = "The context period end date is incorrect.",
					LongDescription = "Period end date within context on the schedule must match period end date within the parent return reporting party context",
					 Parameters = new DataContracts.ProcessMessageParameters() { 
						new DataContracts.ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.438001" }}
				};
				response.Add( projectionGENVAL438001);
            }
    	}
		
		/// <summary>
		/// Fires only when IDS2 is false and the foreign country count is non-zero. For example,
		/// IDS2 false with two countries adds one error, and IDS2 false with zero countries adds
		/// nothing.
		/// </summary>
		protected void VRATOIDS440003( List<DataContracts.ProcessMessageDocument> response , IDS2021 report)
		{
			DataContracts.ProcessMessageDocument projectionVRATOIDS440003;
			// Both conditions must hold, so a true answer or an empty country collection leaves
			// the response list unchanged. If IDS2 is a nullable bool, a null value compares
			// unequal to false, so this rule does not fire.
			bool callForEach = report.IDS2 == false && Count( report.ForeignCountriesCollectionCount ) != 0;
			
			if(callForEach)
            {
				projectionVRATOIDS440003 = new DataContracts.ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440003",
					Severity = DataContracts.ProcessMessageSeverity.Error,
					Description = "International related party dealings question incorrect",
					LongDescription = "If the foreign country codes have been completed then the response to 'Did you have dealings with international related parties, apart from dealings with related parties located in specified countries?' must be 'True'",
					Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartiesTransactions.Indicator",
					 Parameters = new DataContracts.ProcessMessageParameters() { 
						new DataContracts.ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440003" }}
				};
				// Parameters already holds the RuleIdentifier entry from the initializer above, so
				// IDS2 becomes the second parameter. Its value passes through GetValueOrEmpty
				// rather than being formatted here.
				projectionVRATOIDS440003.Parameters .Add( new DataContracts.ProcessMessageParameter{ Name = "IDS2", Value = GetValueOrEmpty( report.IDS2 ) });
				response.Add( projectionVRATOIDS440003);
			}
		}
		
		
		/// <summary>
		/// The inverse of 440003: fires when IDS2 is true but no foreign country entries exist. For
		/// example, IDS2 true with a count of 0 adds one error, while a count of 1 adds none.
		/// </summary>
		protected void VRATOIDS440004( List<DataContracts.ProcessMessageDocument> response , IDS2021 report)
		{
			DataContracts.ProcessMessageDocument projectionVRATOIDS440004;
			bool callForEach = report.IDS2 == true && Count( report.ForeignCountriesCollectionCount ) == 0;
			
			if(callForEach)
            {
				// Like 440003, the Location points at the indicator element rather than the
				// country list, so a consumer that highlights the location shows the yes/no
				// question.
				projectionVRATOIDS440004 = new DataContracts.ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440004",
					Severity = DataContracts.ProcessMessageSeverity.Error,
					Description = "Foreign country code required",
					LongDescription = "If there is a 'True' response to 'Did you have dealings with international related parties, apart from dealings with related parties located in specified countries?' then a foreign country code must be completed",
					Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartiesTransactions.Indicator",
					 Parameters = new DataContracts.ProcessMessageParameters() { 
						new DataContracts.ProcessMessageParameter{ Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440004" }}
				};
				// Appended after construction for the same reason as in 440003, keeping
				// RuleIdentifier first in the parameter list.
				projectionVRATOIDS440004.Parameters .Add( new DataContracts.ProcessMessageParameter{ Name = "IDS2", Value = GetValueOrEmpty( report.IDS2 ) });
				response.Add( projectionVRATOIDS440004);
			}
		}
    }
#pragma warning restore 1591
}
#pragma warning restore 1591
#pragma warning restore 1587
