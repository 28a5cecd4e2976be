/*
 * Holds the values read from one return as public fields with no logic of their own. Each TRT
 * label is nullable (string, int?, decimal? or bool?), so a fact missing from the instance stays
 * null rather than reading as zero or false. The Id fields hold the id of the first context in a
 * dimension group, not a reported value.
 */
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    /// <summary>
    /// The TRT 2020 report as its readers use it: the consumer's tuple checks (INTExists) and the
    /// cross-form checks against the schedules (the reporting party's identifiers, period and
    /// context ids, and the TRT labels they compare), filled by TRT2020Consumer.Consume.
    /// </summary>
    public class TRT2020
    {
        /// <summary>
        /// True when at least one intermediary context was found; not nullable, so false means
        /// there were none.
        /// </summary>
        public bool INTExists;

        /// <summary>
        /// Set only when the first reporting-party context uses the tfn entity scheme; otherwise
        /// null, even if that context exists.
        /// </summary>
        public string RPIdentifierTFN;
        /// <summary>
        /// Start and end of the first reporting-party context's duration period.
        /// </summary>
        public DateTime? RPStartDate;
        public DateTime? RPEndDate;
        public string RPJAUSId;
        public string RPJAUSPrimId;
        public string RPJFOREIGNId;
        public string RPJFOREIGNCFCLCId;
        public string RPJFOREIGNCFCUCId;
        public string INTIdentifierABN;

        public int? TRT1;
        public string TRT6;
        public string TRT7;
        public string TRT8;
        public string TRT9;
        public string TRT14;
        public int? TRT28;
        public string TRT29;
        public int? TRT30;
        public string TRT31;
        public string TRT32;
        public bool? TRT44;
        public decimal? TRT46;
        public decimal? TRT47;
        public decimal? TRT49;
        public decimal? TRT73;
        public decimal? TRT89;
        public decimal? TRT90;
        public decimal? TRT91;
        public decimal? TRT92;
        public bool? TRT131;
        public decimal? TRT133;
        public decimal? TRT134;
        public decimal? TRT136;
        public bool? TRT138;
        public decimal? TRT140;
        public decimal? TRT144;
        public decimal? TRT145;
        public bool? TRT148;
        public bool? TRT151;
        public decimal? TRT182;
        public decimal? TRT183;
        public decimal? TRT356;
        public decimal? TRT357;
        public string TRT365;
        public string TRT366;
        public bool? TRT449;
        public decimal? TRT470;
        public decimal? TRT475;
        public bool? TRT487;

        /// <summary>
        /// No initializer, so it is null until something assigns it; check before iterating.
        /// </summary>
        public List<OtherDeductions> OtherDeductionsCollection;

        public class OtherDeductions
        {
            public decimal? TRT129;
        }
    }
}
