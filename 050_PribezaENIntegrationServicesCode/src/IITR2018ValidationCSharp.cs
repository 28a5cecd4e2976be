/*
 * Groups an IITR2018 parent document with lists of child documents of six other kinds, so that
 * cross-form checks can reach them all through one object, and keeps a static table of double
 * rates keyed by string codes.
 */
namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR {
    using System.Collections.Generic;
    using System.Xml.XPath;
    using DAO = Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
    using Pribeza.EN.IntegrationServices.CodeGenerationCGTS;
    using DAO1 = Pribeza.EN.IntegrationServices.CodeGenerationDIDS;
    using Pribeza.EN.IntegrationServices.CodeGenerationDIDS;
    using DAO2 = Pribeza.EN.IntegrationServices.CodeGenerationNRFI;
    using Pribeza.EN.IntegrationServices.CodeGenerationNRFI;
    using DAO3 = Pribeza.EN.IntegrationServices.CodeGenerationPSS;
    using Pribeza.EN.IntegrationServices.CodeGenerationPSS;
    using DAO4 = Pribeza.EN.IntegrationServices.CodeGenerationRS;
    using Pribeza.EN.IntegrationServices.CodeGenerationRS;
    using DAO5 = Pribeza.EN.IntegrationServices.CodeGenerationWRE;
    using Pribeza.EN.IntegrationServices.CodeGenerationWRE;
    using DAO6 = Pribeza.EN.IntegrationServices.CodeGenerationIITR;
    using Pribeza.EN.IntegrationServices.CodeGenerationIITR;
    public class DeductionMedianRates {
        public DeductionMedianRates() {
        }

        /// <summary>
        /// This is a public static dictionary that can be changed, so any entries added at run time
        /// are seen by every user of the class; it starts with one code mapped to zero.
        /// </summary>
        public static Dictionary<string, double> deductionMedianRates = new Dictionary<string, double>() {
            {"9990", 0}};
    }

    public class IITR2018Crossform {
        /// <summary>
        /// The constructor assigns nothing, so the parent and every child list start null and must
        /// be set before use.
        /// </summary>
        public IITR2018 iitrParentDocument;
         
        public List<DAO.CGTS2018> cgtsChildDocuments;

        public List<DAO1.DIDS2018> didsChildDocuments;

        public List<DAO2.NRFI2018> nrfiChildDocuments;

        public List<DAO3.PSS2018> pssChildDocuments;

        public List<DAO4.RS2018> rsChildDocuments;

        /// <summary>
        /// This child kind uses the 2017 type, while all the others use 2018 types.
        /// </summary>
        public List<DAO5.WRE2017> wreChildDocuments;

        public IITR2018Crossform() {
        }
    }
}
