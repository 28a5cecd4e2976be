namespace Pribeza.EN.IntegrationServices.CodeGenerationINCDTLS
{
    using DataContracts;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This class is used to write all the validation for INCDTLS2020 message.
    /// </summary>
    public partial class INCDTLS2020Validator
    {
        #region constants

        /// <summary>
        /// The lump sum pay threshold for the life or death benefit ETP cap.
        /// </summary>
        private static readonly decimal EtpCapForLifeDeathBenefitThreshold = 210000m;

        /// <summary>
        /// The taxable component rate of lump sum pay (32%).
        /// </summary>
        private static readonly decimal EtpTaxableComponent = 0.32m;

        #endregion

        #region static


        /// <summary>
        /// list of australian country codes
        /// </summary>
        private static readonly string[] _australianCountryCodes = { "au", "cc", "cx", "nf" };

        /// <summary>
        /// dictionary containing australian country codes
        /// </summary>
        private static readonly Dictionary<string, string> _australianCountryCodesDictionary = new List<string>(_australianCountryCodes).ToDictionary(c => c);

        /// <summary>
        /// dictionary containing australian and tl country codes
        /// </summary>
        private static readonly Dictionary<string, string> _australianAndTlCountryCodesDictionary = new List<string>(_australianCountryCodes) { "tl" }.ToDictionary(c => c);

        /// <summary>
        /// dictionary containing australian and hm country codes
        /// </summary>
        private static readonly Dictionary<string, string> _australianAndHmCountryCodesDictionary = new List<string>(_australianCountryCodes) { "hm" }.ToDictionary(c => c);

        /// <summary>
        /// Dictionary containing all the process message documents
        /// </summary>
        private static Dictionary<string, ProcessMessageDocument> _processMessageDocuments = new Dictionary<string, ProcessMessageDocument>();
        #endregion
    }
}
