/*
 * Validates one report by testing whether its activity-code rows carry any positive amount while
 * all of a fixed set of report-level amounts are empty. Four LINQ queries pull the first positive
 * IDS5 or IDS6 from the foreign-country rows and the first positive IDS12 or IDS13 from the
 * specified-country rows. If any of those four is positive and every listed report field is null
 * or zero, it builds one error message. That message records the four row amounts and every
 * checked report field as parameters and appends it to the caller's response list. The only state
 * touched is that list; the report is only read.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2019Validator
    {

        /// <summary>
        /// Error : IF at least one Item where element IDS5 of ForeignCountries/ForeignCountries_ActivityCode has a value greater than 0, THEN ($IP22I05_1 + $IP22I06_1 + $IP22I07_1 + $IP22I08_1 + $IP22I09_1 + $IP22I10_1 + $IP22I11_1 + $IP22I12_1 + $IP22I13_1 + $IP22I14_1 + $IP22I15_1 + $IP22I16_1 > 0);
        /// </summary>
        protected void VRATOIDS440005(List<ProcessMessageDocument> response, IDS2019 report)
        {

            // These start as null so that a missing collection leaves them null, which the later
            // "> 0" test treats as not positive; each ends up holding the first positive value
            // found, not a total.
            decimal? ForeignCountries_ActivityCode_IDS5 = null;
            decimal? ForeignCountries_ActivityCode_IDS6 = null;
            // The specified-country pair mirrors the foreign-country pair above and is filled the
            // same way from a different collection.
            decimal? SpecifiedCountries_ActivityCode_IDS12 = null;
            decimal? SpecifiedCountries_ActivityCode_IDS13 = null;

            // SelectMany throws on a null source, so both the outer collection and each inner
            // activity-code collection are checked for null before flattening.
            if (report.ForeignCountriesCollection != null)
            {
                // Rows are flattened across all countries in collection order; for example, IDS5
                // values null, 0, 250, 40 give 250, because null > 0 and 0 > 0 are both false and
                // FirstOrDefault stops at the first survivor.
                ForeignCountries_ActivityCode_IDS5 = report.ForeignCountriesCollection
                                                     .Where(i => i.ForeignCountries_ActivityCodeCollection != null)
                                                     .SelectMany(i => i.ForeignCountries_ActivityCodeCollection)
                                                     .Where(i => i.IDS5 > 0)
                                                     .Select(i => i.IDS5).FirstOrDefault();
                // IDS6 is searched independently of IDS5, so the first positive IDS6 may come from
                // a different row; the collection is enumerated again for this query.
                ForeignCountries_ActivityCode_IDS6 = report.ForeignCountriesCollection
                                                     .Where(i => i.ForeignCountries_ActivityCodeCollection != null)
                                                     .SelectMany(i => i.ForeignCountries_ActivityCodeCollection)
                                                     .Where(i => i.IDS6 > 0)
                                                     .Select(i => i.IDS6).FirstOrDefault();
            }

            // This is the same null guard as for the foreign-country collection; if it fails,
            // IDS12 and IDS13 stay null and cannot trigger the rule.
            if (report.SpecifiedCountriesCollection != null)
            {
                // FirstOrDefault on this nullable sequence yields null when no row has a positive
                // IDS12, e.g. when every value is 0, negative or missing.
                SpecifiedCountries_ActivityCode_IDS12 = report.SpecifiedCountriesCollection
                                                        .Where(i => i.SpecifiedCountries_ActivityCodeCollection != null)
                                                        .SelectMany(i => i.SpecifiedCountries_ActivityCodeCollection)
                                                        .Where(i => i.IDS12 > 0)
                                                        .Select(i => i.IDS12).FirstOrDefault();
                // IDS13 is taken from its own pass over the same rows, so IDS12 and IDS13 need not
                // come from the same row.
                SpecifiedCountries_ActivityCode_IDS13 = report.SpecifiedCountriesCollection
                                                        .Where(i => i.SpecifiedCountries_ActivityCodeCollection != null)
                                                        .SelectMany(i => i.SpecifiedCountries_ActivityCodeCollection)
                                                        .Where(i => i.IDS13 > 0)
                                                        .Select(i => i.IDS13).FirstOrDefault();
            }

            // Comparisons on nullable decimals return false when the value is null, so only a
            // positive value actually found can enter the branch; one of the four being positive
            // is enough.
            if (ForeignCountries_ActivityCode_IDS5 > 0 || ForeignCountries_ActivityCode_IDS6 > 0 || SpecifiedCountries_ActivityCode_IDS12 > 0 || SpecifiedCountries_ActivityCode_IDS13 > 0)
            {
                // All 48 report fields must be null or exactly zero for the error; a single
                // nonzero field, including a negative one such as -5, makes its clause false and
                // suppresses the message, and the && chain stops at the first such field.
                if ((!report.IDS17.HasValue || report.IDS17 == 0) &&
                (!report.IDS18.HasValue || report.IDS18 == 0) &&
                (!report.IDS22.HasValue || report.IDS22 == 0) &&
                (!report.IDS23.HasValue || report.IDS23 == 0) &&
                (!report.IDS26.HasValue || report.IDS26 == 0) &&
                (!report.IDS27.HasValue || report.IDS27 == 0) &&
                (!report.IDS31.HasValue || report.IDS31 == 0) &&
                (!report.IDS32.HasValue || report.IDS32 == 0) &&
                (!report.IDS36.HasValue || report.IDS36 == 0) &&
                (!report.IDS37.HasValue || report.IDS37 == 0) &&
                (!report.IDS40.HasValue || report.IDS40 == 0) &&
                (!report.IDS41.HasValue || report.IDS41 == 0) &&
                (!report.IDS44.HasValue || report.IDS44 == 0) &&
                (!report.IDS45.HasValue || report.IDS45 == 0) &&
                (!report.IDS48.HasValue || report.IDS48 == 0) &&
                (!report.IDS49.HasValue || report.IDS49 == 0) &&
                (!report.IDS52.HasValue || report.IDS52 == 0) &&
                (!report.IDS53.HasValue || report.IDS53 == 0) &&
                (!report.IDS56.HasValue || report.IDS56 == 0) &&
                (!report.IDS57.HasValue || report.IDS57 == 0) &&
                (!report.IDS60.HasValue || report.IDS60 == 0) &&
                (!report.IDS61.HasValue || report.IDS61 == 0) &&
                (!report.IDS64.HasValue || report.IDS64 == 0) &&
                (!report.IDS65.HasValue || report.IDS65 == 0) &&
                (!report.IDS68.HasValue || report.IDS68 == 0) &&
                (!report.IDS69.HasValue || report.IDS69 == 0) &&
                (!report.IDS72.HasValue || report.IDS72 == 0) &&
                (!report.IDS73.HasValue || report.IDS73 == 0) &&
                (!report.IDS76.HasValue || report.IDS76 == 0) &&
                (!report.IDS77.HasValue || report.IDS77 == 0) &&
                (!report.IDS82.HasValue || report.IDS82 == 0) &&
                (!report.IDS83.HasValue || report.IDS83 == 0) &&
                (!report.IDS89.HasValue || report.IDS89 == 0) &&
                (!report.IDS90.HasValue || report.IDS90 == 0) &&
                (!report.IDS93.HasValue || report.IDS93 == 0) &&
                (!report.IDS94.HasValue || report.IDS94 == 0) &&
                (!report.IDS102.HasValue || report.IDS102 == 0) &&
                (!report.IDS103.HasValue || report.IDS103 == 0) &&
                (!report.IDS106.HasValue || report.IDS106 == 0) &&
                (!report.IDS107.HasValue || report.IDS107 == 0) &&
                (!report.IDS110.HasValue || report.IDS110 == 0) &&
                (!report.IDS111.HasValue || report.IDS111 == 0) &&
                (!report.IDS114.HasValue || report.IDS114 == 0) &&
                (!report.IDS115.HasValue || report.IDS115 == 0) &&
                (!report.IDS118.HasValue || report.IDS118 == 0) &&
                (!report.IDS119.HasValue || report.IDS119 == 0) &&
                (!report.IDS124.HasValue || report.IDS124 == 0) &&
                (!report.IDS125.HasValue || report.IDS125 == 0)
                )
                {
                    // The message carries a fixed code, error severity, descriptive text and a
                    // rule-identifier parameter set through the collection initializer; further
                    // parameters are appended below. The location is a constant path and does not
                    // change with which collection supplied the triggering value.
                    var error = new ProcessMessageDocument
                    {
                        Code = "CMN.PRIBEZA.IDS.440005",
                        Severity = ProcessMessageSeverity.Error,
                        Description = @"Expenditure and revenue information incomplete",
                        LongDescription = @"If an expenditure or revenue amount is completed 'Did you have dealings with international related parties?' or 'Did you have dealings with international related parties located in specified countries?', there must be at least one expenditure or revenue amount greater than zero at ''Did you have any international related party dealings involving tangible property of a revenue nature?' or 'Did you have any international related party dealings involving royalties or licence fees?' or 'Did you have any international related party dealings involving rent or leasing? or 'Did you have any service arrangements with international related parties?' or 'Did you have any derivative transactions with international related parties?' or 'Did you enter into any debt factoring or securitisation arrangements with international related parties? or 'Did you have any dealings of a financial nature other than those listed with international related parties?' or Did you have any other international related party dealings of a revenue nature not reported?'",
                        Parameters = new ProcessMessageParameters { new ProcessMessageParameter { Name = "RuleIdentifier", Value = "VR.PRIBEZA.IDS.440005"} }
                        , Location = @"/xbrli:xbrl/tns:ForeignCountries/tns:ActivityCode"
                    };

                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS5", Value = "IDS5" });
                    // GetValueOrDefault turns a null amount into 0, so a collection with no
                    // positive row reports "0" here; decimal.ToString formats with the current
                    // culture.
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS6", Value = ForeignCountries_ActivityCode_IDS6.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS12", Value = SpecifiedCountries_ActivityCode_IDS12.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS13", Value = SpecifiedCountries_ActivityCode_IDS13.GetValueOrDefault().ToString() });

                    // The report fields follow the same order as the emptiness check above; each
                    // of them is null or zero whenever this code runs, and a null is reported as
                    // its type's default value.
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS17", Value = report.IDS17.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS18", Value = report.IDS18.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS22", Value = report.IDS22.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS23", Value = report.IDS23.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS26", Value = report.IDS26.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS27", Value = report.IDS27.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS31", Value = report.IDS31.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS32", Value = report.IDS32.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS36", Value = report.IDS36.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS37", Value = report.IDS37.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS40", Value = report.IDS40.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS41", Value = report.IDS41.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS44", Value = report.IDS44.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS45", Value = report.IDS45.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS48", Value = report.IDS48.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS49", Value = report.IDS49.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS52", Value = report.IDS52.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS53", Value = report.IDS53.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS56", Value = report.IDS56.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS57", Value = report.IDS57.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS60", Value = report.IDS60.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS61", Value = report.IDS61.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS64", Value = report.IDS64.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS65", Value = report.IDS65.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS68", Value = report.IDS68.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS69", Value = report.IDS69.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS72", Value = report.IDS72.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS73", Value = report.IDS73.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS76", Value = report.IDS76.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS77", Value = report.IDS77.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS82", Value = report.IDS82.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS83", Value = report.IDS83.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS89", Value = report.IDS89.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS90", Value = report.IDS90.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS93", Value = report.IDS93.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS94", Value = report.IDS94.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS102", Value = report.IDS102.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS103", Value = report.IDS103.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS106", Value = report.IDS106.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS107", Value = report.IDS107.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS110", Value = report.IDS110.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS111", Value = report.IDS111.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS114", Value = report.IDS114.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS115", Value = report.IDS115.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS118", Value = report.IDS118.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS119", Value = report.IDS119.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS124", Value = report.IDS124.GetValueOrDefault().ToString() });
                    error.Parameters.Add(new ProcessMessageParameter { Name = "IDS125", Value = report.IDS125.GetValueOrDefault().ToString() });


                    // At most one message is added per call, and nothing is added when either
                    // check fails; the caller must pass a non-null list and report, since both are
                    // used without null checks.
                    response.Add(error);
                }
            }
        }
    }
}
