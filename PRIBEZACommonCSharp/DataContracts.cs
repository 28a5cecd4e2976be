using System.Collections.Generic;

namespace DocumentInterfaces
{
    /// <summary>
    /// A message parameter as the lodgement service reads it: an identifier and its text.
    /// </summary>
    public interface IParameters
    {
        string getIdentifier();
        string getText();
    }
}

namespace DataContracts
{
    /// <summary>
    /// How serious a rule finding is. The numbers are fixed: parts cast 0 to an error and 2 to a warning.
    /// </summary>
    public enum ProcessMessageSeverity
    {
        Error = 0,
        Information = 1,
        Warning = 2
    }

    /// <summary>
    /// One named value of a rule finding.
    /// </summary>
    public class ProcessMessageParameter : DocumentInterfaces.IParameters
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public string getIdentifier()
        {
            return Name;
        }

        public string getText()
        {
            return Value;
        }
    }

    public class ProcessMessageParameters : List<ProcessMessageParameter>
    {
        public void Add(string name, string value)
        {
            Add(new ProcessMessageParameter { Name = name, Value = value });
        }
    }

    /// <summary>
    /// One finding of a consumer or validator: the rule's code, its severity, its texts, where in the
    /// instance it points and the values it names.
    /// </summary>
    public class ProcessMessageDocument
    {
        public string Code { get; set; }
        public ProcessMessageSeverity Severity { get; set; }
        public string Description { get; set; }
        public string LongDescription { get; set; }
        public string Location { get; set; }
        public ProcessMessageParameters Parameters { get; set; }
        public string ErrorLevelCode { get; set; }

        public string SeverityAsString
        {
            get { return Severity.ToString(); }
        }
    }

    /// <summary>
    /// Marks a class that runs business rules and reports them as messages of type T.
    /// </summary>
    public interface IBusinessRuleEngine<T>
    {
    }
}

namespace DataContracts.Helpers
{
    public static class ProcessMessageParametersExtensions
    {
        /// <summary>
        /// Adds the parameter when the condition holds and returns the same list, so calls chain.
        /// </summary>
        public static ProcessMessageParameters PlusConditional(this ProcessMessageParameters parameters, bool condition, ProcessMessageParameter parameter)
        {
            if (condition)
            {
                parameters.Add(parameter);
            }

            return parameters;
        }
    }
}
