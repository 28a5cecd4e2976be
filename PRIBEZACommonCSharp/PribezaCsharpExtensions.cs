using DataContracts;

namespace PribezaCsharpExtensions
{
    public static class ProcessMessageDocumentExtensions
    {
        /// <summary>
        /// Adds a named value to the message's parameters (creating the list when it has none) and
        /// returns the same message, so the call can follow an initializer.
        /// </summary>
        public static ProcessMessageDocument AddParameter(this ProcessMessageDocument message, string name, string value)
        {
            if (message.Parameters == null)
            {
                message.Parameters = new ProcessMessageParameters();
            }

            message.Parameters.Add(name, value);
            return message;
        }
    }
}
