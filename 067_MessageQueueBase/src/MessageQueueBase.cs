/*
 * Defines an abstract base for message-queue clients that holds the connection URL, queue name,
 * credentials, a correlation ID and last-error state, while subclasses supply sending, receiving,
 * reading properties and closing. Setting URL or QueueName goes through abstract setters so each
 * subclass can react to the change, while the getters read protected fields that those setters
 * must keep up to date.
 */
using System.Collections.Specialized;

namespace MessageQueueBase
{
    /// <summary>
    /// MessageQueueBase
    /// </summary>
    public abstract class MessageQueueBase
    {
        public const int MQEC_EXCEPTION = 1070;
        public const int MQEC_SESSIONNOTINIT = 1071;

        /// <summary>
        /// These fields start as empty strings rather than null, so the getters return an empty
        /// string until a value is stored.
        /// </summary>
        protected string _url = string.Empty;
        protected string _queueName = string.Empty;
        protected string _userName = string.Empty;
        protected string _password = string.Empty;
        protected string _correlationID = string.Empty;

        #region ' MemberVariables of the class '

        public string URL
        {
            //URL accesser.
            get
            {
                return _url;
            }

            //URL mutator.
            set
            {
                // The getter returns _url, so an override of SetURL must assign _url or URL keeps
                // reading empty.
                SetURL(value);
            }
        }


        public string QueueName
        {
            //QueueName accesser.
            get
            {
                return _queueName;
            }

            //QueueName mutator.
            set
            {
                // As with URL, an override of SetQueueName must store the value in _queueName for
                // the getter to see it.
                SetQueueName(value);
            }
        }

        public int LastErrorCode { get; set; }

        public string LastErrorMessage { get; set; }

        public bool Active { get; set; }

        public string MessageId { get; set; }

        // IBM IIB MQ has a special Correlation ID that can
        // be used when sending a message ( when using the IMesageProps structure ).
        public string CorrelationID
        {
            get
            {
                // Reads through a virtual method so a subclass can supply the ID from its own
                // state instead of _correlationID.
                return GetCorrelationID();
            }
            set
            {
                SetCorrelationID(value);
            }
        }
        #endregion // Member Variables

        #region 'Constructors'
        /// <summary>
        /// Only the credentials are taken here; URL and queue name are set later through their
        /// properties, which call the subclass setters.
        /// </summary>
        public MessageQueueBase(string userName, string password)
        {
            LastErrorCode = 0;
            LastErrorMessage = string.Empty;
            Active = false;
            MessageId = string.Empty;

            _userName = userName;
            _password = password;
        }
        #endregion // Constructors

        #region 'public methods'

        //  Use this in the child classes since they just might have to re-connect.
        // Pure virtual, must be implemented by child class
        protected abstract void SetURL(string url);

        protected abstract void SetQueueName(string queueName);

        /// <summary>
        /// This correlationID parameter is separate from the CorrelationID property and defaults to
        /// an empty string.
        /// </summary>
        public abstract bool Send(string msg, NameValueCollection properties,
                                string correlationID = "");

        public abstract string Receive(int timeoutMSecs);
        public abstract string StartReceive(int timeoutMSecs);
        public abstract bool EndReceive();
        public abstract bool RollbackReceive();

        public abstract string GetProperty(string propertyName);

        public abstract bool Close();

        #endregion // public methods

        #region "protected methods"
        protected virtual string GetCorrelationID()
        {
            return _correlationID;
        }

        /// <summary>
        /// Overrides that skip this base call leave _correlationID, and so the default getter,
        /// unchanged.
        /// </summary>
        protected virtual void SetCorrelationID(string newValue)
        {
            _correlationID = newValue;
        }

        #endregion // protected methods
    }
}
