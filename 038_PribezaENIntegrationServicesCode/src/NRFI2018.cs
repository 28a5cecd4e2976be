/*
 * Holds the values pulled out of one NRFI XBRL report as plain public fields.
 * NRFI2018Consumer.Consume fills them. The RP fields come from the matching reporting-party
 * contexts. The NRFI fields come from facts found under fixed element names. Nullable fields stay
 * null when a fact is absent or nil.
 */
using System;
using System.Collections.Generic;
using Au.Gov.Sbr.Xbrl.Document;
using System.Xml.Serialization;

namespace Pribeza.EN.IntegrationServices.CodeGenerationNRFI
{
    public class NRFI2018
    {
        public string RPId;
        public bool RPExists;
        public int RPCount;
        /// <summary>
        /// One-based position of the first matching context in the document's context array, so the
        /// first context gives 1; zero means none matched.
        /// </summary>
        public int RPOccurrenceIndex;
        public int RPLastOccurrenceIndex;
        public string RPIdentifier;
        public string RPIdentifierScheme;
        public string RPIdentifierTFN;
        public DateTime? RPStartDate;
        public DateTime? RPEndDate;
        public DateTime? NRFI29 ; 
        public DateTime? NRFI30 ; 
        public string NRFI31 ;
        /// <summary>
        /// Only the repeating field: Consume adds every non-nil country code found, in reporting
        /// order.
        /// </summary>
        public List<string> NRFI1Collection;
        public string NRFI33 ;
        public string NRFI2 ;
        public string NRFI3 ;
        public decimal? NRFI4 ;
        public string NRFI5 ;
        public string NRFI6 ;
        public int? NRFI7 ;
        public DateTime? NRFI8 ;
        public DateTime? NRFI9 ;
        public decimal? NRFI10 ;
        public decimal? NRFI11 ;
        public decimal? NRFI12 ;
        public decimal? NRFI13 ;
        public decimal? NRFI14 ;
        public decimal? NRFI15 ;
        public decimal? NRFI16 ;
        public decimal? NRFI17 ;
        public decimal? NRFI18 ;
        public decimal? NRFI19 ;
        public decimal? NRFI20 ;
        public decimal? NRFI21 ;
        public decimal? NRFI22 ;
        public decimal? NRFI23 ;
        public decimal? NRFI24 ;
        public decimal? NRFI25 ;
        public decimal? NRFI26 ;
        public decimal? NRFI27 ;
        public decimal? NRFI28 ;
        public decimal? NRFI32 ;
    }
}
