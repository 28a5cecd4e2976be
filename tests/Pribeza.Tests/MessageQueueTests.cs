/*
 * Exercises a file-based message queue that keeps each queue as a folder under URL, named by
 * QueueName, with one .q file per message. Sent messages come back oldest first, and an empty
 * queue times out with an empty string. A message taken by StartReceive cannot be rolled back, and
 * Send into a deleted folder fails with a recorded error code and message.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using Xunit;

namespace Pribeza.Tests
{
    public class MessageQueueTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each test instance keeps the tests' queues apart. Dispose deletes the
        /// folder only if it exists.
        /// </summary>
        readonly string baseDir = Path.Combine(Path.GetTempPath(), "PribezaQueueTests", Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Once this returns, the queue folder exists, since the last test deletes it straight away
        /// and Directory.Delete would throw otherwise.
        /// </summary>
        MessageQueueFileBased.MessageQueueFileBased Queue(string name)
        {
            var queue = new MessageQueueFileBased.MessageQueueFileBased("user", "secret");
            queue.URL = baseDir;
            queue.QueueName = name;
            return queue;
        }

        public void Dispose()
        {
            if (Directory.Exists(baseDir))
                Directory.Delete(baseDir, true);
        }

        [Fact]
        public void SendWritesToTheQueueFolderAndReceiveReturnsTheOldestFirst()
        {
            var queue = Queue("lodge");
            Assert.Equal("lodge", queue.QueueName);
            var properties = new NameValueCollection { { "FormType", "CTR" } };

            Assert.True(queue.Send("first", properties, "corr-1"));
            Assert.True(queue.Send("second", properties));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(baseDir, "lodge"), "*.q").Length);

            // A timeout of 0 still returns the waiting messages, and each Receive removes its
            // file.
            Assert.Equal("first", queue.Receive(0));
            Assert.Equal("second", queue.Receive(0));
            Assert.Empty(Directory.GetFiles(Path.Combine(baseDir, "lodge")));
        }

        [Fact]
        public void ReceiveOnAnEmptyQueueTimesOutWithAnEmptyString()
        {
            Assert.Equal(string.Empty, Queue("empty").Receive(0));
        }

        [Fact]
        public void StartReceiveTakesTheMessageSoRollbackCannotReturnIt()
        {
            var queue = Queue("twostep");
            queue.Send("only", new NameValueCollection());

            Assert.Equal("only", queue.StartReceive(0));
            // After StartReceive, rollback reports false and EndReceive true, and the folder is
            // left empty.
            Assert.False(queue.RollbackReceive());
            Assert.True(queue.EndReceive());
            Assert.Empty(Directory.GetFiles(Path.Combine(baseDir, "twostep")));
        }

        [Fact]
        public void SendToAQueueFolderThatIsGoneReportsTheException()
        {
            var queue = Queue("removed");
            Directory.Delete(Path.Combine(baseDir, "removed"));

            Assert.False(queue.Send("lost", new NameValueCollection()));
            Assert.Equal(MessageQueueBase.MessageQueueBase.MQEC_EXCEPTION, queue.LastErrorCode);
            Assert.StartsWith("Error in Send: ", queue.LastErrorMessage);
        }
    }
}
