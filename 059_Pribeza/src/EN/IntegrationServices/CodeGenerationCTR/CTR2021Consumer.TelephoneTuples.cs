/*
 * Checks each telephone tuple of a CTR report against a rule. A telephone passes only when it
 * carries usage code "03" and service line code "01" or "02". The method reads child values from
 * each tuple's populated-children map, turning absent or nil elements into null. For each failing
 * tuple it appends one error to the caller's list, pointing at the usage code element and carrying
 * the two code values as parameters.
 */
using System.Collections.Generic;
using Pribeza.CD.Inbound.CTR202102;
using Pribeza.CD.Inbound.Shared;
using Au.Gov.Sbr.Xbrl.Metadata;
using DataContracts;
using DocumentInterfaces;

namespace Pribeza.EN.IntegrationServices.CodeGenerationCTR
{
    using System;
    using System.Text.RegularExpressions;
    using System.Linq;

    public partial class CTR2021Consumer
    {
        /// <summary>
        /// Validates the collection of telephone number elements in a CTR report.
        /// </summary>
        /// <param name="errors">
        /// A collection of <see cref="ProcessMessageDocument"/> objects, to which any errors should be added.
        /// </param>
        /// <param name="tupleCollection">
        /// A collection of telephone number elements, represented as a collection of tuples of <see cref="SBRElement"/> objects.
        /// </param>
        /// <param name="contexts">
        /// A collection of <see cref="SBRContext"/> objects that represents all of the SBR context objects in the current CTR 
        /// instance.
        /// </param>
        /// <param name="report">
        /// The current CTR document instance being validated.
        /// </param>
        protected virtual void ValidateRPElectronicContactTelephoneCollection(List<ProcessMessageDocument> errors, IEnumerable<SBRElement> tupleCollection, IEnumerable<SBRContext> contexts, CTR2021 report)
        {
            // A null collection adds no errors.
            if (tupleCollection != null)
            {
                foreach (SBRElement tuple in tupleCollection)
                {
                    // A tuple is skipped, with no error, when it has no children, when no contexts
                    // are supplied, or when its first child's context is not among the supplied
                    // contexts. The other children are assumed to share the first child's context.
                    if (tuple.ChildElements == null || tuple.ChildElements.Count == 0 || contexts == null || contexts.Contains(tuple.ChildElements[0].Context) == false)
                    {
                        continue;
                    }

                    var map = tuple.PopulatedChildElementsMap;
                    var shouldExtractFields = true;

                    SBRElement usageCodeElement;
                    string usageCode = null;
                    // Map keys are namespace-qualified names in "{namespace}local" form. An
                    // element that is present but nil is handled the same as a missing one and
                    // leaves the value null.
                    if (map.TryGetValue( "{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Usage.Code", out usageCodeElement))
                    {
                        if (!usageCodeElement.IsNil)
                            usageCode = usageCodeElement.Value;
                    }

                    SBRElement serviceLineCodeElement;
                    string serviceLineCode = null;
                    if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.ServiceLine.Code", out serviceLineCodeElement))
                    {
                        if (!serviceLineCodeElement.IsNil)
                            serviceLineCode = serviceLineCodeElement.Value;
                    }

                    SBRElement areaCodeElement;
                    string areaCode = null;
                    if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Area.Code", out areaCodeElement))
                    {
                        if (!areaCodeElement.IsNil)
                            areaCode = areaCodeElement.Value;
                    }

                    SBRElement numberElement;
                    string number = null;
                    if (map.TryGetValue("{http://www.sbr.gov.au/pribeza/ctr}ElectronicContact.Telephone.Minimal.Number", out numberElement))
                    {
                        if (!numberElement.IsNil)
                            number = numberElement.Value;
                    }

                    // The usage code is compared as an exact, case-sensitive string. The service
                    // line pattern is anchored at both ends, so "012" fails. For example, usage
                    // "03" with service "02" passes, usage "03" with service "03" fails, and a
                    // missing usage code always fails.
                    var addError = shouldExtractFields && (usageCode != "03" || IsMatch(serviceLineCode, "^(01|02)$", RegexOptions.IgnoreCase) == false);

                    if (addError)
                    {
                        // When the usage code element is missing, the location is the tuple's path
                        // with the usage code element name appended. When it exists, even as nil,
                        // the location is the element's own path.
                        var error = new ProcessMessageDocument()
                                        {
                                            Code = "CMN.PRIBEZA.GEN.500131",
                                            Location = usageCodeElement == null ? DeriveSbrElementLocation(tuple, true) + "/tns:ElectronicContact.Telephone.Usage.Code" : DeriveSbrElementLocation(usageCodeElement, false),
                                            Severity = ProcessMessageSeverity.Error,
                                            Parameters = new ProcessMessageParameters()
                                                            {
                                                                new ProcessMessageParameter() { Name = "RuleIdentifier", Value = "VR.PRIBEZA.GEN.500131" }
                                                            },
                                            Description = "Telephone must include usage code '03' and service line code '01' or '02'."
                                        };

                        // The raw values go into the error parameters as they are, so each can be
                        // null when its element was missing or nil.
                        error.Parameters.Add(new ProcessMessageParameter() { Name = "CTR275", Value = usageCode });
                        error.Parameters.Add(new ProcessMessageParameter() { Name = "CTR230", Value = serviceLineCode });

                        // Errors accumulate; the loop continues, so every failing tuple
                        // contributes its own error.
                        errors.Add(error);

                    }


                }
            }
        }

        private static Regex StripWhitespace = new Regex("\\s*");
    }
}
