/*
 * Keeps a message queue as text files, one per message, in a directory per queue under a base
 * directory that starts in the system temp path. Send writes a uniquely named file, and Receive
 * polls once per second, takes the oldest file by creation time, returns its text and removes it,
 * or returns an empty string after the timeout. SetQueueName builds queueDir from baseDir as it is
 * at that moment, and Send and Receive both work inside queueDir. Close, EndReceive and
 * GetProperty only return fixed values.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.IO;
using System.Threading;

namespace MessageQueueFileBased
{
    public class MessageQueueFileBased : MessageQueueBase.MessageQueueBase
    {
        private string baseDir;
        private string queueDir;
        private const string queueFileExt = ".q";
        /// <summary>
        /// Milliseconds the receive loop sleeps between directory scans.
        /// </summary>
        private const int messageQueueCheckInterval = 1000;
        public MessageQueueFileBased(string userName, string password) : base(userName, password)
        {
            SetBaseDir(Path.GetTempPath() + "\\FileBasedMessageQueue");
            queueDir = string.Empty;
        }

        private void SetBaseDir(string newValue)
        {
            baseDir = newValue;
            if (!Directory.Exists(baseDir))
            {
                Directory.CreateDirectory(baseDir);
            }
        }

        public override bool Close()
        {
            return true;
        }
        public override bool EndReceive()
        {
            return true;
        }
        public override string GetProperty(string propertyName)
        {
            return string.Empty;
        }
        public override string Receive(int timeoutMSecs)
        {
            long startTicks;
            long currentTicks;
            // The int is widened to long before multiplying; with 10,000 ticks per millisecond,
            // 5000 ms gives 50,000,000 ticks.
            long timeOutTicks = timeoutMSecs * TimeSpan.TicksPerMillisecond;
            startTicks = DateTime.Now.Ticks;
            do
            {
                // Sorting ascending by creation time makes FirstOrDefault return the oldest entry,
                // or null when the directory is empty.
                var oldestFile = new DirectoryInfo(queueDir)
                    .GetFileSystemInfos()
                    .OrderBy(fi => fi.CreationTime)
                    .FirstOrDefault();
                if (oldestFile != null)
                {
                    string msg = string.Empty;
                    // FileShare.None makes the open throw, rather than share, while any other
                    // handle is open on the file, and DeleteOnClose removes it before that handle
                    // is released, so one file is not read by two receivers.
                    try
                    {
                        using (FileStream file = new FileStream(oldestFile.FullName, FileMode.Open, FileAccess.Read, FileShare.None, 4096, FileOptions.DeleteOnClose))
                        using (StreamReader reader = new StreamReader(file))
                        {
                            msg = reader.ReadToEnd();
                        }
                        File.Delete(oldestFile.FullName);
                        return msg;
                    }
                    catch (IOException)
                    {
                        // Another receiver holds or has taken this file; poll again.
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // The file is pending deletion by another receiver; poll again.
                    }
                }
                // The loop also sleeps here after losing an open to another receiver.
                Thread.Sleep(messageQueueCheckInterval);
                currentTicks = DateTime.Now.Ticks;
            } while (currentTicks <= (startTicks + timeOutTicks));
            return string.Empty;
        }

        public override bool RollbackReceive()
        {
            // Rollback is not supported, since a received message's file has already been removed.
            return false;
        }
        public override bool Send(string msg, NameValueCollection properties, string correlationID = "")
        {
            try
            {
                // The GUID in "N" form adds 32 hex digits, which keeps names distinct when two
                // sends fall in the same second; properties and correlationID are not written.
                File.WriteAllText(queueDir + "\\" + DateTime.Now.ToString("yyyy-M-dd_hh-mm-ss") + "_" + Guid.NewGuid().ToString("N") + queueFileExt, msg);
                return true;
            }
            catch (Exception ex)
            {
                // Failures are reported through LastErrorCode and LastErrorMessage, not thrown.
                LastErrorCode = MQEC_EXCEPTION;
                LastErrorMessage = "Error in Send: " + ex.Message;
                return false;
            }
        }
        public override string StartReceive(int timeoutMSecs)
        {
            return Receive(timeoutMSecs);
        }

        protected override void SetQueueName(string queueName)
        {
            _queueName = queueName;
            // Queue names become subdirectories, created on first use.
            queueDir = baseDir + "\\" + queueName;
            if (!Directory.Exists(queueDir))
            {
                Directory.CreateDirectory(queueDir);
            }
        }

        protected override void SetURL(string url)
        {
            _url = url;
            // A URL replaces the base directory, but a queueDir that was already set keeps its old
            // base.
            SetBaseDir(_url);
        }
    }
}
