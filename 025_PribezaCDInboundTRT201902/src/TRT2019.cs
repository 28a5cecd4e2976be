using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationTRT
{
    /// <summary>
    /// The TRT 2019 report that TRT2019Consumer fills, as the cross-form checks read it: the
    /// reporting party's TFN and the ids of the contexts their locations name, and the TRT labels
    /// they compare with the schedules. TRT32 and OtherDeductionsCollection (TRT129) stay unset: no
    /// part of the project names their elements.
    /// </summary>
    public class TRT2019
    {
        public string RPIdentifierTFN;
        public string RPJAUSId;
        public string RPJAUSPrimId;
        public string RPJFOREIGNId;
        public string RPJFOREIGNCFCLCId;
        public string RPJFOREIGNCFCUCId;

        public int? TRT1;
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
        public decimal? TRT182;
        public decimal? TRT183;
        public decimal? TRT356;
        public decimal? TRT357;
        public bool? TRT449;
        public decimal? TRT470;
        public decimal? TRT475;
        public bool? TRT487;

        public List<OtherDeductions> OtherDeductionsCollection;

        public class OtherDeductions
        {
            public decimal? TRT129;
        }
    }
}
