#pragma warning disable 1591

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    using System.Linq;
    using System.Collections.Generic;

    public partial class IDS2021Validator
    {
        /// <summary>
        /// Appends at most one message to response and returns nothing, so the caller sees the
        /// outcome only through the list it passed in. Both arguments are used with no null check:
        /// a null report fails on the first collection access, and a null response fails on the
        /// Add.
        /// </summary>
        protected void VRATOIDS440005(System.Collections.Generic.List<DataContracts.ProcessMessageDocument> response, IDS2021 report)
        {
            // Each local keeps the first positive value found for its field, or null. A value
            // stays null when its collection is missing, when every parent's child list is null,
            // or when no child has a value above zero.
            decimal? firstPositiveIDS5 = null;
            decimal? firstPositiveIDS6 = null;
            decimal? firstPositiveIDS12 = null;
            decimal? firstPositiveIDS13 = null;

            // Use temporary variable to cache return value of each predicate clause
            if (report.ForeignCountriesCollection != null) {
                // The first Where drops parents whose child list is null, so SelectMany never
                // flattens a null list. A null IDS5 is treated as 0 and filtered out.
                // FirstOrDefault gives null when nothing is left. Example: child IDS5 values null,
                // 0, 250, 40 in that order give 250, the first positive value and not the largest.
                firstPositiveIDS5 = report.ForeignCountriesCollection.Where(i=>i.ForeignCountries_ActivityCodeCollection != null).SelectMany(i => i.ForeignCountries_ActivityCodeCollection).Where(i => (i.IDS5 ?? 0) > 0).Select(i => i.IDS5).FirstOrDefault();
            // Each query walks the whole collection again on its own. The IDS6 value can therefore
            // come from a different parent or child than the IDS5 value.
            firstPositiveIDS6 = report.ForeignCountriesCollection.Where(i=>i.ForeignCountries_ActivityCodeCollection != null).SelectMany(i => i.ForeignCountries_ActivityCodeCollection).Where(i => (i.IDS6 ?? 0) > 0).Select(i => i.IDS6).FirstOrDefault();
            }

            // Use temporary variable to cache return value of each predicate clause
            if (report.SpecifiedCountriesCollection != null) {
                // Follows the same pattern over the specified-countries collection and its child
                // lists. When that collection is null, IDS12 and IDS13 stay null, whatever the
                // foreign-countries scan found.
                firstPositiveIDS12 = report.SpecifiedCountriesCollection.Where(i=>i.SpecifiedCountries_ActivityCodeCollection != null).SelectMany(i => i.SpecifiedCountries_ActivityCodeCollection).Where(i => (i.IDS12 ?? 0) > 0).Select(i => i.IDS12).FirstOrDefault();
            firstPositiveIDS13 = report.SpecifiedCountriesCollection.Where(i=>i.SpecifiedCountries_ActivityCodeCollection != null).SelectMany(i => i.SpecifiedCountries_ActivityCodeCollection).Where(i => (i.IDS13 ?? 0) > 0).Select(i => i.IDS13).FirstOrDefault();
            }
            // This if has no braces, so it controls only the if statement that follows. A positive
            // value in any one of the four fields is enough. The queries only return values above
            // zero, so each test here works as a not-null check. Example: if only IDS13 found 10,
            // the test passes.
            if (((firstPositiveIDS5 ?? 0)>0)||((firstPositiveIDS6 ?? 0)>0)||((firstPositiveIDS12 ?? 0)>0)||((firstPositiveIDS13 ?? 0)>0))
            if ((report.IDS17 == null || report.IDS17 == 0)&&(report.IDS18 == null || report.IDS18 == 0)&&(report.IDS22 == null || report.IDS22 == 0)&&(report.IDS23 == null || report.IDS23 == 0)&&(report.IDS26 == null || report.IDS26 == 0)&&(report.IDS27 == null || report.IDS27 == 0)&&(report.IDS31 == null || report.IDS31 == 0)&&(report.IDS32 == null || report.IDS32 == 0)&&(report.IDS36 == null || report.IDS36 == 0)&&(report.IDS37 == null || report.IDS37 == 0)&&(report.IDS40 == null || report.IDS40 == 0)&&(report.IDS41 == null || report.IDS41 == 0)&&(report.IDS44 == null || report.IDS44 == 0)&&(report.IDS45 == null || report.IDS45 == 0)&&(report.IDS48 == null || report.IDS48 == 0)&&(report.IDS49 == null || report.IDS49 == 0)&&(report.IDS52 == null || report.IDS52 == 0)&&(report.IDS53 == null || report.IDS53 == 0)&&(report.IDS56 == null || report.IDS56 == 0)&&(report.IDS57 == null || report.IDS57 == 0)&&(report.IDS60 == null || report.IDS60 == 0)&&(report.IDS61 == null || report.IDS61 == 0)&&(report.IDS64 == null || report.IDS64 == 0)&&(report.IDS65 == null || report.IDS65 == 0)&&(report.IDS68 == null || report.IDS68 == 0)&&(report.IDS69 == null || report.IDS69 == 0)&&(report.IDS72 == null || report.IDS72 == 0)&&(report.IDS73 == null || report.IDS73 == 0)&&(report.IDS76 == null || report.IDS76 == 0)&&(report.IDS77 == null || report.IDS77 == 0)&&(report.IDS82 == null || report.IDS82 == 0)&&(report.IDS83 == null || report.IDS83 == 0)&&(report.IDS89 == null || report.IDS89 == 0)&&(report.IDS90 == null || report.IDS90 == 0)&&(report.IDS93 == null || report.IDS93 == 0)&&(report.IDS94 == null || report.IDS94 == 0)&&(report.IDS102 == null || report.IDS102 == 0)&&(report.IDS103 == null || report.IDS103 == 0)&&(report.IDS106 == null || report.IDS106 == 0)&&(report.IDS107 == null || report.IDS107 == 0)&&(report.IDS110 == null || report.IDS110 == 0)&&(report.IDS111 == null || report.IDS111 == 0)&&(report.IDS114 == null || report.IDS114 == 0)&&(report.IDS115 == null || report.IDS115 == 0)&&(report.IDS118 == null || report.IDS118 == 0)&&(report.IDS119 == null || report.IDS119 == 0)&&(report.IDS124 == null || report.IDS124 == 0)&&(report.IDS125 == null || report.IDS125 == 0))
            {
                // The message uses Error severity, and its Parameters collection initializer adds
                // the RuleIdentifier entry first. Code, Description, LongDescription and Location
                // are fixed text, so they stay the same whichever field triggered the rule.
                response.Add(new DataContracts.ProcessMessageDocument
                { 
                    Code = "CMN.PRIBEZA.IDS.440005",
                    Severity = DataContracts.ProcessMessageSeverity.Error,
                    Description = "Expenditure and revenue information incomplete",
                    LongDescription = "If an expenditure or revenue amount is completed 'Did you have dealings with international related parties?' or 'Did you have dealings with international related parties located in specified countries?', there must be at least one expenditure or revenue amount greater than zero at ''Did you have any international related party dealings involving tangible property of a revenue nature?' or 'Did you have any international related party dealings involving royalties or licence fees?' or 'Did you have any international related party dealings involving rent or leasing? or 'Did you have any service arrangements with international related parties?' or 'Did you have any derivative transactions with international related parties?' or 'Did you enter into any debt factoring or securitisation arrangements with international related parties? or 'Did you have any dealings of a financial nature other than those listed with international related parties?' or Did you have any other international related party dealings of a revenue nature not reported?'",
                    Location = "/xbrli:xbrl/tns:ForeignCountries/tns:ActivityCode",
                    Parameters = new DataContracts.ProcessMessageParameters{
                    new DataContracts.ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440005" }}
                });
                // Each following append reaches the new message through response[response.Count -
                // 1]. This works only because the Add above is the last change to the list, so
                // nothing may be added to response between that Add and these lines.
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS5", Value = "IDS5" });
                // GetValueOrDefault turns a null into zero, so a missing value gives the text of
                // zero and not an empty string. ToString with no arguments formats the number
                // using the current culture.
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS6", Value = firstPositiveIDS6.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS12", Value = firstPositiveIDS12.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS13", Value = firstPositiveIDS13.GetValueOrDefault().ToString()});
                // These report fields follow the same order as the condition above. The message
                // only exists when every one of them is null or zero, so each value written here
                // is the text of a zero value.
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS17", Value = report.IDS17.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS18", Value = report.IDS18.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS22", Value = report.IDS22.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS23", Value = report.IDS23.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS26", Value = report.IDS26.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS27", Value = report.IDS27.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS31", Value = report.IDS31.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS32", Value = report.IDS32.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS36", Value = report.IDS36.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS37", Value = report.IDS37.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS40", Value = report.IDS40.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS41", Value = report.IDS41.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS44", Value = report.IDS44.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS45", Value = report.IDS45.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS48", Value = report.IDS48.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS49", Value = report.IDS49.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS52", Value = report.IDS52.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS53", Value = report.IDS53.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS56", Value = report.IDS56.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS57", Value = report.IDS57.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS60", Value = report.IDS60.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS61", Value = report.IDS61.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS64", Value = report.IDS64.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS65", Value = report.IDS65.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS68", Value = report.IDS68.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS69", Value = report.IDS69.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS72", Value = report.IDS72.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS73", Value = report.IDS73.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS76", Value = report.IDS76.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS77", Value = report.IDS77.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS82", Value = report.IDS82.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS83", Value = report.IDS83.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS89", Value = report.IDS89.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS90", Value = report.IDS90.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS93", Value = report.IDS93.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS94", Value = report.IDS94.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS102", Value = report.IDS102.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS103", Value = report.IDS103.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS106", Value = report.IDS106.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS107", Value = report.IDS107.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS110", Value = report.IDS110.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS111", Value = report.IDS111.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS114", Value = report.IDS114.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS115", Value = report.IDS115.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS118", Value = report.IDS118.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS119", Value = report.IDS119.GetValueOrDefault().ToString()});
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS124", Value = report.IDS124.GetValueOrDefault().ToString()});
                // This is the last append. The message's parameters now hold the rule identifier,
                // then the four entries taken from the collections, then the 48 report fields in
                // ascending numeric order.
                response[response.Count - 1].Parameters.Add(new DataContracts.ProcessMessageParameter { Name = "IDS125", Value = report.IDS125.GetValueOrDefault().ToString()});
            }
        }
    }
}
