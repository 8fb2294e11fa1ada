/*
 * Tracks execution traces and reacts when each one is saved. It logs the serialised trace, marks
 * it saved and increments CommandCount, and when IsActive it raises CommandRun with the new count.
 * AddItem attaches the handler, and the item's first Save triggers this work and then detaches the
 * handler.
 */
using System;
using System.Collections.ObjectModel;
using Ixledor.Common.Interfaces.BusinessLogic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Serialisers;

namespace Ixledor.Common.DataProxies
{
    public class ProxyExecutionTraceManager : IProxyExecutionTraceManager
    {
        private readonly Collection<IProxyExecutionTrace> _items;

        public ProxyExecutionTraceManager(bool isActive = false)
        {
            IsActive = isActive;
            _items = new Collection<IProxyExecutionTrace>();
        }

        public int Count
        {
            get
            {
                return _items.Count;
            }
        }

        public bool IsActive { get; set; }

        public int CommandCount { get; set; }

        public bool AddItem(IProxyExecutionTrace traceItem)
        {
            // Subscribes before storing so the item is watched from the moment it is added, and
            // the method always returns true.
            traceItem.Saved += TraceItemOnSaved;
            _items.Add(traceItem);
            return true;
        }

        public System.Collections.Generic.ICollection<IProxyExecutionTrace> GetItems(DateTime? fromDateTime, DateTime? toDateTime)
        {
            return new Collection<IProxyExecutionTrace>();
        }

        /// <summary>
        /// Empties the list only: handlers stay attached to items not yet saved, and CommandCount
        /// is not reset.
        /// </summary>
        public void ClearAll()
        {
            _items.Clear();
        }

        public event EventHandler<int> CommandRun;

        protected virtual void OnCommandRun(int e)
        {
            CommandRun?.Invoke(this, e);
        }

        private void TraceItemOnSaved(object sender, EventArgs eventArgs)
        {
            if (!(sender is IProxyExecutionTrace proxy))
            {
                return;
            }
            SaveItem(proxy);
            // Detaching after the save means a second Save of the same item is neither logged nor
            // counted.
            proxy.Saved -= TraceItemOnSaved;
        }

        private void SaveItem(IProxyExecutionTrace traceItem)
        {
            // The cast requires the concrete ProxyExecutionTrace class.
            Log.Trace(JsonConvertHelper.Serialise((ProxyExecutionTrace)traceItem));
            traceItem.IsSaved = true;
            CommandCount = CommandCount + 1;
            // CommandCount grows even while inactive, e.g. after three inactive saves, activating
            // makes the next event report 4.
            if (IsActive)
            {
                OnCommandRun(CommandCount);
            }
        }
    }
}
