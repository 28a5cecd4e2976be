/*
 * Bundles one parent IITR2019 document with lists of child documents of seven other form types, so
 * the parent and its children are held together in one object.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    public class IITR2019Crossform
    {
        //Cross-form Parent and Child Declarations
        public IITR2019 iitrParentDocument;
        /// <summary>
        /// None of these fields has an initializer, so the parent and each list stay null until a
        /// caller assigns them.
        /// </summary>
        public List<Pribeza.EN.IntegrationServices.CodeGenerationCGTS.CGTS2018> cgtsChildDocuments;
        public List<Pribeza.EN.IntegrationServices.CodeGenerationDDCTNS.DDCTNS2019> ddctnsChildDocuments;
        public List<Pribeza.EN.IntegrationServices.CodeGenerationNRFI.NRFI2018> nrfiChildDocuments;
        public List<Pribeza.EN.IntegrationServices.CodeGenerationPSS.PSS2018> pssChildDocuments;
        public List<Pribeza.EN.IntegrationServices.CodeGenerationRNTLPRPTY.RNTLPRPTY2019> rntlprptyChildDocuments;
        public List<Pribeza.EN.IntegrationServices.CodeGenerationRS.RS2018> rsChildDocuments;
        public List<Pribeza.EN.IntegrationServices.CodeGenerationWRE.WRE2017> wreChildDocuments;

    }
}
