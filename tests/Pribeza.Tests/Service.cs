using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DataContracts;
using SBRLibrary;
using SBRLodge_Service;
using VaTS;

namespace Pribeza.Tests
{
    /// <summary>
    /// The form libraries as the lodgement service (CSharpValidation) reaches them.
    /// </summary>
    internal static class Service
    {
        /// <summary>
        /// A validator as the service builds it: by its name in the form's assembly, with (20, 4096, "EMPTY").
        /// </summary>
        public static T Validator<T>(string assembly)
        {
            return (T)Activator.CreateInstance(Type.GetType(typeof(T).FullName + ", " + assembly, true), 20, 4096, "EMPTY");
        }

        /// <summary>
        /// One document through the service: its consumer (validation mode off) and its validator.
        /// Gives the report, and the findings in errors.
        /// </summary>
        public static object Consume(string formType, int year, Instance instance, out List<ValidationError> errors)
        {
            errors = new List<ValidationError>();
            return CSharpValidation.Validate(formType, string.Empty, year, errors, instance.Lodged(formType), null);
        }

        /// <summary>
        /// A lodgement through the service, the main form first; gives the cross-form findings.
        /// </summary>
        public static List<ValidationError> CrossFormFindings(int year, params (string form, Instance instance)[] documents)
        {
            var errors = new List<ValidationError>();
            CSharpValidation.Validate(documents.Select(d => d.instance.Lodged(d.form)).ToList(), year, errors, "Lodge");
            return errors.Where(e => e.FormType == "crossform").ToList();
        }

        /// <summary>
        /// The service's first cross-form pass: the main form assembly's CrossFormValidator, built
        /// through its public (report, schedules) constructor.
        /// </summary>
        public static List<ProcessMessageDocument> ParentRules(string assembly, object report, params (string name, object report)[] schedules)
        {
            Type validatorType = Type.GetType("Pribeza.CD.Inbound." + assembly + ".CrossFormValidator, Pribeza.CD.Inbound." + assembly, true);
            var children = new BusinessDocumentCollection();
            children.AddRange(schedules.Select(s => new BusinessDocument { DocumentName = s.name, ConsumedReport = s.report }));
            object validator = Activator.CreateInstance(validatorType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance | BindingFlags.OptionalParamBinding, null,
                new object[] { report, children }, null);
            return (List<ProcessMessageDocument>)validatorType.GetMethod("ValidateCrossFormRules", new Type[] { }).Invoke(validator, new object[] { });
        }

        /// <summary>
        /// The service's second cross-form pass for one schedule: the main form assembly's
        /// CrossFormLocator (static, non-public) picks the validator by the schedule's name, run
        /// through that assembly's ICrossFormValidator, its result cast to a List.
        /// </summary>
        public static List<ProcessMessageDocument> CrossForm(string assembly, object report, string schedule, object child)
        {
            Type locator = Type.GetType("Pribeza.CD.Inbound." + assembly + ".CrossFormLocator, Pribeza.CD.Inbound." + assembly, true);
            Type validatorInterface = Type.GetType("Pribeza.CD.Inbound.Shared.ICrossFormValidator, Pribeza.CD.Inbound." + assembly, true);
            object validator = locator.GetMethod("LocateCrossFormValidatorFor", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new[] { new BusinessDocument { DocumentName = schedule, ConsumedReport = child }, report });
            return (List<ProcessMessageDocument>)validatorInterface.GetMethod("ValidateCrossFormRules", new Type[] { }).Invoke(validator, new object[] { });
        }
    }
}
