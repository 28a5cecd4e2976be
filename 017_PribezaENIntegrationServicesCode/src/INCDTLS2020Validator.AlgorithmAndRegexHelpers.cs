/*
 * Provides static check-digit tests for identifier strings, and helpers that the rest of the
 * validator calls while evaluating rules. Each Fails method trims its input, requires plain digits
 * of a set length, then compares a weighted digit sum against its check rule. A null input returns
 * false, so the test is not failed, while empty, non-digit or wrong-length text fails. The other
 * helpers turn nullable or textual values into decimals, map letter flags to regex options, and
 * format occurrence suffixes.
 */
using System;

namespace Pribeza.EN.IntegrationServices.CodeGenerationINCDTLS
{
    public partial class INCDTLS2020Validator
    {
        public INCDTLS2020 ConsumedReport { get; private set; }
        
        private static bool FailsABNAlgorithm(string abn)
        {
            if (abn == null) return false;
            abn = abn.Trim();

            decimal num;
            // NumberStyles.None accepts only digits, so signs, spaces inside, separators and the
            // empty string all fail here.
            if (!decimal.TryParse(abn, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out num))  
                return true;
            if (abn.Length != 11) 
                return true;

            // The first digit is reduced by one and weighted 10, and the rest are weighted 1, 3, 5
            // up to 19. The sum must divide by 89. For example, a leading 5 contributes 10×4 = 40.
            return ((10*(int.Parse(abn.Substring(0, 1)) - 1) +
                     (int.Parse(abn.Substring(1, 1)) +
                      (3*int.Parse(abn.Substring(2, 1)) +
                       (5*int.Parse(abn.Substring(3, 1)) +
                        (7*int.Parse(abn.Substring(4, 1)) +
                         (9*int.Parse(abn.Substring(5, 1)) +
                          (11*int.Parse(abn.Substring(6, 1)) +
                           (13*int.Parse(abn.Substring(7, 1)) +
                            (15*int.Parse(abn.Substring(8, 1)) +
                             (17*int.Parse(abn.Substring(9, 1)) + (19*int.Parse(abn.Substring(10, 1))))))))))))))%89 !=
                    0;
        }

        private static bool FailsACNAlgorithm(string acn)
        {
            if (acn == null) return false;
            acn = acn.Trim();

            decimal num;
            if (!decimal.TryParse(acn, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out num))
                return true;
            if (acn.Length != 9)
                return true;
            // The first eight digits are weighted 8 down to 1, and the ninth digit is the check
            // digit.
            var weightedTotal = (8*int.Parse(acn.Substring(0, 1)) +
                                 (7*int.Parse(acn.Substring(1, 1)) +
                                  (6*int.Parse(acn.Substring(2, 1)) +
                                   (5*int.Parse(acn.Substring(3, 1)) +
                                    (4*int.Parse(acn.Substring(4, 1)) +
                                     (3*int.Parse(acn.Substring(5, 1)) +
                                      (2*int.Parse(acn.Substring(6, 1)) + int.Parse(acn.Substring(7, 1)))))))));
            var checkDigit = int.Parse(acn.Substring(8, 1));
            decimal remainder = weightedTotal%10;
            // This is the amount needed to reach the next multiple of ten. A total of 42 leaves
            // remainder 2, so the check digit must be 8. A total of 40 gives (10-0)%10 = 0.
            var nextMultipleOfTen = (10 - remainder)%10;
            return nextMultipleOfTen != checkDigit;
        }

        private static bool FailsTFNAlgorithm(string tfn)
        {
            if (tfn == null) return false;
            tfn = tfn.Trim();
            // Leading zeros are removed before the length check, so an all-zero input becomes
            // empty and fails the parse below.
            tfn = System.Text.RegularExpressions.Regex.Replace(tfn, @"^0+", "");

            decimal num;
            if (!decimal.TryParse(tfn, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out num))
                return true;
            if (tfn.Length < 8)
                return true;

            // The first seven digits are weighted 1, 4, 3, 7, 5, 8, 6. The eighth digit's weight
            // depends on the length: 10 for eight digits, 9 for nine digits, where the ninth is
            // weighted 10.
            var weightedTotal = int.Parse(tfn.Substring(0, 1)) + (4*int.Parse(tfn.Substring(1, 1))) +
                                (3*int.Parse(tfn.Substring(2, 1))) +
                                (7*int.Parse(tfn.Substring(3, 1))) + (5*int.Parse(tfn.Substring(4, 1))) +
                                (8*int.Parse(tfn.Substring(5, 1))) + (6*int.Parse(tfn.Substring(6, 1)));
            var weightedTotalNine = 9*int.Parse(tfn.Substring(7, 1));

            if (tfn.Length == 8)
            {
                var weightedTotalTen = 10*int.Parse(tfn.Substring(7, 1));

                return (weightedTotal + weightedTotalTen)%11 != 0;
            }
            if (tfn.Length == 9)
            {
                var weightedTotalTen = 10*int.Parse(tfn.Substring(8, 1));

                return (weightedTotal + weightedTotalNine + weightedTotalTen)%11 != 0;
            }

            // More than nine digits after stripping zeros always fails.
            return true;
        }

        private static decimal ConditionalValue(bool expression, decimal? trueVal, decimal? falseVal)
        {
            // A null on the chosen branch yields 0, so callers always get a number.
            return expression ? trueVal ?? 0 : falseVal ?? 0;
        }

        private static decimal AsNumeric(string value)
        {
            decimal d;
            // The parse result is ignored and the current culture is used. Unparseable or null
            // text gives 0.
            decimal.TryParse(value, out d);
            return d;
        }

        private static bool RegexMatch(int? field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        private static bool RegexMatch(string field, string expression, string flags = "")
        {
            return IsMatch(field, expression, GetRegexOption(flags));
        }

        private static System.Text.RegularExpressions.RegexOptions GetRegexOption(string flags)
        {
            var option = System.Text.RegularExpressions.RegexOptions.None;

            // Each flag letter adds one option, and unrecognised letters are ignored. For example,
            // "im" gives IgnoreCase | Multiline.
            var chars = flags.ToCharArray();
            foreach (var c in chars)
            {
                switch (c)
                {
                    case 'i':
                        option |= System.Text.RegularExpressions.RegexOptions.IgnoreCase;
                        break;

                    case 'm':
                        option |= System.Text.RegularExpressions.RegexOptions.Multiline;
                        break;

                    case 's':
                        option |= System.Text.RegularExpressions.RegexOptions.Singleline;
                        break;

                    case 'n':
                        option |= System.Text.RegularExpressions.RegexOptions.ExplicitCapture;
                        break;

                    case 'x':
                        option |= System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace;
                        break;
                }
            }

            return option;
        }

        private static string Substring(object field, int start, int length)
        {
            // The field's text form is cut, so numeric fields are sliced by their digits.
            return field.ToString().Substring(start, length);
        }

        public string OccurrenceIndex(int occurrenceIndex)
        {
            // Zero or negative indexes give an empty suffix, so 0 gives "" and 3 gives "[3]".
            return (occurrenceIndex <= 0 ? "" : "[" + occurrenceIndex + "]");
        }
    }
}
