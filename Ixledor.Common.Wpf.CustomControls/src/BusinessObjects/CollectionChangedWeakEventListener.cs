using System.Collections.Specialized;

namespace Ixledor.Common.Wpf.CustomControls.BusinessObjects
{
    /// <summary>
    /// Represents a class that provides a weak event pattern implementation for CollectionChanged events.
    /// </summary>
    public class CollectionChangedWeakEventListener : WeakEventListener<NotifyCollectionChangedEventArgs>
    {
        #region Constructors

        /// <summary>
        /// Instantiates a <see cref="CollectionChangedWeakEventListener"/> object.
        /// </summary>
        /// <param name="handler">Event callback to invoke when event is received.</param>
        public CollectionChangedWeakEventListener(System.EventHandler<NotifyCollectionChangedEventArgs> handler)
            : base(handler)
        {
            // Do nothing more
        }

        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Register as listener for given event source.
        /// </summary>
        /// <param name="source">Event source.</param>
        public void AddListener(INotifyCollectionChanged source)
        {
            // The manager holds this listener only weakly, so its owner must keep it reachable or
            // events stop after collection. A null source is ignored.
            if (source != null)
            {
                // Register in global event manager
                CollectionChangedEventManager.AddListener(source, this);
            }
        }

        /// <summary>
        /// Unregister as listener for given event source.
        /// </summary>
        /// <param name="source">Event source.</param>
        public void RemoveListener(INotifyCollectionChanged source)
        {
            // A null source is ignored here too, matching AddListener.
            if (source != null)
            {
                // Unregister in global event manager
                CollectionChangedEventManager.RemoveListener(source, this);
            }
        }

        #endregion Public methods
    }
}
