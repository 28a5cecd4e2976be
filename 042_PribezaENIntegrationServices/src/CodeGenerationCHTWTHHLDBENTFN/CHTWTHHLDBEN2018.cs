/*
 * Holds one record as plain public fields with no logic, so whatever code fills or reads it sets
 * every value. The fields form four groups with the same layout: a beneficiary block, then postal,
 * residential and business blocks. Each group opens with an Id, an Exists flag, a Count, two
 * occurrence indexes, three identifier strings and a start and end date, then fields with numbered
 * names. Nothing here ties one field to another, not even an Exists flag to its Count.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationCHTWTHHLDBENTFN {


  public class CHTWTHHLDBEN2018 {
    /// <summary>
    /// A fresh object has BeneficiaryExists false and the three ints at 0, so this block reads as
    /// empty until a caller sets it.
    /// </summary>
    public System.String BeneficiaryId;
    public System.Boolean BeneficiaryExists;
    public System.Int32 BeneficiaryCount;
    public System.Int32 BeneficiaryOccurrenceIndex;
    public System.Int32 BeneficiaryLastOccurrenceIndex;
    public System.String BeneficiaryIdentifier;
    public System.String BeneficiaryIdentifierScheme;
    public System.String BeneficiaryIdentifierID;
    /// <summary>
    /// The dates are nullable, so an unset start or end stays null rather than DateTime.MinValue.
    /// </summary>
    public System.Nullable<System.DateTime> BeneficiaryStartDate;
    public System.Nullable<System.DateTime> BeneficiaryEndDate;
    public System.String CHTWTHHLDBEN57;
    public System.String CHTWTHHLDBEN52;
    public System.String CHTWTHHLDBEN21;
    /// <summary>
    /// These two decimals are nullable, so null means no value, which is not the same as 0.
    /// </summary>
    public System.Nullable<System.Decimal> CHTWTHHLDBEN45;
    public System.Nullable<System.Decimal> CHTWTHHLDBEN46;
    public System.String CHTWTHHLDBEN22;
    public System.String CHTWTHHLDBEN23;
    public System.String CHTWTHHLDBEN24;
    public System.String CHTWTHHLDBEN25;
    public System.Nullable<System.DateTime> CHTWTHHLDBEN26;
    public System.String CHTWTHHLDBEN32;
    public System.String CHTWTHHLDBEN33;
    /// <summary>
    /// Each block has its own Exists flag, Count and indexes, so filling the beneficiary block
    /// leaves this one at false and 0.
    /// </summary>
    public System.String BeneficiaryPostalId;
    public System.Boolean BeneficiaryPostalExists;
    public System.Int32 BeneficiaryPostalCount;
    public System.Int32 BeneficiaryPostalOccurrenceIndex;
    public System.Int32 BeneficiaryPostalLastOccurrenceIndex;
    public System.String BeneficiaryPostalIdentifier;
    public System.String BeneficiaryPostalIdentifierScheme;
    public System.String BeneficiaryPostalIdentifierID;
    public System.Nullable<System.DateTime> BeneficiaryPostalStartDate;
    public System.Nullable<System.DateTime> BeneficiaryPostalEndDate;
    public System.String CHTWTHHLDBEN62;
    public System.String CHTWTHHLDBEN63;
    public System.String CHTWTHHLDBEN64;
    public System.String CHTWTHHLDBEN65;
    public System.String CHTWTHHLDBEN66;
    public System.String CHTWTHHLDBEN61;
    /// <summary>
    /// This block is set on its own, apart from the postal and business blocks.
    /// </summary>
    public System.String BeneficiaryResidentialId;
    public System.Boolean BeneficiaryResidentialExists;
    public System.Int32 BeneficiaryResidentialCount;
    public System.Int32 BeneficiaryResidentialOccurrenceIndex;
    public System.Int32 BeneficiaryResidentialLastOccurrenceIndex;
    public System.String BeneficiaryResidentialIdentifier;
    public System.String BeneficiaryResidentialIdentifierScheme;
    public System.String BeneficiaryResidentialIdentifierID;
    public System.Nullable<System.DateTime> BeneficiaryResidentialStartDate;
    public System.Nullable<System.DateTime> BeneficiaryResidentialEndDate;
    public System.String CHTWTHHLDBEN39;
    public System.String CHTWTHHLDBEN40;
    public System.String CHTWTHHLDBEN41;
    public System.String CHTWTHHLDBEN42;
    public System.String CHTWTHHLDBEN43;
    public System.String CHTWTHHLDBEN29;
    /// <summary>
    /// The business block is the last group and follows the same layout as the three before it.
    /// </summary>
    public System.String BeneficiaryBusinessId;
    public System.Boolean BeneficiaryBusinessExists;
    public System.Int32 BeneficiaryBusinessCount;
    public System.Int32 BeneficiaryBusinessOccurrenceIndex;
    public System.Int32 BeneficiaryBusinessLastOccurrenceIndex;
    public System.String BeneficiaryBusinessIdentifier;
    public System.String BeneficiaryBusinessIdentifierScheme;
    public System.String BeneficiaryBusinessIdentifierID;
    public System.Nullable<System.DateTime> BeneficiaryBusinessStartDate;
    public System.Nullable<System.DateTime> BeneficiaryBusinessEndDate;
    public System.String CHTWTHHLDBEN60;
    public System.String CHTWTHHLDBEN59;
    public System.String CHTWTHHLDBEN69;
    public System.String CHTWTHHLDBEN70;
    public System.String CHTWTHHLDBEN71;
    public System.String CHTWTHHLDBEN30;

    /// <summary>
    /// The constructor sets nothing, so every field keeps its default: null for strings and
    /// nullable values, false for flags and 0 for ints.
    /// </summary>
    public CHTWTHHLDBEN2018() {
    }
  }
}
