/*
 * Holds one beneficiary record as plain public fields with no behaviour, split into four groups:
 * the beneficiary itself and its postal, residential and business parts. Each group repeats the
 * same header of an Id, an Exists flag, a Count, a current and last occurrence index, an
 * identifier with scheme and ID, and an optional start and end date, followed by its own coded
 * value fields. Any filling, reading or ordering of these fields happens outside this class.
 */
using System;
using System.Web;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLDBEN
{
    public class CHTWTHHLDBEN2018 
    {
              /// <summary>
              /// Fields start at their type defaults (strings null, flags false, counts and indexes
              /// 0), so a group that nothing has filled has Exists false and Count 0.
              /// </summary>
              public String BeneficiaryId;          
     public Boolean BeneficiaryExists;          
     public Int32 BeneficiaryCount;          
     public Int32 BeneficiaryOccurrenceIndex;          
     public Int32 BeneficiaryLastOccurrenceIndex;          
     public String BeneficiaryIdentifier; 
     public String BeneficiaryIdentifierScheme; 
     public String BeneficiaryIdentifierID; 
     /// <summary>
     /// Nullable dates let a missing start or end stay null rather than becoming DateTime.MinValue.
     /// </summary>
     public DateTime? BeneficiaryStartDate; 
     public DateTime? BeneficiaryEndDate; 
      
     public String CHTWTHHLDBEN57; 
     public String CHTWTHHLDBEN52; 
     public String CHTWTHHLDBEN21; 
     /// <summary>
     /// These two Decimal? fields are null when no value is set, so callers need to check HasValue
     /// before reading Value.
     /// </summary>
     public Decimal? CHTWTHHLDBEN45; 
     public Decimal? CHTWTHHLDBEN46; 
     public String CHTWTHHLDBEN22; 
     public String CHTWTHHLDBEN23; 
     public String CHTWTHHLDBEN24; 
     public String CHTWTHHLDBEN25; 
     public DateTime? CHTWTHHLDBEN26; 
     public String CHTWTHHLDBEN32; 
     public String CHTWTHHLDBEN33; 
          
     /// <summary>
     /// The postal header has its own Count and indexes, separate from the beneficiary group's.
     /// </summary>
     public String BeneficiaryPostalId;          
     public Boolean BeneficiaryPostalExists;          
     public Int32 BeneficiaryPostalCount;          
     public Int32 BeneficiaryPostalOccurrenceIndex;          
     public Int32 BeneficiaryPostalLastOccurrenceIndex;          
     public String BeneficiaryPostalIdentifier; 
     public String BeneficiaryPostalIdentifierScheme; 
     public String BeneficiaryPostalIdentifierID; 
     public DateTime? BeneficiaryPostalStartDate; 
     public DateTime? BeneficiaryPostalEndDate; 
      
     /// <summary>
     /// The numeric suffixes in these coded groups are not in order, so match fields by name, not
     /// by position.
     /// </summary>
     public String CHTWTHHLDBEN62; 
     public String CHTWTHHLDBEN63; 
     public String CHTWTHHLDBEN64; 
     public String CHTWTHHLDBEN65; 
     public String CHTWTHHLDBEN66; 
     public String CHTWTHHLDBEN61; 
          
     /// <summary>
     /// The residential header follows the same layout as the postal one.
     /// </summary>
     public String BeneficiaryResidentialId;          
     public Boolean BeneficiaryResidentialExists;          
     public Int32 BeneficiaryResidentialCount;          
     public Int32 BeneficiaryResidentialOccurrenceIndex;          
     public Int32 BeneficiaryResidentialLastOccurrenceIndex;          
     public String BeneficiaryResidentialIdentifier; 
     public String BeneficiaryResidentialIdentifierScheme; 
     public String BeneficiaryResidentialIdentifierID; 
     public DateTime? BeneficiaryResidentialStartDate; 
     public DateTime? BeneficiaryResidentialEndDate; 
      
     public String CHTWTHHLDBEN39; 
     public String CHTWTHHLDBEN40; 
     public String CHTWTHHLDBEN41; 
     public String CHTWTHHLDBEN42; 
     public String CHTWTHHLDBEN43; 
     public String CHTWTHHLDBEN29; 
          
     /// <summary>
     /// The business header also uses this layout, with its own Count and indexes.
     /// </summary>
     public String BeneficiaryBusinessId;          
     public Boolean BeneficiaryBusinessExists;          
     public Int32 BeneficiaryBusinessCount;          
     public Int32 BeneficiaryBusinessOccurrenceIndex;          
     public Int32 BeneficiaryBusinessLastOccurrenceIndex;          
     public String BeneficiaryBusinessIdentifier; 
     public String BeneficiaryBusinessIdentifierScheme; 
     public String BeneficiaryBusinessIdentifierID; 
     public DateTime? BeneficiaryBusinessStartDate; 
     public DateTime? BeneficiaryBusinessEndDate; 
      
     public String CHTWTHHLDBEN60; 
     public String CHTWTHHLDBEN59; 
     public String CHTWTHHLDBEN69; 
     public String CHTWTHHLDBEN70; 
     public String CHTWTHHLDBEN71; 
     public String CHTWTHHLDBEN30; 

    }
}
