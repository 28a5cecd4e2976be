/*
 * Provides a public static lookup from string codes to double values, seeded with one entry; the
 * constructor does nothing.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIITR
{
    public class DeductionMedianRates
    {
        public DeductionMedianRates()
        {
        }
        public static Dictionary<string, double> deductionMedianRates = new Dictionary<string, double>()
        {
        {"9990", 0}
        };

    }
}
