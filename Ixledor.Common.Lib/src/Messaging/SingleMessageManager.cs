/*
 * Holds the latest message for one instance and, when that message carries an exception, logs it
 * and raises a static event shared by all instances. Register stores the message before any check,
 * so HasMessage is true even for messages without an exception, or when the exception is rethrown
 * on a background thread. ClearMessage resets the stored message.
 */
using System;
using System.Threading;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.Lib.Messaging
{
    public class SingleMessageManager
    {
        public IMessage Message { get; private set; }

        public static event EventHandler<IMessage> NewExceptionMessageRaised;

        private static void OnNewMessageRaised(IMessage e)
        {
            NewExceptionMessageRaised?.Invoke(null, e);
        }

        public void Register(IMessage message)
        {
            // A second Register overwrites the first message, whether or not that message had an
            // exception.
            Message = message;
            if (message.Exception == null)
            {
                return;
            }

            if (Log.IsInitialised)
            {
                Log.Exception(message.Exception);
            }

            if (Thread.CurrentThread.IsBackground)
            {
                // Rethrown here on background threads, so NotifyMessage never raises the event
                // from one.
                throw message.Exception;
            }

            NotifyMessage(() => OnNewMessageRaised(message));
        }

        public void Register(MessageCode code, MessageType messageType, Type sourceClass, string methodName,
            IxledorException exception = null, object currentObject = null, object dataSource = null)
        {
            IMessage message = new Message
            {
                Code = code,
                MessageType = messageType,
                SourceClass = sourceClass,
                MethodName = methodName,
                Exception = exception,
                CurrentObject = currentObject,
                DataSource = dataSource
            };
            Register(message);
        }

        public bool HasMessage()
        {
            return Message != null;
        }

        public void ClearMessage()
        {
            Message = null;
        }

        private void NotifyMessage(Action throwMessageAction)
        {
            if (Thread.CurrentThread.IsBackground)
            {
                return;
            }

            if (IxledorTransaction.Current == null)
            {
                throwMessageAction();
            }
            else
            {
                // Each deferred registration adds its own handler, so three registrations inside
                // one transaction raise the event three times when it completes.
                IxledorTransaction.Current.TransactionCompleted += (sender, args) =>
                {
                    throwMessageAction();
                };
            }
        }
    }
}
