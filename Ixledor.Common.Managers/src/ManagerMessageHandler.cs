using System;
using Ixledor.Common.BusinessObjects.EventArguments;

namespace Ixledor.Common.Managers
{
    /// <summary>
    /// Tells listeners when a manager's list gains or loses an item, is cleared or is loaded.
    /// </summary>
    public class ManagerMessageHandler
    {
        public event EventHandler<CommonBusinessObjectEventArgs> Added;
        public event EventHandler<CommonBusinessObjectEventArgs> Removed;
        public event EventHandler Cleared;
        public event EventHandler Loaded;

        public void OnAdded(CommonBusinessObjectEventArgs args) => Added?.Invoke(this, args);

        public void OnRemoved(CommonBusinessObjectEventArgs args) => Removed?.Invoke(this, args);

        public void OnCleared() => Cleared?.Invoke(this, EventArgs.Empty);

        public void OnLoaded() => Loaded?.Invoke(this, EventArgs.Empty);
    }
}
