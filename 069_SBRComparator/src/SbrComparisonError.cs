/*
 * Holds the result records of a comparison. Each SBRComparisonError stores the error type, whether
 * the fact is missing from A, and the paired values. SbrComparisonErrorList is a plain list that
 * AddError fills in call order, so a comparison yields facts missing in A, then facts missing in
 * B, then value differences. SBRComparisonErrorFlatFormat copies one error's key, name, values and
 * context references into a single flat object.
 */
using System.Collections.Generic;

namespace SBRComparator
{
    public class SBRComparisonError
    {
        public ComparisonErrorType ComparisonErrorType { get; set; }
        /// <summary>
        /// Only meaningful for MissingElement errors; false means the fact is missing from B.
        /// </summary>
        public bool MissingInA { get; set; } /* B contains missing */
        public SbrValues SbrValues { get; set; }
    }

    public class SBRComparisonErrorFlatFormat
    {
        public ComparisonErrorType ComparisonErrorType { get; set; }
        public bool MissingInA { get; set; } /* B contains missing */
        public string Key { get; set; }
        public string LocalName { get; set; }
        public string ValueA { get; set; }
        public string ValueB { get; set; }
        public string ContextReferenceA { get; set; }
        public string ContextReferenceB { get; set; }
        public string ELSTagA { get; set; }
        public string FormLabelA { get; set; }
        public string ELSTagB { get; set; }
        public string FormLabelB { get; set; }


        /// <summary>
        /// Reads SbrValues without a null check, so an error with no SbrValues throws here.
        /// </summary>
        public SBRComparisonErrorFlatFormat(SBRComparisonError sbrComparisonError)
        {
            this.ComparisonErrorType = sbrComparisonError.ComparisonErrorType;
            this.MissingInA = sbrComparisonError.MissingInA;
            this.Key = sbrComparisonError.SbrValues.Key;
            this.LocalName = sbrComparisonError.SbrValues.LocalName;
            this.ValueA = sbrComparisonError.SbrValues.ValueA;
            this.ValueB = sbrComparisonError.SbrValues.ValueB;
            this.ContextReferenceA = sbrComparisonError.SbrValues.ContextReferenceA;
            this.ContextReferenceB = sbrComparisonError.SbrValues.ContextReferenceB;
        }
    }

    public enum ComparisonErrorType
    {
        MissingElement,
        DifferentValue
    }

    public class SbrComparisonErrorList : List<SBRComparisonError>
    {
        public void AddError(ComparisonErrorType comparisonErrorType, bool missingInA, SbrValues sbrValues)
        {
            var error = new SBRComparisonError
            {
                ComparisonErrorType = comparisonErrorType,
                MissingInA = missingInA,
                SbrValues = sbrValues
            };
            this.Add(error);
        }
    }
}
