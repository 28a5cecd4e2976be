/*
 * Checks an IDS2017 report against foreign exchange, derivative and transaction-type rules. Each
 * protected method reads the report and appends an error ProcessMessageDocument to the shared
 * response list when its condition holds. None of the methods returns a result or stops the
 * others, so several can add messages to the same list. Each message pairs a CMN code with a
 * RuleIdentifier parameter that names the VR rule. Some messages point Location at a particular
 * context row, others at a fixed element path.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	
	/// <summary>
	/// International Dealings Schedule - 2017 Reporting Validator
	/// </summary>
	/// <objecttag>IDS2017Validator</objecttag>
	public partial class IDS2017Validator
	{
		// VR.PRIBEZA.IDS.440296
		protected void VRATOIDS440296 (List<DataContracts.ProcessMessageDocument> response, IDS2017 report)
		{
		  // IDS213 != true matches both false and null, so an unanswered question counts like a
		  // No. The error then needs at least one exemption-code row with IDS214 set. Example:
		  // IDS213 null and one row with IDS214 = 1 gives the error; IDS213 true gives none,
		  // whatever the rows hold.
		  if ((report.IDS213 != true) &&
				report.RPTrustExemptionCodeContextCollection != null && report.RPTrustExemptionCodeContextCollection.Any(i => i.IDS214.HasValue))
			  response.Add(new DataContracts.ProcessMessageDocument {
					Code = "CMN.PRIBEZA.IDS.440296",
					Severity = DataContracts.ProcessMessageSeverity.Error,
					Description = "Interests in foreign entities question incorrect",
					LongDescription = "If Interests in foreign entities information has been completed for transfers of property, money or services then the response to \'During the last three income years, including the current income year, did you directly or indirectly transfer property, money or services to a non-resident trust, where that non-resident trust was still in existence during that income year?\' must be \'True\'",
					Location = "/xbrli:xbrl/tns:Miscellaneous.TransferPropertyMoneyOrServices.Indicator",
					Parameters = new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {
					// RuleIdentifier repeats the VR identifier, while Code carries the CMN form of
					// the same number.
					Name = "RuleIdentifier", 
					Value = "VR.PRIBEZA.IDS.440296"}}});
		}
		
		// VR.PRIBEZA.IDS.440423
		protected void VRATOIDS440423 (List<DataContracts.ProcessMessageDocument> response, IDS2017 report)
		{
		  // Raises when IDS333 is not true yet some gain or loss amount is present: IDS336 or
		  // IDS337 in a currency-coded row, or IDS338 or IDS339 in a transaction-type row. The
		  // inner parentheses keep each null check with its own Any, so a missing collection does
		  // not stop the other one being checked.
		  if ((report.IDS333 != true) && 
				(report.RPTransactionTypeCurrencyCodeContextCollection != null && report.RPTransactionTypeCurrencyCodeContextCollection.Any(i => i.IDS336.HasValue || i.IDS337.HasValue) ||
				report.RPTransactionTypeContextCollection != null && report.RPTransactionTypeContextCollection.Any(i => i.IDS338.HasValue || i.IDS339.HasValue)))
			  response.Add(new DataContracts.ProcessMessageDocument {
					Code = "CMN.PRIBEZA.IDS.440423",
					Severity = DataContracts.ProcessMessageSeverity.Error,
					Description = "Incorrect response for foreign exchange gain or loss in relation to dealings with international related parties.",
					Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignExchangeGainLoss.Indicator",
					Parameters = new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {
					Name = "RuleIdentifier", 
					Value = "VR.PRIBEZA.IDS.440423"}}});
		}
		
		// VR.PRIBEZA.IDS.440424
		protected void VRATOIDS440424 (List<DataContracts.ProcessMessageDocument> response, IDS2017 report)
		{
		  // The converse of 440423: with IDS333 true, raises when a collection that is present has
		  // no row carrying any of its amount fields. A null collection is skipped rather than
		  // treated as empty, so when both are null no message is added. An empty list makes Any
		  // false and triggers the error.
		  if ((report.IDS333 == true) && 
				(report.RPTransactionTypeCurrencyCodeContextCollection != null && !report.RPTransactionTypeCurrencyCodeContextCollection.Any(i => i.IDS336.HasValue || i.IDS337.HasValue) ||
				report.RPTransactionTypeContextCollection != null && !report.RPTransactionTypeContextCollection.Any(i => i.IDS338.HasValue || i.IDS339.HasValue)))
			  response.Add(new DataContracts.ProcessMessageDocument {
					Code = "CMN.PRIBEZA.IDS.440424",
					Severity = DataContracts.ProcessMessageSeverity.Error,
					Description = "Foreign exchange information incomplete",
					Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignExchangeGainLoss.Indicator",
					Parameters = new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {
					// 440423 and 440424 share this Location, so both point at the indicator rather
					// than at the amount rows.
					Name = "RuleIdentifier", 
					Value = "VR.PRIBEZA.IDS.440424"}}});
		}
		
		// VR.PRIBEZA.IDS.440425
		protected void VRATOIDS440425 (List<DataContracts.ProcessMessageDocument> response, IDS2017 report)
		{
		  // The message code here is CMN.PRIBEZA.IDS.440291 while the rule identifier is 440425,
		  // so a search by either value finds this method.
		  if (HasDuplicateValues(report.IDS332Collection))
			  response.Add(new DataContracts.ProcessMessageDocument {
					Code = "CMN.PRIBEZA.IDS.440291",
					Severity = DataContracts.ProcessMessageSeverity.Error,
					Description = "Duplicate derivative code present for derivative transactions",
					LongDescription = "In derivative transactions information the same principal derivative type code has been entered more than once. Each derivative code can only appear once",
					Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartyTransactionType.Code",
					Parameters = new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {
					Name = "RuleIdentifier", 
					Value = "VR.PRIBEZA.IDS.440425"}}});
		}
		
		// VR.PRIBEZA.IDS.440426
		protected void VRATOIDS440426 (List<DataContracts.ProcessMessageDocument> response, IDS2017 report)
		{
		  // Each collection is projected to its code column, IDS360 or IDS334, or passed as null
		  // when absent. The message is added only when Count of the Union result is 4 or more.
		  if (Count(Union(report.RPTransactionTypeCurrencyCodeContextCollection == null ? (List<string>)null : report.RPTransactionTypeCurrencyCodeContextCollection.Select(f => f.IDS360), report.RPTransactionTypeContextCollection == null ? (List<string>)null : report.RPTransactionTypeContextCollection.Select(f => f.IDS334))) > 3)
			  response.Add(new DataContracts.ProcessMessageDocument {
					Code = "CMN.PRIBEZA.IDS.440426",
					Severity = DataContracts.ProcessMessageSeverity.Error,
					Description = "Duplicate derivative code present for derivative transactions",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTransactionTypeCurrencyCodeContextCollection == null ? 0 : report.RPTransactionTypeCurrencyCodeContextCollection.Last().LastOccurrenceIndex),
					Parameters = new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {
					// These two parameters carry the field names themselves as their values, not
					// codes read from the report.
					Name = "RuleIdentifier", 
					Value = "VR.PRIBEZA.IDS.440426"}, new DataContracts.ProcessMessageParameter {
					Name = "IDS360", 
					Value = "IDS360"}, new DataContracts.ProcessMessageParameter {
					Name = "IDS334", 
					Value = "IDS334"}}});
		}
		
		// VR.PRIBEZA.IDS.440427
		protected void VRATOIDS440427 (List<DataContracts.ProcessMessageDocument> response, IDS2017 report)
		{
		  // Only the IDS334 column of the transaction-type rows is checked. The Location indexes
		  // the collection with DuplicateValueIndex over the same projection, and that expression
		  // runs only inside this branch, after the duplicate check has passed.
		  if (HasDuplicateValues(report.RPTransactionTypeContextCollection == null ? (List<string>)null : report.RPTransactionTypeContextCollection.Select(f => f.IDS334)))
			  response.Add(new DataContracts.ProcessMessageDocument {
					Code = "CMN.PRIBEZA.IDS.440427",
					Severity = DataContracts.ProcessMessageSeverity.Error,
					Description = "Transaction type code has occurred more than once. Delete the duplicate code and input an alternative code",
					Location = "/xbrli:xbrl/xbrli:context[@id=\'" + report.RPTransactionTypeContextCollection[DuplicateValueIndex(report.RPTransactionTypeContextCollection.Select(f => f.IDS334))].Id + "\']",
					Parameters = new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {
					Name = "RuleIdentifier", 
					Value = "VR.PRIBEZA.IDS.440427"}}});
		}
		
		// VR.PRIBEZA.IDS.440431
		protected void VRATOIDS440431 (List<DataContracts.ProcessMessageDocument> response, IDS2017 report)
		{
		  // Counts rows per transaction type (IDS360); four rows sharing one value raise the
		  // error, three do not.
		  if (report.RPTransactionTypeCurrencyCodeContextCollection != null && report.RPTransactionTypeCurrencyCodeContextCollection.GroupBy(i => i.IDS360).Any(g => g.Count() > 3))
			  response.Add(new DataContracts.ProcessMessageDocument {
					Code = "CMN.PRIBEZA.IDS.440431",
					Severity = DataContracts.ProcessMessageSeverity.Error,
					Description = "Maximum of three currency codes per transaction type",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTransactionTypeCurrencyCodeContextCollection == null ? 0 : report.RPTransactionTypeCurrencyCodeContextCollection.Last().LastOccurrenceIndex),
					Parameters = new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {
					Name = "RuleIdentifier", 
					Value = "VR.PRIBEZA.IDS.440431"}}});
		}
		
		// VR.PRIBEZA.IDS.440433
		protected void VRATOIDS440433 (List<DataContracts.ProcessMessageDocument> response, IDS2017 report)
		{
		  // isError keeps finding a matching row apart from building the message; only the check
		  // on rowWithNoGainOrLoss sets it.
		  bool isError = false;
		  // Declared dynamic so the anonymous-type row built by the query can be held outside it
		  // and its exchangegain and exchangeLoss members read when the parameters are built.
		  dynamic rowWithNoGainOrLoss = null;
		  // Without this guard a missing collection would throw; rowWithNoGainOrLoss then stays null and no error
		  // is reported.
		  if (report.RPTransactionTypeCurrencyCodeContextCollection != null)
		  rowWithNoGainOrLoss = report.RPTransactionTypeCurrencyCodeContextCollection.Where(i => i.IDS336.GetValueOrDefault() == 0 && i.IDS337.GetValueOrDefault() == 0).Select(x => new {
					exchangegain = x.IDS336.GetValueOrDefault(), 
					exchangeLoss = x.IDS337.GetValueOrDefault()}).FirstOrDefault();
			
		  // A row matches when IDS336 and IDS337 are both zero or absent, because
		  // GetValueOrDefault reads a missing value as 0. Example: a row with IDS336 null and
		  // IDS337 0 matches; a row with IDS337 12 does not. Only the first match is kept.
		  if (rowWithNoGainOrLoss != null) {
		    isError = true;
		  }
		  
		  // The Location reads the collection without a null check; isError is only set when rowWithNoGainOrLoss
		  // was built from a non-null collection.
		  if (isError) {
		    response.Add( new DataContracts.ProcessMessageDocument {
					Code = "CMN.PRIBEZA.IDS.440433",
					Severity = DataContracts.ProcessMessageSeverity.Error,
					Description = "A foreign exchange gain or loss must be reported",
					Location = "/xbrli:xbrl/xbrli:context" + OccurrenceIndex(report.RPTransactionTypeCurrencyCodeContextCollection.Last().LastOccurrenceIndex),
					Parameters = new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {
					// The IDS336 and IDS337 parameters report the matched row's amounts, which the
					// filter above limits to zero values.
					Name = "RuleIdentifier", 
					Value = "VR.PRIBEZA.IDS.440433"}, new DataContracts.ProcessMessageParameter {
					Name = "IDS336", 
					Value = rowWithNoGainOrLoss.exchangegain.ToString()}, new DataContracts.ProcessMessageParameter {
					Name = "IDS337", 
					Value = rowWithNoGainOrLoss.exchangeLoss.ToString()}}});
		  }
		}
		
		// VR.PRIBEZA.IDS.440434
		protected void VRATOIDS440434 (List<DataContracts.ProcessMessageDocument> response, IDS2017 report)
		{
		  // Only the first row with IDS336 set is examined. The next statement repeats the same
		  // filter and takes Id, so the value and the contextRef come from the same row.
		  decimal? ids336 = report.RPTransactionTypeCurrencyCodeContextCollection == null ? (decimal?)null : report.RPTransactionTypeCurrencyCodeContextCollection.Where(i => i.IDS336.HasValue).Select(i => i.IDS336).FirstOrDefault();
		  string ids336Contextref = report.RPTransactionTypeCurrencyCodeContextCollection == null ? (string)null : report.RPTransactionTypeCurrencyCodeContextCollection.Where(i => i.IDS336.HasValue).Select(i => i.Id).FirstOrDefault();
		  // ids336.HasValue is false when the collection is null or no row has IDS336, so
		  // NotMonetary is only reached with a value. The message uses the general GEN.400011 code
		  // while RuleIdentifier names 440434.
		  if (ids336.HasValue && NotMonetary(ids336, "U", 11, 0))
			  response.Add(new DataContracts.ProcessMessageDocument {
					Code = "CMN.PRIBEZA.GEN.400011",
					Severity = DataContracts.ProcessMessageSeverity.Error,
					Description = "Field incorrect format. Exceeds maximum digits or decimals and/or contains illegal characters",
					LongDescription = "Field is in incorrect format for a monetary field. Field either exceeds maximum digits or decimals and/or contains illegal characters and/or for a signed field does not have the sign as the first character",
					Location = "/xbrli:xbrl/tns:InternationalDealings.ForeignExchangeLossesHighestNominal.Amount[@contextRef=\'" + ids336Contextref + "\']",
					Parameters = new DataContracts.ProcessMessageParameters {new DataContracts.ProcessMessageParameter {
					Name = "RuleIdentifier", 
					Value = "VR.PRIBEZA.IDS.440434"}}});
		}
	}
}
