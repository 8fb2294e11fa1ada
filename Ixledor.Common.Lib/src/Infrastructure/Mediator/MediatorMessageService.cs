/*
 * Routes messages to subscribers by message type while holding subscribers only weakly, so
 * registration alone never keeps them alive. Register and Unregister add or remove weak handler
 * entries in a per-type list. Send and SendAll first prune dead entries and copy the list, then
 * call each live handler in registration order. The result depends on the message's Handled flag:
 * Send stops at the first handler that sets it, while SendAll stops at the first handler after
 * which it is still unset. The async variants run the same dispatch on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public class MediatorMessageService : IMediatorMessageService
    {
        /// <summary>
        /// Keyed by the generic argument T, not by the message's runtime type.
        /// Send&lt;BaseMediatorMessage&gt; with a derived message therefore reaches only handlers
        /// registered for BaseMediatorMessage.
        /// </summary>
        private readonly IDictionary<Type, List<MediatorDelegateWeakReference>> _mediatorHandlerDictionary;
        /// <summary>
        /// Static, so one lock is shared by every service instance; each read or change of the
        /// dictionary or its lists happens inside it.
        /// </summary>
        protected static object AddRemoveLockObject { get; } = new object();

        public MediatorMessageService()
        {
            _mediatorHandlerDictionary = new Dictionary<Type, List<MediatorDelegateWeakReference>>();
        }

        public void Register<T>(object obj, EventHandler<T> handler) where T : BaseMediatorMessage
        {
            Type messageType = typeof(T);
            lock (AddRemoveLockObject)
            {
                if (!_mediatorHandlerDictionary.ContainsKey(messageType))
                {
                    _mediatorHandlerDictionary.Add(messageType, new List<MediatorDelegateWeakReference>());
                }
                MediatorDelegateWeakReference weakActionReference = new MediatorDelegateWeakReference(obj, handler);
                // Duplicates are detected by delegate type, method name and target, not by obj.
                // Registering the same handler twice, even with a different obj, keeps one entry
                // with the first obj.
                if (!_mediatorHandlerDictionary[messageType].Contains(weakActionReference))
                {
                    _mediatorHandlerDictionary[messageType].Add(weakActionReference);
                }
            }
        }
        /// <summary>
        /// Drops entries whose handler target or containing object has been collected; a type with
        /// no list is left alone.
        /// </summary>
        public void CleanUp<T>()
        {
            lock (AddRemoveLockObject)
            {
                Type messageType = typeof(T);
                if (_mediatorHandlerDictionary.ContainsKey(messageType))
                {
                    _mediatorHandlerDictionary[messageType].RemoveAll(w => !w.IsAlive);
                }
            }
        }

        public void Unregister<T>(object obj, EventHandler<T> handler) where T : BaseMediatorMessage
        {
            lock (AddRemoveLockObject)
            {
                Type messageType = typeof(T);
                if (!_mediatorHandlerDictionary.ContainsKey(messageType))
                {
                    return;
                }
                // A fresh wrapper is built only for comparison. It matches the stored entry
                // through Equals, so obj plays no part in which entry is removed.
                MediatorDelegateWeakReference weakActionReference = new MediatorDelegateWeakReference(obj, handler);
                if (_mediatorHandlerDictionary[messageType].Contains(weakActionReference))
                {
                    _mediatorHandlerDictionary[messageType].Remove(weakActionReference);
                }
            }
        }
        /// <summary>
        /// Returns true as soon as a handler leaves Handled set, and the remaining handlers are
        /// skipped. Returns false when no handler set it or none is registered.
        /// </summary>
        public bool Send<T>(object sender, T message) where T : BaseMediatorMessage
        {
            // Send and SendAll copy the handler list under the lock, so a concurrent Register cannot
            // change a list while it is being read.
            CleanUp<T>();

            Type messageType = typeof(T);

            List<MediatorDelegateWeakReference> delegateReferenceList = CopyHandlers(messageType);

            if (delegateReferenceList != null)
            {
                for (int index = 0; index < delegateReferenceList.Count; index++)
                {
                    // An entry can die between CleanUp and this loop, so each one is checked again
                    // before its delegate is rebuilt.
                    if (!delegateReferenceList[index].IsAlive)
                    {
                        continue;
                    }

                    ((EventHandler<T>)delegateReferenceList[index].Handler)(sender, message);
                    if (message.Handled)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Handled is one shared flag. With handlers A, B and C: if A sets it and B does nothing,
        /// the flag is still set after B, so C still runs. If A leaves it unset, the call returns
        /// false before B runs.
        /// </summary>
        public bool SendAll<T>(object sender, T message) where T : BaseMediatorMessage
        {
            CleanUp<T>();

            Type messageType = typeof(T);

            List<MediatorDelegateWeakReference> delegateReferences = CopyHandlers(messageType);

            if (delegateReferences != null)
            {
                // Iterates a copy of the list, so a handler that registers or unregisters for this type
                // during dispatch does not break the loop.
                foreach (MediatorDelegateWeakReference delegateReference in delegateReferences)
                {
                    if (!delegateReference.IsAlive)
                    {
                        continue;
                    }

                    ((EventHandler<T>)delegateReference.Handler)(sender, message);

                    if (!message.Handled)
                    {
                        return false;
                    }
                }
            }

            // Also returned when the type has no list or no live handler ran.
            return true;
        }

        /// <summary>
        /// A copy, taken under the lock, of the handlers registered for the message type; null
        /// when the type has no list.
        /// </summary>
        private List<MediatorDelegateWeakReference> CopyHandlers(Type messageType)
        {
            lock (AddRemoveLockObject)
            {
                return _mediatorHandlerDictionary.ContainsKey(messageType)
                    ? new List<MediatorDelegateWeakReference>(_mediatorHandlerDictionary[messageType])
                    : null;
            }
        }

        public async Task<bool> SendAsync<T>(object sender, T message) where T : BaseMediatorMessage
        {
            // Send runs on a thread-pool thread, so handlers are invoked off the caller's thread
            // while the caller awaits the result.
            return await Task.Run(() => Send(sender, message));
        }
        public async Task<bool> SendAllAsync<T>(object sender, T message) where T : BaseMediatorMessage
        {
            return await Task.Run(() => SendAll(sender, message));
        }
    }
}
