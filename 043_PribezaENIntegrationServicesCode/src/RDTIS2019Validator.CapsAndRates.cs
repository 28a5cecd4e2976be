/*
 * Holds the class-wide expenditure and refundable caps, a premium rate, and a static cache of
 * process message documents keyed by string.
 */
using DataContracts;
using System;
using System.Collections.Generic;

namespace Pribeza.EN.IntegrationServices.CodeGenerationRDTIS {
    public partial class RDTIS2019Validator {
        /// <summary>
        /// Parsing with NumberStyles.Number accepts the thousands separators in the literal.
        /// </summary>
        static Int32 expenditureCap = Int32.Parse("150,000,000", System.Globalization.NumberStyles.Number);
        static Int32 refundableCap = Int32.Parse("4,000,000", System.Globalization.NumberStyles.Number);
        static Decimal refundablePremium = .135m;
        /// <summary>
        /// Static, so every validator instance shares this one dictionary.
        /// </summary>
        private static Dictionary<String, ProcessMessageDocument> _processMessageDocuments = new Dictionary<String, ProcessMessageDocument>();
    }
}
