using System;
using System.Messaging;
namespace Ixledor.Common.Lib.Infrastructure.Messaging
{
    /// <summary>
    /// A Queue that accepts serializable objects
    /// </summary>
    public class WindowsMessageQueue : MessageQueue
    {

        public WindowsMessageQueue()
        {
        }

        public WindowsMessageQueue(string path, bool sharedModeDenyReceive = false, bool enableCache = false,
            QueueAccessMode accessMode = QueueAccessMode.SendAndReceive) : base(path, sharedModeDenyReceive, enableCache, accessMode)
        {
        }

        /// <summary>
        /// Open a Non-transactional queue for message
        /// </summary>
        public static WindowsMessageQueue OpenOrCreate(string label, string path, bool sharedModeDenyReceive = false, bool enableCache = false,
            QueueAccessMode accessMode = QueueAccessMode.SendAndReceive)
        {
            // Creates the queue only when the path is missing; Create here always makes a
            // non-transactional queue, so an existing transactional queue at this path is opened
            // as it is.
            if (!Exists(path))
            {
                Create(path);
            }

            // Label is set after construction, which writes it to the queue's properties even when
            // the queue already existed.
            return new WindowsMessageQueue(path, sharedModeDenyReceive, enableCache, accessMode)
            {
                Label = label,
            };
        }

        /// <summary>
        /// Sends a message to the non-transactional queue
        /// </summary>
        /// <param name="message"></param>
        public void Send(Message message)
        {
            // The cast forces the base Send(object) overload; without it this method would call
            // itself forever.
            Send((object)message);
        }


        /// <summary>
        /// Peek Message without timeout
        /// </summary>
        /// <returns></returns>
        public Message TryPeek()
        {
            return TryPeek(TimeSpan.Zero);
        }

        /// <summary>
        /// Peek Message with timeout
        /// </summary>
        /// <param name="timeout">maximum time allowed to wait</param>
        public Message TryPeek(TimeSpan timeout)
        {
            // A timeout is the normal "queue is empty" case, so it is turned into null; every
            // other queue error is rethrown.
            try
            {
                return Peek(timeout);
            }
            catch (MessageQueueException messageQueueException)
            {
                if (messageQueueException.MessageQueueErrorCode == MessageQueueErrorCode.IOTimeout)
                {
                    return null;
                }

                throw;
            }
        }

        /// <summary>
        /// Receive Message without timeout
        /// </summary>
        /// <returns></returns>
        public Message TryReceive()
        {
            return TryReceive(TimeSpan.Zero);
        }

        /// <summary>
        /// Receive Message with timeout based on message id.
        /// </summary>
        /// <remarks>
        /// This is done because "Receive()" only receives its transactional queue. 
        /// http://support.microsoft.com/?scid=kb%3Ben-us%3B307787&x=15&y=16
        /// "If you open a MessageQueue using the read-only QueueAccessMode.Receive access mode, 
        /// you cannot send a message, or use any methodology on that queue. 
        /// This is the same if you open the queue with the read - write QueueAccessMode. 
        /// SendAndReceive mode."
        /// </remarks>
        /// <param name="timeout">maximum time allowed to wait</param>
        public Message TryReceive(TimeSpan timeout)
        {
            // Peeks first and then removes that exact message by id, so the message returned is
            // the one taken off the queue. A zero timeout returns null at once when the queue is
            // empty.
            Message message = TryPeek(timeout);

            if (message != null)
            {
                // ReceiveById throws if another reader took the message between the peek and this
                // call.
                ReceiveById(message.Id);
            }

            return message;
        }
    }
}
