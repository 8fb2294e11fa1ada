/*
 * Keeps a process-wide, capped history of messages in a static list, and logs and announces those
 * that carry an exception. The overloads that build a Message pass it to Register(IMessage), which
 * appends it, drops the oldest entry past the cap, logs it, and then either rethrows on a
 * background thread or notifies through NotifyMessage. NotifyMessage defers the event until an
 * ambient IxledorTransaction completes. The Find, Search and Clean methods filter the same list by
 * exact source type, by code, or by both.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.Lib.Messaging
{
    [Obsolete("Managers now use Ixledor.Common.Lib.Messaging.SingleMessageManager internally. This static message bucket is now unused")]
    public static class MessageManager
    {
        /// <summary>
        /// Ordered oldest first, so index 0 is the entry dropped when the cap is exceeded.
        /// </summary>
        private static readonly List<IMessage> _messages = new List<IMessage>();

        /// <summary>
        /// Checked after each append; lowering it doesn't trim existing entries at once, because
        /// Register removes at most one entry per call.
        /// </summary>
        private static int _maxNumberOfMessages = 100;

        private static string _languageCode = "en-GB";

        /// <summary>
        /// Returns the live list itself, so changes made through it bypass the cap.
        /// </summary>
        public static IList<IMessage> Messages => _messages;

        public static int Count => _messages.Count;

        public static int MaxNumberOfMessages
        {
            get { return _maxNumberOfMessages; }
            set { _maxNumberOfMessages = value; }
        }

        public static string LanguageCode
        {
            get { return _languageCode; }
            set { _languageCode = value; }
        }

        /// <summary>
        /// Read from the LogFile app setting on every access; a missing key or a value that can't
        /// be converted to bool yields false.
        /// </summary>
        public static bool LogFile
        {
            get
            {
                try
                {
                    var reader = new AppSettingsReader();
                    return (bool)reader.GetValue("LogFile", typeof(bool));
                }
                catch
                {
                    return false;
                }
            }
        }

        // Events
        public static event EventHandler<IMessage> NewExceptionMessageRaised;

        #region Register region

        /// <summary>
        /// Example with the cap at 100: the 101st message is appended, the first is removed, and 99
        /// is returned. The returned index stays the new entry's position only until later removals
        /// shift the list.
        /// </summary>
        public static int Register(IMessage message)
        {
            _messages.Add(message);
            if (_messages.Count > _maxNumberOfMessages) _messages.RemoveAt(0);
            // Only messages that carry an exception are logged and announced; all others are just
            // stored.
            if (message.Exception != null)
            {
                if (Log.IsInitialised)
                {
                    Log.Exception(message.Exception);
                }

                // On a background thread the exception is rethrown after being stored and logged,
                // so the event is never raised from such a thread.
                if (Thread.CurrentThread.IsBackground)
                {
                    throw message.Exception;
                }

                NotifyMessage(() => OnNewExceptionMessageRaised(message));
            }

            return _messages.Count - 1;
        }

        private static void OnNewExceptionMessageRaised(IMessage e)
        {
            // Because the event is static, the sender is null and subscribers receive the message
            // as the event argument.
            NewExceptionMessageRaised?.Invoke(null, e);
        }

        /// <summary>
        /// Builds a Message from the arguments and registers it through Register(IMessage), so the
        /// cap, logging and notification apply in the same way.
        /// </summary>
        public static int Register(MessageCode code, MessageType messageType, Type sourceClass, string methodName,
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
            return Register(message);
        }

        /// <summary>
        /// This can be used in repository and managers to register a custom exception with a message code
        /// and create a custom tag to be used in user interface to check if there is any exception
        /// </summary>
        /// <param name="code">Code</param>
        /// <param name="messageType">Type of message</param>
        /// <param name="sourceClass">Source class</param>
        /// <param name="methodName">Method name</param>
        /// <param name="exceptionMessage">Exception message</param>
        /// <param name="currentObject">Current object</param>
        /// <param name="dataSource">Datasource</param>
        /// <returns>Index of the registered message</returns>
        public static int RegisterCustom(MessageCode code, MessageType messageType, Type sourceClass, string methodName,
            string exceptionMessage = null, object currentObject = null, object dataSource = null)
        {
            // No Exception is attached, so Register only stores this message: it is neither logged
            // nor announced, and its ExceptionMessage returns the given text.
            IMessage message = new Message
            {
                Code = code,
                MessageType = messageType,
                SourceClass = sourceClass,
                MethodName = methodName,
                ExceptionMessage = exceptionMessage,
                CurrentObject = currentObject,
                DataSource = dataSource
            };
            return Register(message);
        }


        #endregion Register region

        // Methods region

        /// <summary>
        /// Add a function event for either transaction commit or message registered (when transaction is not existent)
        /// </summary>
        /// <param name="throwMessageAction">The function to be invoked</param>
        private static void NotifyMessage(Action throwMessageAction)
        {
            // Background threads never receive the notification; on such a thread Register has
            // already thrown before this call.
            if (Thread.CurrentThread.IsBackground)
            {
                return;
            }

            // Without an ambient transaction the action runs immediately; otherwise it is attached
            // to TransactionCompleted and runs when that event fires.
            if (IxledorTransaction.Current == null)
            {
                throwMessageAction();
            }
            else
            {
                IxledorTransaction.Current.TransactionCompleted += (sender, args) =>
                {
                    throwMessageAction();
                };
            }
        }

        public static IMessage FindLast(Type sourceClass)
        {
            // Source types are compared with ==, so a derived type doesn't match its base;
            // LastOrDefault returns null when nothing matches.
            return _messages.LastOrDefault(message => message.SourceClass == sourceClass);
        }

        public static IMessage FindLast(MessageCode code)
        {
            return _messages.LastOrDefault(message => message.Code == code);
        }

        public static IMessage FindLast<T>() where T : class
        {
            return FindLast(typeof(T));
        }

        /// <summary>
        /// Both the type and the code must match; returns the most recent such entry.
        /// </summary>
        public static IMessage FindLast(Type sourceClass, MessageCode code)
        {
            return _messages.LastOrDefault(message => message.SourceClass == sourceClass && message.Code == code);
        }

        public static IMessage FindLast<T>(MessageCode code) where T : class
        {
            return FindLast(typeof(T), code);
        }

        public static IMessage FindFirst(Type sourceClass)
        {
            // Returns the earliest match in insertion order, or null.
            return _messages.FirstOrDefault(message => message.SourceClass == sourceClass);
        }

        public static IMessage FindFirst(MessageCode code)
        {
            return _messages.FirstOrDefault(message => message.Code == code);
        }

        public static IMessage FindFirst<T>() where T : class
        {
            return FindFirst(typeof(T));
        }

        public static IMessage FindFirst(Type sourceClass, MessageCode code)
        {
            return _messages.FirstOrDefault(message => message.SourceClass == sourceClass && message.Code == code);
        }

        public static IMessage FindFirst<T>(MessageCode code) where T : class
        {
            return FindFirst(typeof(T), code);
        }

        public static IList<IMessage> Search(Type sourceClass)
        {
            // Returns a new list, so later registrations or removals don't change the result.
            return _messages.Where(x => x.SourceClass == sourceClass).ToList();
        }

        public static IList<IMessage> Search(MessageCode code)
        {
            return _messages.Where(x => x.Code == code).ToList();
        }

        public static IList<IMessage> Search<T>() where T : class
        {
            return Search(typeof(T));
        }

        public static IList<IMessage> Search(Type sourceClass, MessageCode code)
        {
            return _messages.Where(x => x.SourceClass == sourceClass && x.Code == code).ToList();
        }

        public static IList<IMessage> Search<T>(MessageCode code) where T : class
        {
            return Search(typeof(T), code);
        }

        public static void Clear()
        {
            _messages.Clear();
        }

        public static int CleanBySourceClass(Type sourceClass)
        {
            // Returns how many entries were removed, which is zero when none match.
            return _messages.RemoveAll(x => x.SourceClass == sourceClass);
        }

        public static int CleanBySourceClass<T>() where T : class
        {
            return _messages.RemoveAll(x => x.SourceClass == typeof(T));
        }

        public static int CleanByCode(MessageCode code)
        {
            // Removes every entry with this code, whatever its source type.
            return _messages.RemoveAll(x => x.Code == code);
        }

        public static int CleanBySourceClassAndCode(Type sourceClass, MessageCode code)
        {
            return _messages.RemoveAll(x => x.SourceClass == sourceClass && x.Code == code);
        }

        public static int CleanBySourceClassAndCode<T>(MessageCode code) where T : class
        {
            return CleanBySourceClassAndCode(typeof(T), code);
        }
    }
}
