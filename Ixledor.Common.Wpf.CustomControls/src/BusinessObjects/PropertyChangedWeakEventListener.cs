using System.ComponentModel;

namespace Ixledor.Common.Wpf.CustomControls.BusinessObjects
{
    /// <summary>
    /// Represents a class that provides a weak event pattern implementation for PropertyChanged events.
    /// </summary>
    public class PropertyChangedWeakEventListener : WeakEventListener<PropertyChangedEventArgs>
    {
        #region Constructors

        /// <summary>
        /// Instantiates a <see cref="PropertyChangedWeakEventListener"/> object.
        /// </summary>
        /// <param name="handler">Event callback to invoke when event is received.</param>
        public PropertyChangedWeakEventListener(System.EventHandler<PropertyChangedEventArgs> handler)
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
        public void AddListener(INotifyPropertyChanged source, string propertyName)
        {
            // A null source is ignored. Only notifications for propertyName reach the handler.
            if (source != null)
            {
                // Register in global event manager
                PropertyChangedEventManager.AddListener(source, this, propertyName);
            }
        }

        /// <summary>
        /// Unregister as listener for given event source.
        /// </summary>
        /// <param name="source">Event source.</param>
        public void RemoveListener(INotifyPropertyChanged source, string propertyName)
        {
            // Removal must name the same property as the registration, or that subscription stays.
            if (source != null)
            {
                // Unregister in global event manager
                PropertyChangedEventManager.RemoveListener(source, this, propertyName);
            }
        }

        #endregion Public methods
    }
}
